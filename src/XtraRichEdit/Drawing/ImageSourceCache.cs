/*
 * Caches WPF image sources for each native Image, so drawing code can reuse a converted source
 * instead of building it again. RegisterImage finds the holder for the image, creating one on
 * first registration, and then stores the source in it. TryGetValue reads a source back by image
 * and target size. The SizeDependent flag of the first ImageSourceInfo registered for an image
 * decides whether that image keeps one source for all sizes or one per size, and that choice holds
 * until Clear empties the whole cache.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media;
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.Drawing {
	#region ImageSourceCache
	public class ImageSourceCache {
		Dictionary<Image, CacheValueBase> innerDictionary;
		public ImageSourceCache() {
			this.innerDictionary = new Dictionary<Image, CacheValueBase>();
		}
		#region Public methods
		public void RegisterImage(ImageSourceInfo sourceInfo) {
			CacheValueBase imageCache;
			Image key = sourceInfo.Image;
			// A holder is created only the first time an image is seen; later registrations reuse
			// it whatever their SizeDependent flag is.
			if (!innerDictionary.TryGetValue(key, out imageCache)) {
				imageCache = CacheValueBase.Create(sourceInfo);
				innerDictionary.Add(key, imageCache);
			}
			imageCache.RegisterSource(sourceInfo);
		}
		#endregion
		#region Internal methods
		internal bool TryGetValue(Image nativeImage, Size targetSize, out ImageSource source) {
			CacheValueBase imageCache;
			if (innerDictionary.TryGetValue(nativeImage, out imageCache)) {
				// A size-independent holder ignores the size, while a size-dependent one needs an
				// exact match, so a source registered at 100x50 is not found for a request of
				// 100x51.
				return imageCache.TryGetImageBySize(targetSize, out source);
			}
			source = null;
			return false;
		}
		internal void Clear() {
			innerDictionary.Clear();
		}
		#endregion
		#region Nested classes
		public abstract class CacheValueBase {
			public abstract void RegisterSource(ImageSourceInfo sourceInfo);
			public abstract bool TryGetImageBySize(Size size, out ImageSource source);
			public static CacheValueBase Create(ImageSourceInfo sourceInfo) {
				if (sourceInfo.SizeDependent)
					return new CacheValueSizeDependent();
				else
					return new CacheValueSizeIndependent();
			}
		}
		public class CacheValueSizeIndependent : CacheValueBase {
			ImageSource source;
			public CacheValueSizeIndependent() {
			}
			public override void RegisterSource(ImageSourceInfo sourceInfo) {
				// Once a source is stored, a size-dependent registration is rejected; otherwise
				// the newest source replaces the stored one.
				if (source != null && sourceInfo.SizeDependent)
					Exceptions.ThrowInternalException();
				source = sourceInfo.Source;
			}
			public override bool TryGetImageBySize(Size size, out ImageSource source) {
				source = this.source;
				return source != null;
			}
		}
		public class CacheValueSizeDependent : CacheValueBase {
			Dictionary<Size, ImageSource> innerDictionary;
			public CacheValueSizeDependent() {
				this.innerDictionary = new Dictionary<Size, ImageSource>();
			}
			public override void RegisterSource(ImageSourceInfo sourceInfo) {
				if (!sourceInfo.SizeDependent)
					Exceptions.ThrowInternalException();
				// Registering the same size again overwrites the earlier source instead of
				// throwing.
				innerDictionary[sourceInfo.Size] = sourceInfo.Source;
			}
			public override bool TryGetImageBySize(Size size, out ImageSource source) {
				return innerDictionary.TryGetValue(size, out source);
			}
		}
		#endregion
	}
	#endregion
	#region ImageSourceInfo
	public class ImageSourceInfo {
		readonly bool sizeDependent;
		readonly ImageSource source;
		readonly Size size;
		readonly Image image;
		public ImageSourceInfo(Image image, ImageSource source)
			: this(image, source, Size.Empty, false) {
		}
		public ImageSourceInfo(Image image, ImageSource source, Size size, bool sizeDependent) {
			this.source = source;
			this.size = size;
			this.sizeDependent = sizeDependent;
			this.image = image;
		}
		public bool SizeDependent { get { return sizeDependent; } }
		public ImageSource Source { get { return source; } }
		public Size Size { get { return size; } }
		public Image Image { get { return image; } }
	}
	#endregion
}
