/*
 * Walks a group or canvas tree as a drawing-object visitor and produces two flat lists in
 * depth-first order: one of ShapeInfo and one of container infos. CalculateCore pushes each
 * container onto parentGroups, so each visited child computes its bounds through the current
 * parent and is attached to it. totalRotationAngle adds up the angles of the containers being
 * walked, and each renderer receives that sum. Once a container's children are done, its
 * transformed bounds are derived from its child infos, and a nested group is then merged into its
 * parent. Consumers read the results in order through GetNextGroupInfo and GetNextInfo.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Xpf.RichEdit {
	class GroupShapeInfoProvider : IDrawingObjectVisitor {
		readonly Stack<ContainerDrawingObjectViewInfo> parentGroups;
		readonly List<ContainerDrawingObjectViewInfo> groupShapeInfos;
		readonly List<ShapeInfo> shapeInfos;
		/// <summary>
		/// The two cursors move independently and are never reset. Reading past the end makes the
		/// List indexer throw ArgumentOutOfRangeException.
		/// </summary>
		int groupShapeIndex;
		int shapeIndex;
		/// <summary>
		/// Each CalculateCore adds its container's RotationAngle on entry and subtracts it again in
		/// finally.
		/// </summary>
		float totalRotationAngle;
		public GroupShapeInfoProvider() {
			this.parentGroups = new Stack<ContainerDrawingObjectViewInfo>();
			this.groupShapeInfos = new List<ContainerDrawingObjectViewInfo>();
			this.shapeInfos = new List<ShapeInfo>();
		}
		public void Calculate(ModelGroup groupShape, Rect bounds) {
			GroupShapeInfo groupShapeInfo = new GroupShapeInfo(groupShape, bounds, 0.0f);
			CalculateGroupShapeInfo(groupShapeInfo);
		}
		public void Calculate(ModelCanvas canvas, Rect bounds) {
			CanvasShapeInfo canvasShapeInfo = new CanvasShapeInfo(canvas, bounds, 0.0f);
			CalculateGroupShapeInfo(canvasShapeInfo);
		}
		void CalculateGroupShapeInfo(ContainerDrawingObjectViewInfo groupShapeInfo) {
			CalculateCore(groupShapeInfo);
			// Empties only the root's own list; the flat shapeInfos list still holds every entry.
			groupShapeInfo.ShapeInfos.Clear();
		}
		public ContainerDrawingObjectViewInfo GetNextGroupInfo() {
			ContainerDrawingObjectViewInfo result = this.groupShapeInfos[groupShapeIndex];
			groupShapeIndex++;
			return result;
		}
		public ShapeInfo GetNextInfo() {
			ShapeInfo result = this.shapeInfos[shapeIndex];
			shapeIndex++;
			return result;
		}
		ContainerDrawingObjectViewInfo CurrentParentGroup { get { return this.parentGroups.Peek(); } }
		void CalculateCore(ContainerDrawingObjectViewInfo groupShapeInfo) {
			float groupRotationAngle = groupShapeInfo.RotationAngle;
			// The container is added before its children, so groupShapeInfos is in pre-order: the
			// root first, then nested groups in the order they are visited.
			this.groupShapeInfos.Add(groupShapeInfo);
			try {
				totalRotationAngle += groupRotationAngle;
				this.parentGroups.Push(groupShapeInfo);
				CreateContainerShape(groupShapeInfo);
				foreach (IDrawingObject drawingObject in groupShapeInfo.DrawingObjects)
					drawingObject.Accept(this);
				CalculateTransformedBounds(groupShapeInfo);
			} finally {
				this.parentGroups.Pop();
				totalRotationAngle -= groupRotationAngle;
			}
		}
		void CreateContainerShape(ContainerDrawingObjectViewInfo groupShapeInfo) {
			// A null result means the container has no shape of its own. Otherwise its shape info
			// is added before any child's.
			ModelShape containerShape = groupShapeInfo.CreateShape();
			if (containerShape == null)
				return;
			// totalRotationAngle already includes this container's angle, because it was added
			// before the call.
			ShapeRenderer shapeRenderer = new ShapeRenderer(containerShape, groupShapeInfo.Bounds.Size, totalRotationAngle);
			Matrix matrix = DrawingTransformHelper.GetTransformMatrix(groupShapeInfo.Bounds, GetTransform2D(containerShape));
			ShapeInfo shapeInfo = new ShapeInfo(shapeRenderer, matrix, groupShapeInfo.Bounds);
			shapeInfos.Add(shapeInfo);
			// Push has already run, so CurrentParentGroup is the container itself, and the shape
			// attaches to its own container.
			CurrentParentGroup.ShapeInfos.Add(shapeInfo);
		}
		void CalculateTransformedBounds(ContainerDrawingObjectViewInfo groupShapeInfo) {
			List<ShapeInfo> shapeInfos = groupShapeInfo.ShapeInfos;
			int count = shapeInfos.Count;
			for(int i = 0; i < count; i++) {
				ShapeInfo shapeInfo = shapeInfos[i];
				Rect transformedGeometryBounds = shapeInfo.GetTransformedGeometryBounds();
				Rect transformedBounds = shapeInfo.GetBoundsWithOffset();
				// The transformed geometry bounds and the top-left of each child's offset bounds
				// are fed into the container's bounds, and then the child is updated from the
				// container.
				groupShapeInfo.UpdateTransformedBounds(transformedGeometryBounds, transformedBounds.TopLeft);
				shapeInfo.Update(groupShapeInfo, transformedBounds);
			}
		}
		public void Visit(ModelPicture picture) {
			Rect drawingBounds = CalculateDrawingBounds(picture);
			PictureRenderer renderer = new PictureRenderer(picture, drawingBounds.Size, totalRotationAngle);
			AddShapeInfoCore(picture, renderer, drawingBounds);
		}
		public void Visit(ModelShape shape) {
			AddShapeInfo(shape);
		}
		public void Visit(ModelConnector connectionShape) {
			AddShapeInfo(connectionShape);
		}
		public void Visit(ModelGroup groupShape) {
			Rect drawingBounds = CalculateDrawingBounds(groupShape);
			GroupShapeInfo groupShapeInfo = new GroupShapeInfo(groupShape, drawingBounds, totalRotationAngle);
			CalculateCore(groupShapeInfo);
			// The nested group is merged into the enclosing container after its own pass, and then
			// its own list is emptied.
			CurrentParentGroup.UpdateFrom(groupShapeInfo);
			groupShapeInfo.ShapeInfos.Clear();
		}
		void AddShapeInfo(ModelShapeBase shape) {
			Rect drawingBounds = CalculateDrawingBounds(shape);
			// The true flag marks the renderer as inside a drawing-object container, which allows
			// ShapeRenderer to draw text.
			ShapeRenderer renderer = new ShapeRenderer(shape, drawingBounds.Size, totalRotationAngle, true);
			AddShapeInfoCore(shape, renderer, drawingBounds);
		}
		void AddShapeInfoCore(IDrawingObject drawing, DrawingRendererBase renderer, Rect bounds) {
			Matrix matrix = DrawingTransformHelper.GetTransformMatrix(bounds, GetTransform2D(drawing));
			ShapeInfo shapeInfo = new ShapeInfo(renderer, matrix, bounds);
			shapeInfos.Add(shapeInfo);
			CurrentParentGroup.ShapeInfos.Add(shapeInfo);
		}
		Rect CalculateDrawingBounds(IDrawingObject drawing) {
			return CurrentParentGroup.CalculateDrawingBounds(drawing);
		}
		Transform2D GetTransform2D(IDrawingObject drawingObject) {
			DrawingObjectPropertiesAccessor propertiesAccessor = new DrawingObjectPropertiesAccessor(drawingObject);
			return propertiesAccessor.Transform2D;
		}
		/// <summary>
		/// Canvases, graphic frames and locked canvases met inside a container add no info.
		/// </summary>
		public void Visit(ModelCanvas canvas) {
		}
		public void Visit(ModelGraphicFrame frame) {
		}
		public void Visit(ModelLockedCanvas lockedCanvas) {
		}
	}
}
