/*
 * Turns layout font settings into WPF text objects. WpfFontInfo resolves a typeface and glyph
 * typeface once per font and derives its ascent in layout units. WpfFontInfoMeasurer lays text out
 * with FormattedText and returns its width and height in layout units. The measurer reuses a
 * WpfFontInfo's typeface when it is given one; for any other FontInfo it builds an equivalent from
 * the name, italic and bold settings. Both types convert through a DocumentLayoutUnitConverter,
 * from points or from 96-per-inch pixels.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Layout;

namespace DevExpress.Office.Drawing {
	/// <summary>
	/// A layout font backed by a WPF typeface and its glyph typeface.
	/// </summary>
	public class WpfFontInfo : FontInfo {
		readonly Typeface typeface;
		readonly GlyphTypeface glyphTypeface;
		readonly int ascentAndFree;
		public WpfFontInfo(DocumentLayoutUnitConverter unitConverter, string name, float sizeInPoints, bool bold, bool italic, bool underline, bool strikeout, int textRotation)
			: base(name, sizeInPoints, bold, italic, underline, strikeout, textRotation) {
			typeface = new Typeface(new FontFamily(name), italic ? FontStyles.Italic : FontStyles.Normal, bold ? FontWeights.Bold : FontWeights.Normal, FontStretches.Normal);
			// When the named family yields no glyph typeface, the system message font's glyph
			// typeface is used instead.
			if (!typeface.TryGetGlyphTypeface(out glyphTypeface))
				new Typeface(SystemFonts.MessageFontFamily.Source).TryGetGlyphTypeface(out glyphTypeface);
			// The ascent is the baseline's distance from the top of the line, in layout units.
			ascentAndFree = (int)System.Math.Round(unitConverter.PointsToLayoutUnits(sizeInPoints) * glyphTypeface.Baseline);
		}
		public Typeface Typeface { get { return typeface; } }
		public GlyphTypeface GlyphTypeface { get { return glyphTypeface; } }
		public override int AscentAndFree { get { return ascentAndFree; } }
	}
	/// <summary>
	/// Measures text in layout units with WPF's formatted text.
	/// </summary>
	public class WpfFontInfoMeasurer : FontInfoMeasurer {
		const float Dpi = 96f;
		readonly DocumentLayoutUnitConverter unitConverter;
		public WpfFontInfoMeasurer(DocumentLayoutUnitConverter unitConverter) {
			this.unitConverter = unitConverter;
		}
		public override System.Drawing.Size MeasureString(string text, FontInfo fontInfo) {
			WpfFontInfo wpfFontInfo = fontInfo as WpfFontInfo;
			Typeface typeface = wpfFontInfo != null ? wpfFontInfo.Typeface : new Typeface(new FontFamily(fontInfo.Name), fontInfo.Italic ? FontStyles.Italic : FontStyles.Normal, fontInfo.Bold ? FontWeights.Bold : FontWeights.Normal, FontStretches.Normal);
			// Converts points to WPF's 96-per-inch units: a 12 pt font gives 12 × 96 / 72 = 16.
			double emSize = fontInfo.SizeInPoints * Dpi / 72.0;
			FormattedText formattedText = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, emSize, Brushes.Black, 1.0);
			// The width includes trailing spaces, so "a " measures wider than "a". Both sizes go
			// through the same 96-per-inch conversion used for the em size.
			return new System.Drawing.Size(unitConverter.PixelsToLayoutUnits((float)formattedText.WidthIncludingTrailingWhitespace, Dpi), unitConverter.PixelsToLayoutUnits((float)formattedText.Height, Dpi));
		}
	}
}
