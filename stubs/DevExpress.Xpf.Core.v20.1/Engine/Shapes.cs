// Stand-in for the engine's drawing object model: shapes, connectors, pictures, groups and
// canvases with their transforms, fills, outlines, effects and plain preset geometry.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Office.DrawingML;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Office.Drawing {
	public enum ShapePreset { Rectangle, Ellipse, Line, StraightConnector1 }
	public enum DrawingFillType { None, Solid, Picture, Group }
	public enum ArrowType { None, Triangle }
	/// <summary>
	/// Placement in model units: the offset and size, the rotation in degrees and the flips; a
	/// group or canvas also maps its children's coordinates (child offset and size) onto its own.
	/// </summary>
	public class Transform2D {
		public Transform2D(DocumentModel documentModel) {
			DocumentModel = documentModel;
		}
		public DocumentModel DocumentModel { get; private set; }
		public int OffsetX { get; set; }
		public int OffsetY { get; set; }
		public int Cx { get; set; }
		public int Cy { get; set; }
		public int ChildOffsetX { get; set; }
		public int ChildOffsetY { get; set; }
		public int ChildCx { get; set; }
		public int ChildCy { get; set; }
		public float Rotation { get; set; }
		public bool FlipH { get; set; }
		public bool FlipV { get; set; }
		public float GetRotationAngleInDegrees() {
			return Rotation;
		}
	}
	public interface IDrawingFillVisitor {
		void Visit(DrawingSolidFill fill);
		void Visit(DrawingBlipFill fill);
	}
	public interface IDrawingFill {
		DrawingFillType FillType { get; }
		void Visit(IDrawingFillVisitor visitor);
	}
	public class DrawingSolidFill : IDrawingFill {
		public DrawingSolidFill(Color color) {
			Color = color;
		}
		public Color Color { get; private set; }
		public DrawingFillType FillType { get { return DrawingFillType.Solid; } }
		public void Visit(IDrawingFillVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class DrawingBlipFill : IDrawingFill {
		public DrawingBlipFill(OfficeImage image) {
			Image = image;
		}
		public OfficeImage Image { get; private set; }
		public DrawingFillType FillType { get { return DrawingFillType.Picture; } }
		public void Visit(IDrawingFillVisitor visitor) {
			visitor.Visit(this);
		}
	}
	/// <summary>
	/// The outline: its colour, its width in model units and its line ends.
	/// </summary>
	public class Outline {
		public Color Color { get; set; } = Color.Black;
		public int Width { get; set; } = 15;
		public ArrowType HeadType { get; set; }
		public ArrowType TailType { get; set; }
	}
	public interface IDrawingEffectVisitor {
		void Visit(OuterShadowEffect effect);
		void Visit(GlowEffect effect);
		void Visit(SoftEdgeEffect effect);
		void Visit(ReflectionEffect effect);
	}
	public interface IDrawingEffect {
		void Visit(IDrawingEffectVisitor visitor);
	}
	/// <summary>
	/// A shadow of the shape's colour, moved by the distance (model units) in the direction (degrees).
	/// </summary>
	public class OuterShadowEffect : IDrawingEffect {
		public Color Color { get; set; } = Color.FromArgb(128, 0, 0, 0);
		public int Distance { get; set; }
		public float Direction { get; set; }
		public void Visit(IDrawingEffectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class GlowEffect : IDrawingEffect {
		public Color Color { get; set; }
		public int Radius { get; set; }
		public void Visit(IDrawingEffectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class SoftEdgeEffect : IDrawingEffect {
		public int Radius { get; set; }
		public void Visit(IDrawingEffectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class ReflectionEffect : IDrawingEffect {
		public float StartOpacity { get; set; } = 0.5f;
		public void Visit(IDrawingEffectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class DrawingEffectCollection {
		readonly List<IDrawingEffect> innerList = new List<IDrawingEffect>();
		public List<IDrawingEffect> InnerList { get { return innerList; } }
	}
	public class ContainerEffect {
		readonly DrawingEffectCollection effects = new DrawingEffectCollection();
		public DrawingEffectCollection Effects { get { return effects; } }
	}
	public class EffectStyle {
		readonly ContainerEffect containerEffect = new ContainerEffect();
		public ContainerEffect ContainerEffect { get { return containerEffect; } }
	}
	public class ShapeProperties {
		public ShapeProperties(DocumentModel documentModel) {
			DocumentModel = documentModel;
			Transform2D = new Transform2D(documentModel);
			EffectStyle = new EffectStyle();
		}
		public DocumentModel DocumentModel { get; private set; }
		public Transform2D Transform2D { get; private set; }
		public EffectStyle EffectStyle { get; private set; }
		public IDrawingFill Fill { get; set; }
		public Outline Outline { get; set; }
		public ShapePreset ShapeType { get; set; }
	}
	/// <summary>
	/// The colours a shape takes where its own properties set none; a style built for a document
	/// carries none until they are set.
	/// </summary>
	public class ShapeStyle {
		public ShapeStyle(DocumentModel documentModel) {
		}
		public Color FillColor { get; set; }
		public Color LineColor { get; set; }
	}
	public class AdjustableRect {
		public AdjustableRect(int left, int top, int right, int bottom) {
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
	}
	public class ModelShapePath {
		readonly List<PointF> points = new List<PointF>();
		public List<PointF> Points { get { return points; } }
		public bool IsClosed { get; set; }
	}
	/// <summary>
	/// A shape's outline paths, in model units, for the size it was calculated for.
	/// </summary>
	public class ModelShapeCustomGeometry {
		readonly List<ModelShapePath> paths = new List<ModelShapePath>();
		public ModelShapeCustomGeometry(Size size) {
			Size = size;
			ShapeTextRectangle = new AdjustableRect(0, 0, size.Width, size.Height);
		}
		public Size Size { get; private set; }
		public List<ModelShapePath> Paths { get { return paths; } }
		public AdjustableRect ShapeTextRectangle { get; private set; }
	}
	public interface IDrawingObjectVisitor {
		void Visit(ModelPicture picture);
		void Visit(ModelShape shape);
		void Visit(ModelConnector connectionShape);
		void Visit(ModelGroup groupShape);
		void Visit(ModelCanvas canvas);
		void Visit(ModelGraphicFrame frame);
		void Visit(ModelLockedCanvas lockedCanvas);
	}
	public interface IDrawingObject {
		Transform2D Transform2D { get; }
		void Accept(IDrawingObjectVisitor visitor);
	}
	public class DrawingObjectPropertiesAccessor {
		readonly IDrawingObject drawingObject;
		public DrawingObjectPropertiesAccessor(IDrawingObject drawingObject) {
			this.drawingObject = drawingObject;
		}
		public Transform2D Transform2D { get { return drawingObject.Transform2D; } }
	}
	public static class DrawingSizeExtensions {
		public static Size ToDrawingSize(this System.Windows.Size size) {
			return new Size((int)Math.Round(size.Width), (int)Math.Round(size.Height));
		}
		public static Rectangle ToRectangle(this System.Windows.Rect rect) {
			return new Rectangle((int)Math.Round(rect.X), (int)Math.Round(rect.Y), (int)Math.Round(rect.Width), (int)Math.Round(rect.Height));
		}
		public static System.Windows.Rect ToRect(this Rectangle rectangle) {
			return new System.Windows.Rect(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
		}
	}
}
namespace DevExpress.Office.Extensions {
	public static class ShapePropertiesExtensions {
		public static bool IsConnectionShape(this DevExpress.Office.Drawing.ShapeProperties properties) {
			return properties.ShapeType == DevExpress.Office.Drawing.ShapePreset.StraightConnector1;
		}
	}
}
namespace DevExpress.Office.DrawingML {
	public enum DrawingTextAutoFitType { None, Normal, Shape }
	public class DrawingTextAutoFit {
		public DrawingTextAutoFitType Type { get; set; }
	}
	public class DrawingTextBodyProperties {
		readonly DrawingTextAutoFit autoFit = new DrawingTextAutoFit();
		public DrawingTextAutoFit AutoFit { get { return autoFit; } }
	}
}
namespace DevExpress.XtraRichEdit.Model {
	using DevExpress.Office.Drawing;
	public abstract class ModelShapeBase : IDrawingObject {
		protected ModelShapeBase(PieceTable pieceTable) {
			PieceTable = pieceTable;
			ShapeProperties = new ShapeProperties(pieceTable.DocumentModel);
			ShapeStyle = new ShapeStyle(pieceTable.DocumentModel);
			BodyProperties = new DrawingTextBodyProperties();
		}
		public PieceTable PieceTable { get; private set; }
		public ShapeProperties ShapeProperties { get; private set; }
		public ShapeStyle ShapeStyle { get; private set; }
		public DrawingTextBodyProperties BodyProperties { get; private set; }
		public Transform2D Transform2D { get { return ShapeProperties.Transform2D; } }
		/// <summary>
		/// Set while the shape is drawn as a shade, for example while it is dragged.
		/// </summary>
		public bool IsShade { get; set; }
		/// <summary>
		/// The shape's own paths when it has them; otherwise its preset's, for the given size.
		/// </summary>
		public ModelShapeCustomGeometry CustomGeometry { get; set; }
		public ModelShapeCustomGeometry GetCalculatedGeometry(Size size) {
			ModelShapeCustomGeometry result = new ModelShapeCustomGeometry(size);
			if (CustomGeometry != null && CustomGeometry.Size.Width > 0 && CustomGeometry.Size.Height > 0) {
				float scaleX = (float)size.Width / CustomGeometry.Size.Width;
				float scaleY = (float)size.Height / CustomGeometry.Size.Height;
				foreach (ModelShapePath path in CustomGeometry.Paths) {
					ModelShapePath scaled = new ModelShapePath() { IsClosed = path.IsClosed };
					foreach (PointF point in path.Points)
						scaled.Points.Add(new PointF(point.X * scaleX, point.Y * scaleY));
					result.Paths.Add(scaled);
				}
				return result;
			}
			ModelShapePath preset = new ModelShapePath();
			switch (ShapeProperties.ShapeType) {
				case ShapePreset.Line:
				case ShapePreset.StraightConnector1:
					preset.Points.Add(new PointF(0, 0));
					preset.Points.Add(new PointF(size.Width, size.Height));
					break;
				case ShapePreset.Ellipse:
					preset.IsClosed = true;
					// In this stub the ellipse is a 64-sided polygon, while DrawingML preset
					// geometry draws it with arcs.
					for (int i = 0; i < 64; i++) {
						double angle = i * Math.PI / 32;
						preset.Points.Add(new PointF((float)(size.Width / 2.0 * (1 + Math.Cos(angle))), (float)(size.Height / 2.0 * (1 + Math.Sin(angle)))));
					}
					break;
				default:
					preset.IsClosed = true;
					preset.Points.AddRange(new[] { new PointF(0, 0), new PointF(size.Width, 0), new PointF(size.Width, size.Height), new PointF(0, size.Height) });
					break;
			}
			result.Paths.Add(preset);
			return result;
		}
		public abstract void Accept(IDrawingObjectVisitor visitor);
	}
	public class TextBoxViewInfo {
		public System.Drawing.Image Image { get; set; }
		public Rectangle Bounds { get; set; }
	}
	public class ShapeTextBox {
		public TextBoxViewInfo ViewInfo { get; set; }
	}
	public class ModelShape : ModelShapeBase {
		public ModelShape(PieceTable pieceTable)
			: base(pieceTable) {
		}
		public ShapeTextBox TextBox { get; set; }
		/// <summary>
		/// Where spare height goes above the text: 0 at the top, 0.5 centred, 1 at the bottom.
		/// </summary>
		public float RelativeVerticalCoefficient { get; set; }
		public Rectangle CalculateTextBounds(Rectangle bounds) {
			return bounds;
		}
		public override void Accept(IDrawingObjectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class ModelConnector : ModelShapeBase {
		public ModelConnector(PieceTable pieceTable)
			: base(pieceTable) {
			ShapeProperties.ShapeType = ShapePreset.StraightConnector1;
		}
		public override void Accept(IDrawingObjectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class ModelPicture : ModelShapeBase {
		public ModelPicture(PieceTable pieceTable, OfficeImage image)
			: base(pieceTable) {
			BlipFill = new DrawingBlipFill(image);
		}
		public DrawingBlipFill BlipFill { get; private set; }
		public override void Accept(IDrawingObjectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class ModelGroup : IDrawingObject {
		readonly List<IDrawingObject> children = new List<IDrawingObject>();
		public ModelGroup(DocumentModel documentModel) {
			Transform2D = new Transform2D(documentModel);
		}
		public Transform2D Transform2D { get; private set; }
		public List<IDrawingObject> Children { get { return children; } }
		public void Accept(IDrawingObjectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class ModelCanvas : IDrawingObject {
		readonly List<IDrawingObject> children = new List<IDrawingObject>();
		public ModelCanvas(DocumentModel documentModel) {
			Transform2D = new Transform2D(documentModel);
		}
		public Transform2D Transform2D { get; private set; }
		public List<IDrawingObject> Children { get { return children; } }
		/// <summary>
		/// The canvas's background, drawn under its children; null for none.
		/// </summary>
		public ModelShape BackgroundShape { get; set; }
		public void Accept(IDrawingObjectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class ModelGraphicFrame : IDrawingObject {
		public ModelGraphicFrame(DocumentModel documentModel) {
			Transform2D = new Transform2D(documentModel);
		}
		public Transform2D Transform2D { get; private set; }
		public void Accept(IDrawingObjectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class ModelLockedCanvas : IDrawingObject {
		public ModelLockedCanvas(DocumentModel documentModel) {
			Transform2D = new Transform2D(documentModel);
		}
		public Transform2D Transform2D { get; private set; }
		public void Accept(IDrawingObjectVisitor visitor) {
			visitor.Visit(this);
		}
	}
	/// <summary>
	/// Model units are twips; layout units those of the document's layout unit converter.
	/// </summary>
	public class DocumentModelUnitToLayoutUnitConverter {
		readonly float layoutUnitsPerTwip;
		public DocumentModelUnitToLayoutUnitConverter(float layoutUnitsPerInch) {
			layoutUnitsPerTwip = layoutUnitsPerInch / 1440f;
		}
		public int ToLayoutUnits(int value) {
			return (int)Math.Round(value * layoutUnitsPerTwip);
		}
		public int ToModelUnits(int value) {
			return (int)Math.Round(value / layoutUnitsPerTwip);
		}
		public Size ToModelUnits(Size value) {
			return new Size(ToModelUnits(value.Width), ToModelUnits(value.Height));
		}
	}
}
namespace DevExpress.XtraRichEdit.Painters {
	public static class RichEditShapesPainter {
		public static bool ShouldDrawShade(ModelShapeBase shape) {
			return shape.IsShade;
		}
	}
}
namespace DevExpress.Xpf.Core.Native {
	public static class ImageHelper {
		/// <summary>
		/// A WPF image of a System.Drawing image, through its PNG encoding.
		/// </summary>
		public static System.Windows.Controls.Image CreatePlatformImage(System.Drawing.Image image) {
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			stream.Position = 0;
			System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();
			bitmap.BeginInit();
			bitmap.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
			bitmap.StreamSource = stream;
			bitmap.EndInit();
			return new System.Windows.Controls.Image() { Source = bitmap };
		}
	}
}
namespace DevExpress.Utils {
	public static class DXColor {
		public static readonly Color Transparent = Color.Transparent;
	}
}
