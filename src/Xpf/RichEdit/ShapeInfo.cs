using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// One drawable item of a group: its renderer, its own rotation and flips (Matrix, about its
	/// centre) and its bounds in the coordinates of the group that holds it. Transform carries it
	/// on from a nested group into the outer one.
	/// </summary>
	class ShapeInfo {
		public ShapeInfo(DrawingRendererBase renderer, Matrix matrix, Rect bounds) {
			Renderer = renderer;
			Matrix = matrix;
			Bounds = bounds;
			Transform = Matrix.Identity;
		}
		public DrawingRendererBase Renderer { get; private set; }
		public Matrix Matrix { get; private set; }
		public Rect Bounds { get; private set; }
		public Matrix Transform { get; set; }
		public ContainerDrawingObjectViewInfo Owner { get; private set; }
		public Rect TransformedBounds { get; private set; }
		/// <summary>
		/// Where the renderer's visual, drawn from the origin, goes in the holder's coordinates.
		/// </summary>
		public Matrix GetPlacement() {
			Matrix result = Matrix;
			result.Translate(Bounds.X, Bounds.Y);
			result.Append(Transform);
			return result;
		}
		public Rect GetTransformedGeometryBounds() {
			Rect result = new Rect(Bounds.Size);
			result.Transform(GetPlacement());
			return result;
		}
		public Rect GetBoundsWithOffset() {
			Rect result = Bounds;
			result.Transform(Transform);
			return result;
		}
		public void Update(ContainerDrawingObjectViewInfo owner, Rect transformedBounds) {
			Owner = owner;
			TransformedBounds = transformedBounds;
		}
	}
	/// <summary>
	/// A group or canvas being laid out: Bounds is its own area from the origin, ParentOffset where
	/// that lies in its parent, Matrix its rotation and flips about its centre.
	/// </summary>
	abstract class ContainerDrawingObjectViewInfo {
		readonly List<ShapeInfo> shapeInfos = new List<ShapeInfo>();
		readonly Transform2D transform2D;
		protected ContainerDrawingObjectViewInfo(Transform2D transform2D, Rect bounds, float containerRotationAngle) {
			this.transform2D = transform2D;
			Bounds = new Rect(bounds.Size);
			ParentOffset = bounds.TopLeft;
			TransformedBounds = Rect.Empty;
		}
		public Rect Bounds { get; private set; }
		public Point ParentOffset { get; private set; }
		public float RotationAngle { get { return transform2D.GetRotationAngleInDegrees(); } }
		public Matrix Matrix { get { return DrawingTransformHelper.GetTransformMatrix(Bounds, transform2D); } }
		public List<ShapeInfo> ShapeInfos { get { return shapeInfos; } }
		public Rect TransformedBounds { get; private set; }
		public abstract IEnumerable<IDrawingObject> DrawingObjects { get; }
		/// <summary>
		/// The container's own shape, drawn under its children; null when it has none.
		/// </summary>
		public abstract ModelShape CreateShape();
		/// <summary>
		/// A child's area in this container: its offset and size, given in the container's child
		/// coordinates, scaled onto Bounds.
		/// </summary>
		public Rect CalculateDrawingBounds(IDrawingObject drawing) {
			Transform2D child = drawing.Transform2D;
			double childWidth = transform2D.ChildCx > 0 ? transform2D.ChildCx : transform2D.Cx;
			double childHeight = transform2D.ChildCy > 0 ? transform2D.ChildCy : transform2D.Cy;
			double scaleX = childWidth > 0 ? Bounds.Width / childWidth : 0;
			double scaleY = childHeight > 0 ? Bounds.Height / childHeight : 0;
			return new Rect((child.OffsetX - transform2D.ChildOffsetX) * scaleX, (child.OffsetY - transform2D.ChildOffsetY) * scaleY, child.Cx * scaleX, child.Cy * scaleY);
		}
		public void UpdateTransformedBounds(Rect transformedGeometryBounds, Point topLeft) {
			Rect bounds = TransformedBounds;
			bounds.Union(transformedGeometryBounds);
			TransformedBounds = bounds;
		}
		/// <summary>
		/// Takes over a nested container's items, carried into this container's coordinates
		/// through the nested container's rotation, flips and offset.
		/// </summary>
		public void UpdateFrom(ContainerDrawingObjectViewInfo nested) {
			Matrix toParent = nested.Matrix;
			toParent.Translate(nested.ParentOffset.X, nested.ParentOffset.Y);
			foreach (ShapeInfo shapeInfo in nested.ShapeInfos) {
				Matrix transform = shapeInfo.Transform;
				transform.Append(toParent);
				shapeInfo.Transform = transform;
				shapeInfos.Add(shapeInfo);
			}
		}
	}
	class GroupShapeInfo : ContainerDrawingObjectViewInfo {
		readonly ModelGroup group;
		public GroupShapeInfo(ModelGroup group, Rect bounds, float containerRotationAngle)
			: base(group.Transform2D, bounds, containerRotationAngle) {
			this.group = group;
		}
		public override IEnumerable<IDrawingObject> DrawingObjects { get { return group.Children; } }
		public override ModelShape CreateShape() {
			return null;
		}
	}
	class CanvasShapeInfo : ContainerDrawingObjectViewInfo {
		readonly ModelCanvas canvas;
		public CanvasShapeInfo(ModelCanvas canvas, Rect bounds, float containerRotationAngle)
			: base(canvas.Transform2D, bounds, containerRotationAngle) {
			this.canvas = canvas;
		}
		public override IEnumerable<IDrawingObject> DrawingObjects { get { return canvas.Children; } }
		public override ModelShape CreateShape() {
			return canvas.BackgroundShape;
		}
	}
}
