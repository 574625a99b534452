using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Office.Drawing;
using DevExpress.Office.Internal;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// Builds the WPF geometry, brushes and pens of a shape from its model: the model's own paths
	/// scaled to the bounds, a brush from its fill, a pen from its outline. What the shape does
	/// not set comes from its style.
	/// </summary>
	public static class WpfDrawingShapeHelper {
		const double TwipsPerPixel = 15.0;
		public static PathGeometry CalculateShapeLayoutInfo(ShapeProperties properties, ModelShapeCustomGeometry modelGeometry, Rect bounds) {
			PathGeometry result = new PathGeometry();
			foreach (PathFigure figure in CreateFigures(modelGeometry, bounds, false))
				result.Figures.Add(figure);
			if (result.Figures.Count == 0)
				result.AddGeometry(new RectangleGeometry(bounds));
			return result;
		}
		/// <summary>
		/// One geometry per open path: the lines that can carry arrows.
		/// </summary>
		public static List<PathGeometry> CalculateShapeLayoutInfoWithOpenGeometries(ShapeProperties properties, ModelShapeCustomGeometry modelGeometry, Rect bounds) {
			List<PathGeometry> result = new List<PathGeometry>();
			foreach (PathFigure figure in CreateFigures(modelGeometry, bounds, true)) {
				PathGeometry geometry = new PathGeometry();
				geometry.Figures.Add(figure);
				result.Add(geometry);
			}
			return result;
		}
		static IEnumerable<PathFigure> CreateFigures(ModelShapeCustomGeometry modelGeometry, Rect bounds, bool openOnly) {
			double scaleX = modelGeometry.Size.Width > 0 ? bounds.Width / modelGeometry.Size.Width : 1;
			double scaleY = modelGeometry.Size.Height > 0 ? bounds.Height / modelGeometry.Size.Height : 1;
			foreach (ModelShapePath path in modelGeometry.Paths) {
				if (path.Points.Count == 0 || (openOnly && path.IsClosed))
					continue;
				PathFigure figure = new PathFigure() { IsClosed = path.IsClosed, IsFilled = path.IsClosed };
				figure.StartPoint = new Point(bounds.X + path.Points[0].X * scaleX, bounds.Y + path.Points[0].Y * scaleY);
				PolyLineSegment segment = new PolyLineSegment();
				for (int i = 1; i < path.Points.Count; i++)
					segment.Points.Add(new Point(bounds.X + path.Points[i].X * scaleX, bounds.Y + path.Points[i].Y * scaleY));
				figure.Segments.Add(segment);
				yield return figure;
			}
		}
		/// <summary>
		/// The shape's fill, or its style's fill colour; a line, or a shape whose style has no fill
		/// colour either, has no fill.
		/// </summary>
		public static Brush CalculateFillBrush(ShapeProperties properties, ShapePreset shapeType, ShapeStyle style, Rect bounds, float rotationAngle, PathGeometry geometry) {
			if (shapeType == ShapePreset.Line || shapeType == ShapePreset.StraightConnector1)
				return null;
			if (properties.Fill == null && style.FillColor.IsEmpty)
				return null;
			IDrawingFill fill = properties.Fill ?? new DrawingSolidFill(style.FillColor);
			WPFShapeFillRenderVisitor visitor = new WPFShapeFillRenderVisitor(Colors.Transparent, Colors.Transparent, bounds, shapeType, rotationAngle, geometry);
			fill.Visit(visitor);
			return visitor.Result;
		}
		/// <summary>
		/// The outline's colour, or its style's line colour; none where neither gives one.
		/// </summary>
		public static Brush CalculateLineBrush(Outline outline, ShapeStyle style, Rect bounds, ShapePreset shapeType) {
			if (outline == null && style.LineColor.IsEmpty)
				return null;
			return new SolidColorBrush(XpfTypeConverter.ToPlatformColor(outline != null ? outline.Color : style.LineColor));
		}
		public static Pen CalculateLinePen(Outline outline, ShapeStyle style, Rect bounds, ShapePreset shapeType) {
			if (outline == null && style.LineColor.IsEmpty)
				return null;
			double width = outline != null ? outline.Width / TwipsPerPixel : 1;
			return new Pen(CalculateLineBrush(outline, style, bounds, shapeType), Math.Max(1, width));
		}
		public static bool HasArrows(ShapeProperties properties) {
			Outline outline = properties.Outline;
			return outline != null && (outline.HeadType != ArrowType.None || outline.TailType != ArrowType.None);
		}
	}
	/// <summary>
	/// The brush of a fill: a solid brush for a solid fill, an image brush for a picture fill.
	/// The given colours are used when the fill gives no brush.
	/// </summary>
	public class WPFShapeFillRenderVisitor : IDrawingFillVisitor {
		public WPFShapeFillRenderVisitor(Color foreColor, Color backColor, Rect bounds, ShapePreset shapeType, float rotationAngle, PathGeometry geometry) {
			Result = new SolidColorBrush(backColor);
		}
		public Brush Result { get; private set; }
		public void Visit(DrawingSolidFill fill) {
			Result = new SolidColorBrush(XpfTypeConverter.ToPlatformColor(fill.Color));
		}
		public void Visit(DrawingBlipFill fill) {
			if (fill.Image == null || fill.Image.Data == null)
				return;
			BitmapImage bitmap = new BitmapImage();
			bitmap.BeginInit();
			bitmap.CacheOption = BitmapCacheOption.OnLoad;
			bitmap.StreamSource = new MemoryStream(fill.Image.Data);
			bitmap.EndInit();
			Result = new ImageBrush(bitmap) { Stretch = Stretch.Fill };
		}
	}
	public interface IShapeGeometryInfo {
		Geometry Geometry { get; }
		void Draw(DrawingContext dc, Pen pen, Brush brush);
	}
	public class ShapeGeometryInfo : IShapeGeometryInfo {
		readonly PathGeometry geometry;
		public ShapeGeometryInfo(PathGeometry geometry) {
			this.geometry = geometry;
		}
		public Geometry Geometry { get { return geometry; } }
		public void Draw(DrawingContext dc, Pen pen, Brush brush) {
			dc.DrawGeometry(brush, pen, geometry);
		}
	}
	/// <summary>
	/// A connector: its line with arrows as one filled geometry, drawn with the line's brush.
	/// </summary>
	public class ConnectorShapeGeometryInfo : IShapeGeometryInfo {
		readonly PathGeometry arrowGeometry;
		readonly PathGeometry boundingGeometry;
		public ConnectorShapeGeometryInfo(PathGeometry arrowGeometry, PathGeometry boundingGeometry) {
			this.arrowGeometry = arrowGeometry;
			this.boundingGeometry = boundingGeometry;
		}
		public Geometry Geometry { get { return boundingGeometry; } }
		public void Draw(DrawingContext dc, Pen pen, Brush brush) {
			dc.DrawGeometry(brush, null, arrowGeometry);
		}
	}
	/// <summary>
	/// A shape whose open lines end in arrows: the shape with its pen, the arrows in the pen's brush.
	/// </summary>
	public class ShapeGeometryWithArrowsInfo : IShapeGeometryInfo {
		readonly PathGeometry geometry;
		readonly PathGeometry arrowsGeometry;
		readonly PathGeometry boundingGeometry;
		public ShapeGeometryWithArrowsInfo(PathGeometry geometry, PathGeometry arrowsGeometry, PathGeometry boundingGeometry) {
			this.geometry = geometry;
			this.arrowsGeometry = arrowsGeometry;
			this.boundingGeometry = boundingGeometry;
		}
		public Geometry Geometry { get { return Geometry.Combine(geometry, boundingGeometry, GeometryCombineMode.Union, null); } }
		public void Draw(DrawingContext dc, Pen pen, Brush brush) {
			dc.DrawGeometry(brush, pen, geometry);
			dc.DrawGeometry(pen != null ? pen.Brush : brush, null, arrowsGeometry);
		}
	}
	/// <summary>
	/// Turns an open line into a filled outline of the line's width with triangles at the ends that
	/// ask for arrows; BoundingGeometry is that outline widened for hit testing.
	/// </summary>
	public class WpfHeadTailArrowGeometryCreator {
		public PathGeometry BoundingGeometry { get; private set; }
		public PathGeometry CreateArrowGeometry(PathGeometry line, ShapeProperties properties, ShapeStyle style, Rect bounds) {
			Pen pen = WpfDrawingShapeHelper.CalculateLinePen(properties.Outline, style, bounds, properties.ShapeType);
			PathGeometry result = line.GetWidenedPathGeometry(pen);
			Outline outline = properties.Outline;
			if (line.Figures.Count > 0 && outline != null) {
				PathFigure figure = line.Figures[0];
				List<Point> points = new List<Point>() { figure.StartPoint };
				foreach (PathSegment segment in figure.Segments) {
					PolyLineSegment polyLine = segment as PolyLineSegment;
					if (polyLine != null)
						points.AddRange(polyLine.Points);
				}
				if (points.Count > 1) {
					if (outline.HeadType != ArrowType.None)
						result = Geometry.Combine(result, CreateTriangle(points[1], points[0], pen.Thickness), GeometryCombineMode.Union, null);
					if (outline.TailType != ArrowType.None)
						result = Geometry.Combine(result, CreateTriangle(points[points.Count - 2], points[points.Count - 1], pen.Thickness), GeometryCombineMode.Union, null);
				}
			}
			BoundingGeometry = result.GetWidenedPathGeometry(new Pen(Brushes.Black, pen.Thickness * 2));
			return result;
		}
		/// <summary>
		/// A triangle pointing along from-to, its tip at to, three line widths wide and long.
		/// </summary>
		static Geometry CreateTriangle(Point from, Point to, double thickness) {
			Vector direction = to - from;
			if (direction.Length == 0)
				return Geometry.Empty;
			direction.Normalize();
			double size = Math.Max(6, thickness * 3);
			Vector normal = new Vector(-direction.Y, direction.X);
			Point baseCenter = to - direction * size;
			StreamGeometry geometry = new StreamGeometry();
			using (StreamGeometryContext context = geometry.Open()) {
				context.BeginFigure(to, true, true);
				context.LineTo(baseCenter + normal * size / 2, false, false);
				context.LineTo(baseCenter - normal * size / 2, false, false);
			}
			return geometry;
		}
	}
}
