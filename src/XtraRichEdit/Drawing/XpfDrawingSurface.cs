/*
 * Reuses the UI elements already in a UIElementCollection across repaints. Position is a cursor
 * reset to zero by BeginPaint; CreateObject and AppendExistingImage either take the element at the
 * cursor or insert a new one there, and EndPaint removes whatever lies past the cursor. Elements
 * inserted between BeginCustomPaint and EndCustomPaint have their indices recorded; RemoveAt
 * leaves them in place, and the next BeginPaint removes them. For example, if the last paint left
 * 5 elements and this one creates 3, EndPaint removes indices 4 and 3.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Office.Layout;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Drawing;
using DevExpress.XtraRichEdit.Layout.Export;
namespace DevExpress.XtraRichEdit.Drawing {
	public class XpfDrawingSurface : IDrawingSurface {
		readonly UIElementCollection collection;
		readonly CustomMarkVisualInfoCollection customMarkVisualInfoCollection;
		/// <summary>
		/// Greater than zero while custom painting is active; nested Begin/End calls stack.
		/// </summary>
		int customPaintingCount;
		List<int> customPaintedObjectsIndices;
		public XpfDrawingSurface(UIElementCollection collection, List<int> customPaintedObjectsIndices) {
			Guard.ArgumentNotNull(collection, "collection");
			this.collection = collection;
			this.customMarkVisualInfoCollection = new CustomMarkVisualInfoCollection();
			this.customPaintedObjectsIndices = customPaintedObjectsIndices != null ? customPaintedObjectsIndices : new List<int>();
			this.Position = 0;
		}
		public XpfDrawingSurface(UIElementCollection collection) : this (collection, null) {
		}
		public UIElementCollection Collection { get { return collection; } }
		public CustomMarkVisualInfoCollection CustomMarkVisualInfoCollection { get { return customMarkVisualInfoCollection; } }
		protected internal virtual int CollectionSize { get { return collection.Count; } }
		internal List<int> CustomPaintedObjectsIndices { get { return customPaintedObjectsIndices; } }
		public int Position { get; set; }
		public void BeginCustomPaint() {
			this.customPaintingCount++;
		}
		public void EndCustomPaint() {
			this.customPaintingCount--;
		}
		public virtual void BeginPaint(DocumentLayoutUnitConverter unitConverter, float dpi) {
			this.Position = 0;
			this.CustomMarkVisualInfoCollection.Clear();
			ClearCustomObjects();
		}
		/// <summary>
		/// Indices are removed from the last recorded to the first; when they were recorded in
		/// ascending order, earlier indices stay valid while later ones are removed.
		/// </summary>
		void ClearCustomObjects() {
			if (CollectionSize <= 0)
				return;
			for (int i = CustomPaintedObjectsIndices.Count - 1; i >= 0; i--) {
				this.Collection.RemoveAt(CustomPaintedObjectsIndices[i]);
			}
			CustomPaintedObjectsIndices.Clear();
		}
		public virtual void EndPaint() {
			// Walks backwards from the end so the indices still to be visited do not shift as
			// elements are removed.
			for (int i = CollectionSize - 1; i >= Position; i--) {
				RemoveAt(i);
			}
		}
		protected internal virtual void InsertAt(int index, UIElement element) {
			collection.Insert(index, element);
			if (customPaintingCount > 0) {
				this.CustomPaintedObjectsIndices.Add(index);
			}
		}
		protected internal virtual void RemoveAt(int index) {
			// Elements recorded as custom-painted are left in place here; only BeginPaint removes
			// them.
			if (!this.customPaintedObjectsIndices.Contains(index))
				collection.RemoveAt(index);
		}
		public T CreateObject<T>() where T : UIElement, new() {
			// While custom painting, no element is reused, so every custom object is a fresh
			// insert whose index gets recorded.
			UIElement existingElement = (Position < CollectionSize) && (customPaintingCount <= 0) ? Collection[Position] : null;
			T element = existingElement as T;
			if (element != null) {
				Position++;
				return element;
			}
			// An element of another type at the cursor is dropped and replaced, so the cursor
			// keeps pointing at the slot for this call.
			if (existingElement != null)
				RemoveAt(Position);
			element = new T();
			InsertAt(Position, element);
			Position++;
			return element;
		}
		public Image AppendExistingImage(Image image) {
			UIElement existingElement = (Position < CollectionSize) ? Collection[Position] : null;
			// Compared by reference: the image is reused only if it already sits at the cursor;
			// otherwise it is inserted there, in front of whatever was at that slot.
			if (existingElement == image) {
				Position++;
			}
			else {
				InsertAt(Position, image);
				Position++;
			}
			return image;
		}
	}
}
