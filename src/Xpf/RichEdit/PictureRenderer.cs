/*
 * Renders a picture object as its geometry painted with one composite brush: the fill, or a shade,
 * with the image on top. The constructor computes the geometry from the bounds size in model
 * units, builds the image brush from the blip fill, and works out the fill and pen, then hands
 * geometry, fill and pen to the base. At render time GetFinalBrush layers the image over the fill
 * in a VisualBrush, and CreateVisualCore paints the geometry with that brush unless the parent is
 * already rendered.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Painters;
namespace DevExpress.Xpf.RichEdit {
	public class PictureRenderer : DrawingRendererBase {
		readonly ModelPicture picture;
		Brush pictureBrush;
		public static ContainerVisual CreateVisual(ModelPicture picture, Size size, bool renderEffects) {
			PictureRenderer renderer = new PictureRenderer(picture, size);
			return renderer.CreateVisual(renderEffects);
		}
		public PictureRenderer(ModelPicture picture, Size size)
			: this(picture, size, 0.0f) { }
		public PictureRenderer(ModelPicture picture, Size size, float containerRotationAngle)
			: base(size, picture.ShapeProperties.Transform2D.GetRotationAngleInDegrees(), containerRotationAngle) {
			this.picture = picture;
			Initialize(Bounds, picture.ShapeProperties);
		}
		protected override ShapeProperties ShapeProperties { get { return picture.ShapeProperties; } }
		void Initialize(Rect bounds, ShapeProperties properties) {
			ShapeStyle style = new ShapeStyle(properties.DocumentModel);
			// The layout-unit bounds size is converted to model units before the geometry is
			// computed.
			System.Drawing.Size size = properties.DocumentModel.ToDocumentLayoutUnitConverter.ToModelUnits(bounds.Size.ToDrawingSize());
			ModelShapeCustomGeometry modelGeometry = picture.GetCalculatedGeometry(size);
			PathGeometry geometry = WpfDrawingShapeHelper.CalculateShapeLayoutInfo(properties, modelGeometry, bounds);
			ShapePreset shapeType = properties.ShapeType;
			float rotationAngle = RotationAngle;
			ShapeGeometryInfo geometryInfo = new ShapeGeometryInfo(geometry);
			// Built in every case, with transparent foreground and background colours, whichever
			// fill branch is taken below.
			pictureBrush = CreatePictureBrush(bounds, shapeType, rotationAngle, geometry);
			Brush brush;
			Pen pen;
			// When a shade is drawn, the fill is an unset SolidColorBrush and the outline is black
			// with a thickness of 3.
			if (RichEditShapesPainter.ShouldDrawShade(picture)) {
				brush = new SolidColorBrush();
				pen = new Pen(new SolidColorBrush(Colors.Black), 3);
			} else {
				brush = WpfDrawingShapeHelper.CalculateFillBrush(properties, properties.ShapeType, style, bounds, rotationAngle, geometry);
				pen = WpfDrawingShapeHelper.CalculateLinePen(properties.Outline, style, bounds, shapeType);
			}
			InitializeCore(geometryInfo, brush, pen);
		}
		Brush CreatePictureBrush(Rect bounds, ShapePreset shapeType, float rotationAngle, PathGeometry geometry) {
			WPFShapeFillRenderVisitor fillVisitor = new WPFShapeFillRenderVisitor(Colors.Transparent, Colors.Transparent, bounds, shapeType, rotationAngle, geometry);
			picture.BlipFill.Visit(fillVisitor);
			return fillVisitor.Result;
		}
		protected override Brush GetFinalBrush(Rect bounds) {
			DrawingVisual result = new DrawingVisual();
			using (DrawingContext dc = result.RenderOpen()) {
				// The fill is drawn first and the image over it in the same bounds, so any
				// transparent parts of the image show the fill.
				dc.DrawRectangle(this.Brush, null, bounds);
				dc.DrawRectangle(this.pictureBrush, null, bounds);
			}
			VisualBrush visualBrush = new VisualBrush(result);
			// Stretch.None and an absolute Viewbox equal to the bounds keep the content at 1:1 in
			// local coordinates, matching the geometry.
			visualBrush.Stretch = Stretch.None;
			visualBrush.Viewbox = bounds;
			visualBrush.ViewboxUnits = BrushMappingMode.Absolute;
			return visualBrush;
		}
		protected override DrawingVisual CreateVisualCore(Rect bounds, Brush brush, Pen pen, IShapeGeometryInfo geometryInfo, bool parentIsRendered) {
			DrawingVisual result = new DrawingVisual();
			// When the parent is rendered, an empty visual is returned.
			if (!parentIsRendered) {
				using (DrawingContext dc = result.RenderOpen()) {
					geometryInfo.Draw(dc, pen, brush);
				}
			}
			return result;
		}
	}
}
