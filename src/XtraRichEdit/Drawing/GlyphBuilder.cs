/*
 * Converts a MergedGlyphRun into a WPF GlyphRun: glyph indices and per-glyph advances are copied
 * out of the native buffers of each GdiTextViewInfo and joined into one set of arrays. Between two
 * items the gap is folded into the advance of the previous item's last glyph, so one run
 * reproduces every item's start position. Calls are only valid between BeginPaint and EndPaint,
 * which set the unit converter and dpi used for every conversion; GetGlyphRun throws outside that
 * bracket.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Layout.Export;
namespace DevExpress.XtraRichEdit.Drawing {
	public class GlyphBuilder {
		DocumentLayoutUnitConverter unitConverter;
		float dpi;
		/// <summary>
		/// Nesting depth of BeginPaint/EndPaint; each BeginPaint overwrites the converter and dpi
		/// even when nested.
		/// </summary>
		int beginPaintCount;
		public GlyphBuilder() {
		}
		bool PaintStarted { get { return beginPaintCount > 0; } }
		[System.Security.SecuritySafeCritical]
		public GlyphRun GetGlyphRun(MergedGlyphRun mergedGlyphRun) {
			if (!PaintStarted) Exceptions.ThrowInternalException();
			WpfFontInfo fontInfo = mergedGlyphRun.FontInfo;
			// Font size in pixels: for example 12 pt at 96 dpi gives 12 / 72 * 96 = 16.
			double emSize = (float)fontInfo.SizeInPoints / 72.0d * dpi;
			ushort[] glyphs = GetGlyphIndices(mergedGlyphRun);
			double[] advanceWidths = new double[mergedGlyphRun.GlyphCount];
			Point[] glyphOffsets = new Point[mergedGlyphRun.GlyphCount];
			int index = 0;
			// Running position of the last glyph's start in the current item; it is used to
			// measure how far the next item begins from it.
			double lastXTrace = mergedGlyphRun.Left;
			foreach (MergedGlyphRun.MergedGlyphRunItem item in mergedGlyphRun.Items) {
				GdiTextViewInfo textViewInfo = item.TextViewInfo;
				GdiTextViewInfoDxDy dxDyTextViewInfo = textViewInfo as GdiTextViewInfoDxDy;
				int count = textViewInfo.GlyphCount;
				int widthArraySize = count;
				int dx = 0;
				int dy = 0;
				if (dxDyTextViewInfo != null) {
					// Dx/Dy buffers hold a pair per glyph, horizontal advance then vertical delta,
					// so twice as many ints are read.
					widthArraySize *= 2;
					dx = dxDyTextViewInfo.Dx;
					dy = dxDyTextViewInfo.Dy;
				}
				int[] widths = new int[widthArraySize];
				// From the second item on, the previous item's last glyph gets as its advance the
				// distance from its start to this item's X, minus this item's dx.
				if (index > 0) {
					double currentX = item.X - dx;
					double delta = currentX - lastXTrace;
					advanceWidths[index - 1] = delta;
					glyphOffsets[index - 1] = new Point(0, -dy);
					lastXTrace = currentX;
				}
				System.Runtime.InteropServices.Marshal.Copy(textViewInfo.CharacterWidths, widths, 0, widthArraySize);
				if (dxDyTextViewInfo != null) {
					double y = 0;
					for (int i = 0; i < widths.Length / 2; i++) {
						double width = unitConverter.LayoutUnitsToPixelsF(widths[i * 2], dpi);
						y += unitConverter.LayoutUnitsToPixelsF (widths[i * 2 + 1], dpi);
						advanceWidths[i + index] = width;
						glyphOffsets[i + index] = new Point(0, y - dy);
						// The last glyph's width is not added, so lastXTrace stays at that glyph's
						// start for the gap computation of the next item; the run's final glyph
						// keeps its measured width.
						if (i < widths.Length / 2 - 1)
							lastXTrace += width;
					}
				}
				else {
					for (int i = 0; i < widths.Length; i++) {
						double width = unitConverter.LayoutUnitsToPixelsF(widths[i], dpi);
						advanceWidths[i + index] = width;
						if (i < widths.Length - 1)
							lastXTrace += width;
					}
				}
				index += count;
			}
			float asc = unitConverter.LayoutUnitsToPixelsF(fontInfo.AscentAndFree, dpi);
			// Origin is placed at the ascent so the glyphs hang below the block's top;
			// GlyphTextBlock translates it to the run's position.
			Point baselineOrigin = new Point(0, asc);
			return new GlyphRun(fontInfo.GlyphTypeface, 0, false, emSize, glyphs, baselineOrigin, advanceWidths, glyphOffsets, null, null, null, null, null);
		}
		[System.Security.SecuritySafeCritical]
		ushort[] GetGlyphIndices(MergedGlyphRun mergedGlyphRun) {
			int count = mergedGlyphRun.GlyphCount;
			short[] temp = new short[count];
			int index = 0;
			foreach (MergedGlyphRun.MergedGlyphRunItem item in mergedGlyphRun.Items) {
				GdiTextViewInfo textViewInfo = item.TextViewInfo;
				int glyphsCount = textViewInfo.GlyphCount;
				System.Runtime.InteropServices.Marshal.Copy(textViewInfo.Glyphs, temp, index, glyphsCount);
				index += glyphsCount;
			}
			ushort[] result = new ushort[count];
			Buffer.BlockCopy(temp, 0, result, 0, count * 2);
			return result;
		}
		public void BeginPaint(DocumentLayoutUnitConverter unitConverter, float dpi) {
			this.unitConverter = unitConverter;
			this.dpi = dpi;
			this.beginPaintCount++;
		}
		public void EndPaint() {
			if (!PaintStarted) Exceptions.ThrowInternalException();
			this.beginPaintCount--;
		}
	}
}
