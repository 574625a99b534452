/*
 * Gathers consecutive pieces of drawn text that can be rendered as a single glyph run. The first
 * piece is added by the constructor, so items always has at least one entry and TryMerge can
 * compare with items[0]. A piece joins only if it matches in font, baseline y, ARGB colour,
 * transform, measuring options and Dx/Dy kind; its x may differ, and each item keeps its own x.
 * GlyphCount is the sum of the glyph counts of all items and sizes the arrays GlyphBuilder fills.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Layout.Export;
namespace DevExpress.XtraRichEdit.Drawing {
	public class MergedGlyphRun {
		readonly WpfFontInfo fontInfo;
		readonly int y;
		readonly Color foreColor;
		readonly int left;
		readonly System.Drawing.Drawing2D.Matrix additionalTransform;
		readonly AdvancedCharacterMeasuringOptions options;
		List<MergedGlyphRunItem> items = new List<MergedGlyphRunItem>();
		public MergedGlyphRun(WpfFontInfo fontInfo, int left, int y, Color foreColor, GdiTextViewInfo textViewInfo, System.Drawing.Drawing2D.Matrix additionalTransform, AdvancedCharacterMeasuringOptions options) {
			this.fontInfo = fontInfo;
			this.y = y;
			this.foreColor = foreColor;
			this.left = left;
			this.additionalTransform = additionalTransform;
			this.options = options;
			AppendText(left, textViewInfo);
		}
		public WpfFontInfo FontInfo { get { return this.fontInfo; } }
		public int Left { get { return left; } }
		public int Y { get { return this.y; } }
		public Color ForeColor { get { return this.foreColor; } }
		public IEnumerable<MergedGlyphRunItem> Items { get { return this.items; } }
		public System.Drawing.Drawing2D.Matrix AdditionalTransform { get { return this.additionalTransform; } }
		public int GlyphCount { get; set; }
		public bool TryMerge(WpfFontInfo fontInfo, int x, int y, Color foreColor, GdiTextViewInfo textViewInfo, System.Drawing.Drawing2D.Matrix additionalTransform, AdvancedCharacterMeasuringOptions options) {
			// Runs cannot mix Dx/Dy and plain width buffers, because GlyphBuilder reads every item
			// with the layout chosen for it.
			if (((textViewInfo is GdiTextViewInfoDxDy) == (this.items[0].TextViewInfo is GdiTextViewInfoDxDy)) &&
				(this.fontInfo == fontInfo) && this.y == y) {
				// Colours are compared by ARGB value, so a named colour matches an equal unnamed
				// one; transforms are compared with ==, so two null transforms match.
				if ((this.foreColor.ToArgb() == foreColor.ToArgb()) && (additionalTransform == this.additionalTransform) && this.options.Equals(options)) {
					AppendText(x, textViewInfo);
					return true;
				}
			}
			return false;
		}
		void AppendText(int x, GdiTextViewInfo textViewInfo) {
			this.items.Add(new MergedGlyphRunItem(x, textViewInfo));
			// Keeps GlyphCount equal to the sum over all items.
			this.GlyphCount += textViewInfo.GlyphCount;
		}
		/// <summary>
		/// One piece of text in a merged run: its x position and the measured glyph data it came
		/// from.
		/// </summary>
		public class MergedGlyphRunItem {
			readonly int x;
			readonly GdiTextViewInfo textViewInfo;
			public MergedGlyphRunItem(int x, GdiTextViewInfo textViewInfo) {
				this.x = x;
				this.textViewInfo = textViewInfo;
			}
			public int X { get { return x; } }
			public GdiTextViewInfo TextViewInfo { get { return textViewInfo; } }
		}
	}
}
