/*
 * Two variants of the reusing surface. The glyph-based one brackets its GlyphBuilder with the
 * surface's own BeginPaint and EndPaint, so glyph runs can only be built during a paint. The
 * cached one keeps a list parallel to the element slots, with one object per slot, and takes its
 * size from that list instead of from the UI collection.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Layout.Export;
namespace DevExpress.XtraRichEdit.Drawing {
	public class XpfGlyphBasedDrawingSurface : XpfDrawingSurface {
		public readonly GlyphBuilder glyphBuilder;
		public XpfGlyphBasedDrawingSurface(UIElementCollection collection, List<int> customPaintedObjectsIndices)
			: base(collection, customPaintedObjectsIndices) {
			this.glyphBuilder = new GlyphBuilder();
		}
		public override void BeginPaint(DocumentLayoutUnitConverter unitConverter, float dpi) {
			base.BeginPaint(unitConverter, dpi);
			this.glyphBuilder.BeginPaint(unitConverter, dpi);
		}
		public GlyphRun GetGlyphRun(MergedGlyphRun mergedGlyphRun) {
			return this.glyphBuilder.GetGlyphRun(mergedGlyphRun);
		}
		public override void EndPaint() {
			base.EndPaint();
			this.glyphBuilder.EndPaint();
		}
	}
	/// <summary>
	/// The cache list is the source of CollectionSize and is kept in step with every insert and
	/// removal.
	/// </summary>
	public class XpfCachedDrawingSurface : XpfDrawingSurface {
		int collectionSize;
		readonly List<object> cache;
		public XpfCachedDrawingSurface(UIElementCollection collection)
			: base(collection) {
			this.cache = new List<object>();
		}
		public IList<object> Cache { get { return this.cache; } }
		protected internal override int CollectionSize { get { return collectionSize; } }
		public override void BeginPaint(DocumentLayoutUnitConverter unitConverter, float dpi) {
			base.BeginPaint(unitConverter, dpi);
			// From here on the cache count is the size that CreateObject and EndPaint work with.
			collectionSize = cache.Count;
		}
		protected internal override void InsertAt(int index, UIElement element) {
			base.InsertAt(index, element);
			// A new slot starts with no cached data; callers fill it through
			// SetLastCreatedObjectCache.
			cache.Insert(index, null);
			collectionSize++;
		}
		protected internal override void RemoveAt(int index) {
			base.RemoveAt(index);
			cache.RemoveAt(index);
			collectionSize--;
		}
		/// <summary>
		/// Reads the slot of the element most recently returned by CreateObject, which is at
		/// Position - 1; Position must be at least 1.
		/// </summary>
		public object GetLastCreatedObjectCache() {
			return cache[Position - 1];
		}
		public void SetLastCreatedObjectCache(object cacheItem) {
			cache[Position - 1] = cacheItem;
		}
	}
}
