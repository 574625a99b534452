/*
 * Renders a shape or connector: its geometry with fill and outline, any arrowheads, and an image
 * of its text box. Initialize picks one of three geometry setups, depending on whether there are
 * arrows and whether the shape is a connector, and each setup ends in InitializeCore.
 * CreateVisualCore draws the geometry unless the parent is rendered, then draws text for
 * non-connectors. Text appears only when the renderer was built as part of a drawing-object
 * container. Clone copies the rendering of an existing visual tree into a single DrawingVisual.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.Office.DrawingML;
using DevExpress.Office.Extensions;
using DevExpress.Office.Layout;
using DevExpress.Xpf.Core.Native;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Painters;
namespace DevExpress.Xpf.RichEdit {
	public class ShapeRenderer : DrawingRendererBase {
		readonly ModelShapeBase shape;
		AdjustableRect textBounds;
		bool isConnectorShape;
		bool isInDrawingObjectContainer;
		public static ContainerVisual CreateVisual(ModelShapeBase shape, Size size, bool renderEffects) {
			ShapeRenderer renderer = new ShapeRenderer(shape, size);
			return renderer.CreateVisual(renderEffects);
		}
		/// <summary>
		/// Paints the container through a VisualBrush whose Viewbox is its DescendantBounds, drawn
		/// over that same rectangle, so the content keeps its position. A null container gives an
		/// empty visual.
		/// </summary>
		public static DrawingVisual Clone(ContainerVisual container) {
			DrawingVisual result = new DrawingVisual();
			if(container != null) {
				Rect bounds = container.DescendantBounds;
				VisualBrush backgroundBrush = new VisualBrush(container);
				backgroundBrush.Stretch = Stretch.None;
				backgroundBrush.Viewbox = bounds;
				backgroundBrush.ViewboxUnits = BrushMappingMode.Absolute;
				using(DrawingContext dc = result.RenderOpen())
					dc.DrawRectangle(backgroundBrush, null, bounds);
			}
			return result;
		}
		public ShapeRenderer(ModelShapeBase shape, Size size, float containerRotationAngle, bool isInDrawingObjectContainer = false)
			: base(size, shape.ShapeProperties.Transform2D.GetRotationAngleInDegrees(), containerRotationAngle) {
			this.shape = shape;
			this.isInDrawingObjectContainer = isInDrawingObjectContainer;
			// Fixed at construction. It turns off group fill and text drawing, and it is passed on
			// to the effects visitor.
			this.isConnectorShape = shape.ShapeProperties.IsConnectionShape();
			Initialize(Bounds, shape.ShapeProperties, shape.ShapeStyle);
		}
		public ShapeRenderer(ModelShapeBase shape, Size size)
			: this(shape, size, 0.0f) { }
		protected override ShapeProperties ShapeProperties { get { return shape.ShapeProperties; } }
		protected override bool IsConnectorShape { get { return isConnectorShape; } }
		void Initialize(Rect bounds, ShapeProperties properties, ShapeStyle style) {
			System.Drawing.Size size = properties.DocumentModel.ToDocumentLayoutUnitConverter.ToModelUnits(bounds.Size.ToDrawingSize());
			ModelShapeCustomGeometry modelGeometry = shape.GetCalculatedGeometry(size);
			PathGeometry geometry = WpfDrawingShapeHelper.CalculateShapeLayoutInfo(properties, modelGeometry, bounds);
			this.textBounds = modelGeometry.ShapeTextRectangle;
			// No arrows gives a plain shape. Arrows on a connector give only the arrowed path.
			// Arrows on any other shape give the filled outline plus arrows added to each open
			// subpath.
			if (!WpfDrawingShapeHelper.HasArrows(properties))
				InitializeShape(geometry, bounds, properties, style);
			else if (isConnectorShape) {
				InitializeConnector(geometry, bounds, properties, style);
			} else {
				InitializeShapeWithArrows(geometry, modelGeometry, bounds, properties, style);
			}
		}
		void InitializeShape(PathGeometry geometry, Rect bounds, ShapeProperties properties, ShapeStyle style) {
			Brush brush;
			Pen pen;
			IShapeGeometryInfo geometryInfo = new ShapeGeometryInfo(geometry);
			if (RichEditShapesPainter.ShouldDrawShade(shape)) {
				brush = new SolidColorBrush();
				pen = new Pen(new SolidColorBrush(Colors.Black), 3);
			} else {
				brush = WpfDrawingShapeHelper.CalculateFillBrush(properties, properties.ShapeType, style, bounds, RotationAngle, geometry);
				pen = WpfDrawingShapeHelper.CalculateLinePen(properties.Outline, style, bounds, properties.ShapeType);
			}
			InitializeCore(geometryInfo, brush, pen);
		}
		void InitializeConnector(PathGeometry geometry, Rect bounds, ShapeProperties properties, ShapeStyle style) {
			WpfHeadTailArrowGeometryCreator creator = new WpfHeadTailArrowGeometryCreator();
			PathGeometry arrowGeometry = creator.CreateArrowGeometry(geometry, properties, style, bounds);
			// No pen is set here: the connector's line is drawn by filling the arrow geometry with
			// the line brush.
			IShapeGeometryInfo geometryInfo = new ConnectorShapeGeometryInfo(arrowGeometry, creator.BoundingGeometry);
			Brush brush = WpfDrawingShapeHelper.CalculateLineBrush(properties.Outline, style, bounds, properties.ShapeType);
			InitializeCore(geometryInfo, brush, null);
		}
		void InitializeShapeWithArrows(PathGeometry geometry, ModelShapeCustomGeometry modelGeometry, Rect bounds, ShapeProperties properties, ShapeStyle style) {
			PathGeometry joinedGeometry = new PathGeometry();
			PathGeometry joinedBoundingGeometry = new PathGeometry();
			WpfHeadTailArrowGeometryCreator creator = new WpfHeadTailArrowGeometryCreator();
			// The union starts from empty paths and adds each open subpath's arrowed geometry and
			// its bounding geometry, with no extra transform.
			List<PathGeometry> geometries = WpfDrawingShapeHelper.CalculateShapeLayoutInfoWithOpenGeometries(properties, modelGeometry, bounds);
			foreach (PathGeometry pathGeometry in geometries) {
				PathGeometry arrowGeometry = creator.CreateArrowGeometry(pathGeometry, properties, style, bounds);
				joinedGeometry = Geometry.Combine(joinedGeometry, arrowGeometry, GeometryCombineMode.Union, Transform.Identity);
				joinedBoundingGeometry = Geometry.Combine(joinedBoundingGeometry, creator.BoundingGeometry, GeometryCombineMode.Union, Transform.Identity);
			}
			// Keeps the closed shape geometry for fill and outline alongside the joined arrow and
			// bounding geometries.
			IShapeGeometryInfo geometryInfo = new ShapeGeometryWithArrowsInfo(geometry, joinedGeometry, joinedBoundingGeometry);
			Brush brush = WpfDrawingShapeHelper.CalculateFillBrush(properties, properties.ShapeType, style, bounds, RotationAngle, geometry);
			Pen pen = WpfDrawingShapeHelper.CalculateLinePen(properties.Outline, style, bounds, properties.ShapeType);
			InitializeCore(geometryInfo, brush, pen);
		}
		protected override DrawingVisual CreateVisualCore(Rect bounds, Brush brush, Pen pen, IShapeGeometryInfo geometryInfo, bool parentIsRendered) {
			DrawingVisual result = new DrawingVisual();
			using (DrawingContext dc = result.RenderOpen()) {
				if (!parentIsRendered)
					geometryInfo.Draw(dc, pen, brush);
				if (!IsConnectorShape)
					RenderText((ModelShape)shape, dc, bounds);
			}
			return result;
		}
		void RenderText(ModelShape modelShape, DrawingContext dc, Rect bounds) {
			ShapeTextBox textBox = modelShape.TextBox;
			// Requires a text box with computed view info and a renderer built with
			// isInDrawingObjectContainer set to true.
			if (textBox != null && textBox.ViewInfo != null && this.isInDrawingObjectContainer) {
				System.Drawing.Rectangle textboxBounds = modelShape.CalculateTextBounds(bounds.ToRectangle());
				// A Normal auto-fit counts as stretched; only then is the text image resized into
				// a new bitmap and shifted.
				bool textStretched = this.shape.BodyProperties.AutoFit.Type == DrawingTextAutoFitType.Normal;
				System.Drawing.Image textBoxImage;
				if (!textStretched)
					textBoxImage = modelShape.TextBox.ViewInfo.Image;
				else
				{
					textBoxImage = GetTextContentImage(modelShape, textboxBounds);
					// The offset is the spare height times the vertical coefficient, cut to an
					// int. For example, a box height of 200 and a text height of 120 with a
					// coefficient of 0.5 gives dy = 40.
					int dy = (int) ((textboxBounds.Height - modelShape.TextBox.ViewInfo.Bounds.Height) * modelShape.RelativeVerticalCoefficient);
					textboxBounds.Offset(0, dy);
				}
				// The image is converted for WPF and scaled to fill the text box rectangle.
				dc.DrawImage(ImageHelper.CreatePlatformImage(textBoxImage).Source, textboxBounds.ToRect());
			}
		}
		/// <summary>
		/// Copies the rendered text image, at its top-left, onto a transparent bitmap sized to the
		/// text box in pixels. A larger image is clipped and a smaller one leaves a transparent
		/// margin.
		/// </summary>
		System.Drawing.Image GetTextContentImage(ModelShape shape, System.Drawing.Rectangle textboxBounds) {
			System.Drawing.Image textImage = shape.TextBox.ViewInfo.Image;
			DocumentModel documentModel = shape.PieceTable.DocumentModel;
			DocumentLayoutUnitConverter layoutUnitConverter = documentModel.LayoutUnitConverter;
			int width = layoutUnitConverter.LayoutUnitsToPixels(textboxBounds.Width);
			int height = layoutUnitConverter.LayoutUnitsToPixels(textboxBounds.Height);
			System.Drawing.Size textboxSize = new System.Drawing.Size(width, height);
			// A width or height of zero makes the Bitmap constructor throw ArgumentException.
			System.Drawing.Bitmap textImageContent = new System.Drawing.Bitmap(textboxSize.Width, textboxSize.Height);
			using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(textImageContent)) {
				gr.Clear(DevExpress.Utils.DXColor.Transparent);
				gr.DrawImage(textImage, 0, 0);
			}
			return textImageContent;
		}
	}
}
