/*
 * Paints by creating a fresh WPF element for each shape, text, image or canvas and appending it to
 * the given children collection, with no reuse between paints and no reuse cursor. The Create
 * overrides add the new element at once, while CreateObject only constructs it; DrawControl
 * positions and sizes that object in pixels and then adds it itself, so each control is added
 * once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Layout.Engine;
namespace DevExpress.XtraRichEdit.Drawing {
	public class XpfSlowPainter : XpfPainter {
		readonly UIElementCollection surfaceChildren;
		public XpfSlowPainter(DocumentLayoutUnitConverter unitConverter, UIElementCollection surfaceChildren, BoxMeasurer measurer)
			: base(unitConverter, measurer) {
			Guard.ArgumentNotNull(surfaceChildren, "surfaceChildren");
			this.surfaceChildren = surfaceChildren;
		}
		public UIElementCollection SurfaceChildren { get { return surfaceChildren; } }
		protected override System.Windows.Shapes.Ellipse CreateEllipse() {
			Ellipse result = new Ellipse();
			this.SurfaceChildren.Add(result);
			return result;
		}
		protected override Rectangle CreateRectangle() {
			Rectangle result = new Rectangle();
			this.SurfaceChildren.Add(result);
			return result;
		}
		protected override Line CreateLine() {
			Line result = new Line();
			this.SurfaceChildren.Add(result);
			return result;
		}
		protected override Path CreatePolyline() {
			Path result = new Path();
			this.SurfaceChildren.Add(result);
			return result;
		}
		protected override TextBlock CreateTextBlock(FontInfo fontInfo) {
			TextBlock result = new TextBlock();
			this.SurfaceChildren.Add(result);
			return result;
		}
		protected override Image CreateImage() {
			Image result = new Image();
			this.SurfaceChildren.Add(result);
			return result;
		}
		protected override Canvas CreateCanvas() {
			Canvas result = new Canvas();
			this.SurfaceChildren.Add(result);
			return result;
		}
		public override void DrawBrick(PrintingSystemBase ps, VisualBrick brick, System.Drawing.Rectangle bounds) {
		}
		protected internal override T CreateObject<T>() {
			// Only constructs the element; callers that need it on the surface add it themselves,
			// as DrawControl does.
			return new T();
		}
		public override void DrawControl<T>(System.Drawing.RectangleF boundsF) {
			// Position and size are set in pixels before the control is added to the surface.
			FrameworkElement result = (FrameworkElement)CreateObject<T>();
			SetPositionInPixels(result, boundsF.X, boundsF.Y);
			SetWidthHeightInPixels(result, boundsF.Width, boundsF.Height);
			SurfaceChildren.Add(result);
		}
	}
}
