/*
 * Builds the layout's font entries as WpfFontInfo objects, all sharing the converter given to the
 * cache.
 */
using DevExpress.Office.Layout;

namespace DevExpress.Office.Drawing {
	/// <summary>
	/// Makes the layout's fonts as WPF fonts.
	/// </summary>
	public class WpfFontCache : FontCache {
		readonly DocumentLayoutUnitConverter unitConverter;
		public WpfFontCache(DocumentLayoutUnitConverter unitConverter, bool allowCjkCorrection, bool useSystemFontQuality) {
			this.unitConverter = unitConverter;
		}
		public override FontInfo CreateFontInfoCore(string name, int doubleFontSize, bool bold, bool italic, bool strikeout, bool underline, int textRotation, FontInfo baseFontInfo) {
			// Sizes arrive doubled, so 21 becomes 10.5 points. Underline and strikeout are passed
			// in the order the WpfFontInfo constructor expects, which differs from this method's
			// parameter order.
			return new WpfFontInfo(unitConverter, name, doubleFontSize / 2f, bold, italic, underline, strikeout, textRotation);
		}
	}
}
