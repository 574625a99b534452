/*
 * Turns the layout painter's drawing calls into WPF shapes, text blocks, images and canvases, each
 * obtained through the abstract CreateObject, so a subclass such as XpfPainterOverwrite decides
 * where elements come from. Placement runs through SetPositionInPixels, which reads two pieces of
 * shared state at that moment: the clip kept by ApplyClipBounds and RestoreClipBounds, and the
 * matrix on top of TransformStack. Both must therefore be set before the draw call that should use
 * them. Decoded images go into a static cache shared by all painters. Group shapes and drawing
 * canvases are drawn into a nested canvas fed in order by a GroupShapeInfoProvider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using DevExpress.Office.Drawing;
using DevExpress.Office.Internal;
using DevExpress.Office.Layout;
using DevExpress.Office.Utils;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.Layout.Engine;
using Matrix = System.Drawing.Drawing2D.Matrix;
using Path = System.Windows.Shapes.Path;

namespace DevExpress.XtraRichEdit.Drawing {
	/// <summary>
	/// Paints the layout as WPF elements placed on a canvas: positions and sizes come in layout
	/// units and become pixels at the painter's dpi and zoom. Each element gets the clip in force
	/// and the transform on top of TransformStack (in pixels, about the surface's origin).
	/// </summary>
	public abstract class XpfPainter : Painter {
		/// <summary>
		/// Stands for no clip. IsInfinityClipBounds compares against it by exact equality, so
		/// SetPositionInPixels leaves elements unclipped and ApplyClipBounds replaces it rather
		/// than intersecting with it. It spans -1e7 to 1e7 layout units on both axes.
		/// </summary>
		static readonly System.Drawing.RectangleF InfinityClipBounds = new System.Drawing.RectangleF(-1e7f, -1e7f, 2e7f, 2e7f);
		/// <summary>
		/// Static, so one cache serves every painter instance; CreatePlatformImageSource looks
		/// entries up and registers each new decode.
		/// </summary>
		static readonly ImageSourceCache imageSourceCache = new ImageSourceCache();
		readonly DocumentLayoutUnitConverter unitConverter;
		/// <summary>
		/// Only the top matrix is read, in SetPositionInPixels, when an element is placed; pushing
		/// or popping afterwards leaves elements already placed unchanged. An empty stack means no
		/// transform.
		/// </summary>
		readonly Stack<Matrix> transformStack = new Stack<Matrix>();
		/// <summary>
		/// In layout units; starts as InfinityClipBounds and changes only through SetClipBounds.
		/// </summary>
		System.Drawing.RectangleF clipBounds = InfinityClipBounds;

		/// <summary>
		/// The zoom starts at 1 and clipping starts on.
		/// </summary>
		protected XpfPainter(DocumentLayoutUnitConverter unitConverter, BoxMeasurer measurer) {
			this.unitConverter = unitConverter;
			ZoomFactor = 1.0f;
			UseClipBounds = true;
		}
		public DocumentLayoutUnitConverter UnitConverter { get { return unitConverter; } }
		public float ZoomFactor { get; set; }
		/// <summary>
		/// Stays 96 unless overridden. LayoutUnitsToPixelsX uses DpiX, while LayoutUnitsToPixelsY
		/// and the font size use DpiY, so overriding these changes every conversion together.
		/// </summary>
		public virtual int DpiX { get { return 96; } }
		public virtual int DpiY { get { return 96; } }
		public Stack<Matrix> TransformStack { get { return transformStack; } }
		public bool UseClipBounds { get; set; }
		public System.Drawing.RectangleF ClipBounds { get { return clipBounds; } }
		public bool IsInfinityClipBounds { get { return clipBounds == InfinityClipBounds; } }

		/// <summary>
		/// Every element the painter draws is obtained here, apart from the hosts of group shape
		/// visuals; the painter sets properties and placement but does not add these elements to
		/// any parent.
		/// </summary>
		protected internal abstract T CreateObject<T>() where T : UIElement, new();
		protected virtual Ellipse CreateEllipse() {
			return CreateObject<Ellipse>();
		}
		protected virtual System.Windows.Shapes.Rectangle CreateRectangle() {
			return CreateObject<System.Windows.Shapes.Rectangle>();
		}
		protected virtual Line CreateLine() {
			return CreateObject<Line>();
		}
		protected virtual Path CreatePolyline() {
			return CreateObject<Path>();
		}
		protected virtual TextBlock CreateTextBlock(FontInfo fontInfo) {
			return CreateObject<TextBlock>();
		}
		protected virtual Image CreateImage() {
			return CreateObject<Image>();
		}
		protected virtual Canvas CreateCanvas() {
			return CreateObject<Canvas>();
		}

		#region Clip
		/// <summary>
		/// Narrows the clip to the given bounds and returns the clip it replaces.
		/// </summary>
		public override System.Drawing.RectangleF ApplyClipBounds(System.Drawing.RectangleF clipBounds) {
			// Example: with a current clip of (0, 0, 100, 100) and new bounds of (50, 50, 100,
			// 100), the clip becomes (50, 50, 50, 50). With no current clip, the new bounds are
			// taken as they are. Disjoint bounds intersect to an empty rectangle, which clips
			// later elements away entirely.
			System.Drawing.RectangleF oldClipBounds = this.clipBounds;
			SetClipBounds(IsInfinityClipBounds ? clipBounds : System.Drawing.RectangleF.Intersect(this.clipBounds, clipBounds));
			// Callers hand this back to RestoreClipBounds, so nested clips must be undone in
			// reverse order.
			return oldClipBounds;
		}
		/// <summary>
		/// Virtual, so a subclass sees every clip change, whether from ApplyClipBounds or from
		/// RestoreClipBounds.
		/// </summary>
		protected virtual void SetClipBounds(System.Drawing.RectangleF bounds) {
			clipBounds = bounds;
		}
		/// <summary>
		/// Sets the value as given, without intersecting, so restoring InfinityClipBounds turns
		/// clipping off again.
		/// </summary>
		public override void RestoreClipBounds(System.Drawing.RectangleF clipBounds) {
			SetClipBounds(clipBounds);
		}
		#endregion

		/// <summary>
		/// The base painter draws every shape at once, so nothing is left to finish.
		/// </summary>
		public virtual void FinishPaint() {
		}

		/// <summary>
		/// Properties are set before placement; x and y are the text block's top-left corner in
		/// layout units.
		/// </summary>
		public override void DrawString(string text, FontInfo fontInfo, System.Drawing.Color foreColor, double x, double y, System.Drawing.Rectangle originalBounds, AdvancedCharacterMeasuringOptions options) {
			TextBlock textBlock = CreateTextBlock(fontInfo);
			DrawStringCore(textBlock, text, fontInfo, foreColor, options);
			SetPosition(textBlock, x, y);
		}
		protected virtual void DrawStringCore(TextBlock textBlock, string text, FontInfo fontInfo, System.Drawing.Color foreColor, AdvancedCharacterMeasuringOptions options) {
			textBlock.Text = text;
			textBlock.FontFamily = new FontFamily(fontInfo.Name);
			// Points to pixels: points divided by 72 give inches, which are then multiplied by
			// DpiY and the zoom. A 12-point font at 96 dpi and zoom 1 is 16 pixels; at zoom 1.5 it
			// is 24.
			textBlock.FontSize = fontInfo.SizeInPoints / 72.0 * DpiY * ZoomFactor;
			textBlock.FontWeight = fontInfo.Bold ? FontWeights.Bold : FontWeights.Normal;
			textBlock.FontStyle = fontInfo.Italic ? FontStyles.Italic : FontStyles.Normal;
			// A new collection replaces whatever decorations the block held, so nothing from its
			// earlier state survives; with neither flag set, the collection is empty.
			TextDecorationCollection decorations = new TextDecorationCollection();
			if (fontInfo.Underline)
				decorations.Add(TextDecorations.Underline);
			if (fontInfo.Strikeout)
				decorations.Add(TextDecorations.Strikethrough);
			textBlock.TextDecorations = decorations;
			textBlock.Foreground = new SolidColorBrush(XpfTypeConverter.ToPlatformColor(foreColor));
			// Scale is a percentage applied to width only: 80 gives a horizontal factor of 0.8. As
			// a layout transform, it also changes the block's measured width. Without options or
			// scaling, the transform is cleared to null.
			textBlock.LayoutTransform = options != null && options.UseScale ? new ScaleTransform(options.Scale / 100.0, 1) : null;
		}

		public override void DrawImage(OfficeImage img, System.Drawing.Rectangle bounds) {
			ImageSourceInfo imageSourceInfo = CreatePlatformImageSource(img, bounds.Size);
			// A missing image, or one that failed to decode, means nothing is drawn.
			if (imageSourceInfo == null)
				return;
			Image image = CreateImage();
			image.Source = imageSourceInfo.Source;
			SetPosition(image, bounds);
			// Width and height come from the layout bounds, not from the bitmap, so the picture is
			// stretched to fit them.
			SetWidthHeight(image, bounds.Width, bounds.Height);
		}
		/// <summary>
		/// Decodes the image once and keeps its source for every size; null when it cannot be decoded.
		/// </summary>
		public static ImageSourceInfo CreatePlatformImageSource(OfficeImage img, System.Drawing.Size size) {
			// A missing image or missing data gives null without touching the cache.
			if (img == null || img.Data == null)
				return null;
			try {
				// The native image is the cache key. Because it is read inside the try, an
				// exception of one of the caught kinds raised here also yields null.
				System.Drawing.Image nativeImage = img.NativeImage;
				ImageSource source;
				// On a hit, the cached source is wrapped in a new info and no decoding happens.
				if (imageSourceCache.TryGetValue(nativeImage, size, out source))
					return new ImageSourceInfo(nativeImage, source);
				BitmapImage bitmap = new BitmapImage();
				bitmap.BeginInit();
				// OnLoad reads the whole stream during EndInit, so the bitmap no longer depends on
				// the MemoryStream and decoding errors are thrown there, inside the try.
				bitmap.CacheOption = BitmapCacheOption.OnLoad;
				bitmap.StreamSource = new MemoryStream(img.Data);
				bitmap.EndInit();
				// Freezing makes the bitmap read-only, which lets the one cached source be shared
				// by every element and painter, including across threads.
				bitmap.Freeze();
				ImageSourceInfo result = new ImageSourceInfo(nativeImage, bitmap);
				imageSourceCache.RegisterImage(result);
				return result;
			}
			catch (Exception e) when (e is ArgumentException || e is NotSupportedException || e is IOException) {
				// Only argument, unsupported-format and I/O exceptions become null; any other
				// exception reaches the caller.
				return null;
			}
		}

		public override void DrawLine(System.Drawing.Pen pen, float x1, float y1, float x2, float y2) {
			Line line = CreateLine();
			line.X1 = LayoutUnitsToPixelsX(x1);
			line.Y1 = LayoutUnitsToPixelsY(y1);
			line.X2 = LayoutUnitsToPixelsX(x2);
			line.Y2 = LayoutUnitsToPixelsY(y2);
			SetStroke(line, pen);
			// The coordinates are already absolute pixels, so the element sits at the canvas
			// origin, and the clip and the TransformStack matrix apply without any offset.
			SetPositionInPixels(line, 0, 0);
		}
		public override void DrawLines(System.Drawing.Pen pen, System.Drawing.PointF[] points) {
			Path path = CreatePolyline(points, false, false);
			SetStroke(path, pen);
		}
		/// <summary>
		/// A path through the points, in layout units, optionally closed and filled.
		/// </summary>
		protected Path CreatePolyline(System.Drawing.PointF[] points, bool closed, bool filled) {
			Path path = CreatePolyline();
			PathFigure figure = new PathFigure() { IsClosed = closed, IsFilled = filled };
			// With no points, the figure keeps its default start of (0, 0) and an empty segment,
			// so nothing shows. One point gives a start with no segment points.
			if (points.Length > 0)
				figure.StartPoint = new Point(LayoutUnitsToPixelsX(points[0].X), LayoutUnitsToPixelsY(points[0].Y));
			PolyLineSegment segment = new PolyLineSegment();
			// Each point after the first ends one segment, so three points draw two connected
			// segments.
			for (int i = 1; i < points.Length; i++)
				segment.Points.Add(new Point(LayoutUnitsToPixelsX(points[i].X), LayoutUnitsToPixelsY(points[i].Y)));
			figure.Segments.Add(segment);
			PathGeometry geometry = new PathGeometry();
			geometry.Figures.Add(figure);
			path.Data = geometry;
			// As in DrawLine, the coordinates are absolute pixels and the element sits at the
			// origin.
			SetPositionInPixels(path, 0, 0);
			return path;
		}
		void SetStroke(Shape shape, System.Drawing.Pen pen) {
			shape.Stroke = new SolidColorBrush(XpfTypeConverter.ToPlatformColor(pen.Color));
			// The pen width is converted on the X axis only and raised to at least 1 pixel, so a
			// zero-width or very thin pen still shows as a one-pixel line.
			shape.StrokeThickness = Math.Max(1, LayoutUnitsToPixelsX(pen.Width));
		}
		public override void FillRectangle(System.Drawing.Color color, System.Drawing.Rectangle bounds) {
			FillRectangleCore(new SolidColorBrush(XpfTypeConverter.ToPlatformColor(color)), bounds);
		}
		/// <summary>
		/// Takes a WPF brush rather than a color, so callers can fill with any brush; position and
		/// size follow the same layout-unit path as images.
		/// </summary>
		protected internal virtual void FillRectangleCore(Brush brush, System.Drawing.Rectangle bounds) {
			System.Windows.Shapes.Rectangle rectangle = CreateRectangle();
			rectangle.Fill = brush;
			SetPosition(rectangle, bounds);
			SetWidthHeight(rectangle, bounds.Width, bounds.Height);
		}
		/// <summary>
		/// A brick is drawn as its rectangle, with its background and border.
		/// </summary>
		public virtual void DrawBrick(PrintingSystemBase ps, VisualBrick brick, System.Drawing.Rectangle bounds) {
			System.Windows.Shapes.Rectangle rectangle = CreateRectangle();
			rectangle.Fill = new SolidColorBrush(XpfTypeConverter.ToPlatformColor(brick.BackColor));
			rectangle.Stroke = new SolidColorBrush(XpfTypeConverter.ToPlatformColor(brick.BorderColor));
			SetPosition(rectangle, bounds);
			SetWidthHeight(rectangle, bounds.Width, bounds.Height);
		}
		/// <summary>
		/// Places a new element of the given type over the bounds, in pixels.
		/// </summary>
		public virtual void DrawControl<T>(System.Drawing.RectangleF boundsF) where T : FrameworkElement, new() {
			// Unlike the other draw methods, these bounds are taken as pixels and not converted,
			// so zoom and dpi are left to the caller.
			FrameworkElement result = CreateObject<T>();
			SetPositionInPixels(result, boundsF.X, boundsF.Y);
			SetWidthHeightInPixels(result, boundsF.Width, boundsF.Height);
		}

		#region Groups and canvases
		/// <summary>
		/// Draws a group's items, placed, rotated and clipped inside the group's bounds.
		/// </summary>
		public void DrawGroupShape(ModelGroup groupShape, System.Drawing.Rectangle bounds, bool renderEffects) {
			// The provider is given the group's bounds in pixels and then yields infos for the
			// group and its items, which DrawContainer consumes in order.
			GroupShapeInfoProvider provider = new GroupShapeInfoProvider();
			provider.Calculate(groupShape, ToPixelRect(bounds));
			DrawContainer(provider, bounds, renderEffects);
		}
		public void DrawCanvas(ModelCanvas canvas, System.Drawing.Rectangle bounds, bool renderEffects) {
			GroupShapeInfoProvider provider = new GroupShapeInfoProvider();
			provider.Calculate(canvas, ToPixelRect(bounds));
			DrawContainer(provider, bounds, renderEffects);
		}
		Rect ToPixelRect(System.Drawing.Rectangle bounds) {
			// Each axis converts with its own dpi, and width and height scale like positions, so
			// the result is the layout rectangle at the current zoom.
			return new Rect(LayoutUnitsToPixelsX(bounds.X), LayoutUnitsToPixelsY(bounds.Y), LayoutUnitsToPixelsX(bounds.Width), LayoutUnitsToPixelsY(bounds.Height));
		}
		/// <summary>
		/// The provider's infos are read back in the order it made them: a container's own shape,
		/// then its children depth first.
		/// </summary>
		void DrawContainer(GroupShapeInfoProvider provider, System.Drawing.Rectangle bounds, bool renderEffects) {
			// This must be the first read from the provider: it yields the outermost container's
			// info, whose bounds and matrix set up the host canvas.
			ContainerDrawingObjectViewInfo info = provider.GetNextGroupInfo();
			Canvas host = CreateCanvas();
			// Removes any children the canvas from CreateObject already holds, so only this
			// group's items appear in it.
			host.Children.Clear();
			SetPosition(host, bounds);
			// The position comes from the layout bounds, but the size comes from the info's
			// bounds, which the provider computed in pixels.
			SetWidthHeightInPixels(host, (float)info.Bounds.Width, (float)info.Bounds.Height);
			Geometry clip = new RectangleGeometry(info.Bounds);
			// SetPosition above has already given the host the painter's clip when one is active.
			// The group's own bounds are intersected with that clip, so both limit the items.
			host.Clip = host.Clip != null ? Geometry.Combine(host.Clip, clip, GeometryCombineMode.Intersect, null) : clip;
			System.Windows.Media.Matrix matrix = info.Matrix;
			// SetPosition may also have set the TransformStack transform. Appending it after the
			// info's matrix applies the group's matrix first and the painter's transform second.
			// With an empty stack, the render transform is null and the group matrix is used
			// alone.
			if (host.RenderTransform != null)
				matrix.Append(host.RenderTransform.Value);
			host.RenderTransform = new MatrixTransform(matrix);
			DrawContainerItems(provider, info, host, renderEffects);
		}
		/// <summary>
		/// The walk must match the provider's order exactly: the container's own shape if it has
		/// one, then each child in turn, with a nested group recursing into its own shape and
		/// children. A child that is neither a group nor a shape consumes no info. Nested groups
		/// draw into the same host canvas, not a new one.
		/// </summary>
		void DrawContainerItems(GroupShapeInfoProvider provider, ContainerDrawingObjectViewInfo info, Canvas host, bool renderEffects) {
			if (info.CreateShape() != null)
				AddShapeVisual(host, provider.GetNextInfo(), renderEffects);
			foreach (IDrawingObject drawingObject in info.DrawingObjects) {
				if (drawingObject is ModelGroup)
					DrawContainerItems(provider, provider.GetNextGroupInfo(), host, renderEffects);
				else if (drawingObject is ModelShapeBase)
					AddShapeVisual(host, provider.GetNextInfo(), renderEffects);
			}
		}
		/// <summary>
		/// Shape visuals are wrapped in an XpfVisualHost, because a canvas holds only UI elements,
		/// and they are created directly rather than through CreateObject. The shape's placement
		/// matrix becomes the render transform, relative to the host canvas.
		/// </summary>
		static void AddShapeVisual(Canvas host, ShapeInfo shapeInfo, bool renderEffects) {
			XpfVisualHost element = new XpfVisualHost(shapeInfo.Renderer.CreateVisual(renderEffects));
			element.RenderTransform = new MatrixTransform(shapeInfo.GetPlacement());
			host.Children.Add(element);
		}
		#endregion

		#region Positions and sizes
		protected float LayoutUnitsToPixelsX(float value) {
			// Example: if the converter gives 50 pixels at DpiX, a zoom of 1.5 makes it 75. The X
			// and Y versions differ only in the dpi they use.
			return unitConverter.LayoutUnitsToPixelsF(value, DpiX) * ZoomFactor;
		}
		protected float LayoutUnitsToPixelsY(float value) {
			return unitConverter.LayoutUnitsToPixelsF(value, DpiY) * ZoomFactor;
		}
		protected void SetPosition(UIElement element, System.Drawing.Rectangle bounds) {
			SetPosition(element, bounds.X, bounds.Y);
		}
		protected void SetPosition(UIElement element, double x, double y) {
			SetPositionInPixels(element, LayoutUnitsToPixelsX((float)x), LayoutUnitsToPixelsY((float)y));
		}
		protected void SetWidthHeight(FrameworkElement element, int width, int height) {
			SetWidthHeightInPixels(element, LayoutUnitsToPixelsX(width), LayoutUnitsToPixelsY(height));
		}
		/// <summary>
		/// The clip and the transform are in surface pixels, so both are shifted by the element's offset.
		/// </summary>
		protected void SetPositionInPixels(UIElement element, float x, float y) {
			Canvas.SetLeft(element, x);
			Canvas.SetTop(element, y);
			// Clip geometry is in the element's own coordinates, so the clip's pixel position is
			// shifted by the element's. Example: a clip at pixels (100, 50) sized 200 by 100, on
			// an element placed at (120, 60), becomes the rectangle (-20, -10, 200, 100).
			// Otherwise the clip is reset to null, which also removes any clip the element already
			// had.
			if (UseClipBounds && !IsInfinityClipBounds)
				element.Clip = new RectangleGeometry(new Rect(LayoutUnitsToPixelsX(clipBounds.X) - x, LayoutUnitsToPixelsY(clipBounds.Y) - y, LayoutUnitsToPixelsX(clipBounds.Width), LayoutUnitsToPixelsY(clipBounds.Height)));
			else
				element.Clip = null;
			if (transformStack.Count > 0) {
				// The three matrices move from the element's local space to surface pixels, apply
				// the stack's matrix there, and move back, so the transform acts about the surface
				// origin. Example: with a stack scale of 2 and an element at (10, 10), the
				// element's origin maps to (20, 20), then back to local (10, 10), and shows at
				// surface (20, 20).
				System.Windows.Media.Matrix matrix = new System.Windows.Media.Matrix(1, 0, 0, 1, x, y);
				matrix.Append(CreateMatrixTransform(transformStack.Peek()).Matrix);
				matrix.Append(new System.Windows.Media.Matrix(1, 0, 0, 1, -x, -y));
				element.RenderTransform = new MatrixTransform(matrix);
			}
			else
				element.RenderTransform = null;
		}
		protected void SetWidthHeightInPixels(FrameworkElement element, float width, float height) {
			// Negative sizes become 0, since WPF rejects negative Width and Height values.
			element.Width = Math.Max(0, width);
			element.Height = Math.Max(0, height);
		}
		#endregion

		public static MatrixTransform CreateMatrixTransform(Matrix transform) {
			// System.Drawing's Elements come in the order M11, M12, M21, M22, OffsetX, OffsetY,
			// the same order as the WPF constructor, so the copy maps one to one.
			float[] elements = transform.Elements;
			return new MatrixTransform(elements[0], elements[1], elements[2], elements[3], elements[4], elements[5]);
		}
		protected static bool AreEqualOrClose(Rect first, Rect second) {
			// Each of the four values must differ by strictly less than 0.001; a difference of
			// exactly 0.001 counts as unequal.
			const double epsilon = 1e-3;
			return Math.Abs(first.X - second.X) < epsilon && Math.Abs(first.Y - second.Y) < epsilon
				&& Math.Abs(first.Width - second.Width) < epsilon && Math.Abs(first.Height - second.Height) < epsilon;
		}
	}
	/// <summary>
	/// Paints over a drawing surface, which reuses the elements of the previous paint in order.
	/// </summary>
	public class XpfPainterOverwrite : XpfPainter {
		readonly XpfDrawingSurface surface;
		public XpfPainterOverwrite(DocumentLayoutUnitConverter unitConverter, XpfDrawingSurface surface, BoxMeasurer measurer)
			: base(unitConverter, measurer) {
			this.surface = surface;
		}
		public XpfDrawingSurface Surface { get { return surface; } }
		protected internal override T CreateObject<T>() {
			// The surface supplies every element this painter creates through CreateObject, so the
			// surface decides where each element lives and whether it is newly made.
			return surface.CreateObject<T>();
		}
	}
	/// <summary>
	/// An element that shows one visual.
	/// </summary>
	class XpfVisualHost : FrameworkElement {
		readonly Visual visual;
		public XpfVisualHost(Visual visual) {
			this.visual = visual;
			// Registering the visual as a visual child, together with the two overrides below,
			// makes WPF render it inside this element.
			AddVisualChild(visual);
		}
		/// <summary>
		/// Exactly one child, which GetVisualChild returns for any index.
		/// </summary>
		protected override int VisualChildrenCount { get { return 1; } }
		protected override Visual GetVisualChild(int index) {
			return visual;
		}
	}
}
