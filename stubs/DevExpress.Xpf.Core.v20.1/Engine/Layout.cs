// Stand-in for the rich-text engine's layout and painting base: units, fonts, measurers, text
// view infos, the painter base, drawing surfaces and images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Office.Layout {
	/// <summary>
	/// Layout units are documents, 300 to the inch, unless the converter is made for another number;
	/// one with as many units per inch as the screen's dpi lays out in pixels.
	/// </summary>
	public class DocumentLayoutUnitConverter {
		public const int DocumentsPerInch = 300;
		readonly float LayoutUnitsPerInch;
		public DocumentLayoutUnitConverter(float layoutUnitsPerInch) {
			LayoutUnitsPerInch = layoutUnitsPerInch;
		}
		public float LayoutUnitsToPixelsF(float value, float dpi) {
			return value * dpi / LayoutUnitsPerInch;
		}
		public int LayoutUnitsToPixels(int value) {
			return LayoutUnitsToPixels(value, 96f);
		}
		public int LayoutUnitsToPixels(int value, float dpi) {
			return (int)Math.Round(LayoutUnitsToPixelsF(value, dpi));
		}
		public int PixelsToLayoutUnits(float pixels) {
			return PixelsToLayoutUnits(pixels, 96f);
		}
		public int PixelsToLayoutUnits(float pixels, float dpi) {
			return (int)Math.Round(pixels * LayoutUnitsPerInch / dpi);
		}
		public int PointsToLayoutUnits(float points) {
			return (int)Math.Round(points * LayoutUnitsPerInch / 72f);
		}
	}
	/// <summary>
	/// Letter spacing in layout units and a horizontal scale in percent.
	/// </summary>
	public class AdvancedCharacterMeasuringOptions {
		public int Spacing { get; set; }
		public int Scale { get; set; } = 100;
		public bool UseScale { get { return Scale != 100; } }
		public bool IsEmpty { get { return Spacing == 0 && !UseScale; } }
		public override bool Equals(object obj) {
			AdvancedCharacterMeasuringOptions other = obj as AdvancedCharacterMeasuringOptions;
			return other != null && other.Spacing == Spacing && other.Scale == Scale;
		}
		public override int GetHashCode() {
			return Spacing ^ (Scale << 16);
		}
	}
}
namespace DevExpress.Office.Drawing {
	/// <summary>
	/// A font of the layout: its name, size in points and style, and its ascent in layout units.
	/// </summary>
	public abstract class FontInfo {
		protected FontInfo(string name, float sizeInPoints, bool bold, bool italic, bool underline, bool strikeout, int textRotation) {
			Name = name;
			SizeInPoints = sizeInPoints;
			Bold = bold;
			Italic = italic;
			Underline = underline;
			Strikeout = strikeout;
			TextRotation = textRotation;
		}
		public string Name { get; private set; }
		public float SizeInPoints { get; private set; }
		public float Size { get { return SizeInPoints; } }
		public bool Bold { get; private set; }
		public bool Italic { get; private set; }
		public bool Underline { get; private set; }
		public bool Strikeout { get; private set; }
		public int TextRotation { get; private set; }
		public abstract int AscentAndFree { get; }
		public System.Drawing.Font Font {
			get {
				FontStyle style = (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0) | (Strikeout ? FontStyle.Strikeout : 0);
				return new System.Drawing.Font(Name, SizeInPoints, style);
			}
		}
		public override bool Equals(object obj) {
			FontInfo other = obj as FontInfo;
			return other != null && other.GetType() == GetType() && other.Name == Name && other.SizeInPoints == SizeInPoints && other.Bold == Bold
				&& other.Italic == Italic && other.Underline == Underline && other.Strikeout == Strikeout && other.TextRotation == TextRotation;
		}
		public override int GetHashCode() {
			return (Name ?? string.Empty).GetHashCode() ^ SizeInPoints.GetHashCode();
		}
	}
	public abstract class FontInfoMeasurer {
		public abstract System.Drawing.Size MeasureString(string text, FontInfo fontInfo);
	}
	/// <summary>
	/// What the layout export draws with: text, images, lines and rectangles in layout units, under
	/// a clip.
	/// </summary>
	public abstract class Painter {
		public abstract void DrawString(string text, FontInfo fontInfo, System.Drawing.Color foreColor, double x, double y, Rectangle originalBounds, AdvancedCharacterMeasuringOptions options);
		public abstract void DrawImage(Utils.OfficeImage img, Rectangle bounds);
		public abstract void DrawLine(System.Drawing.Pen pen, float x1, float y1, float x2, float y2);
		public abstract void DrawLines(System.Drawing.Pen pen, PointF[] points);
		public abstract void FillRectangle(System.Drawing.Color color, Rectangle bounds);
		public abstract RectangleF ApplyClipBounds(RectangleF clipBounds);
		public abstract void RestoreClipBounds(RectangleF clipBounds);
	}
}
namespace DevExpress.Office.Model {
	/// <summary>
	/// A document laid out in the given number of layout units per inch.
	/// </summary>
	public abstract class DocumentModelBase<TFormat> {
		readonly DocumentLayoutUnitConverter layoutUnitConverter;
		protected DocumentModelBase(float layoutUnitsPerInch) {
			layoutUnitConverter = new DocumentLayoutUnitConverter(layoutUnitsPerInch);
		}
		public DocumentLayoutUnitConverter LayoutUnitConverter { get { return layoutUnitConverter; } }
	}
}
namespace DevExpress.Office.Utils {
	/// <summary>
	/// An image of the document, kept as its encoded bytes.
	/// </summary>
	public class OfficeImage {
		System.Drawing.Image nativeImage;
		public OfficeImage(byte[] data) {
			Data = data;
		}
		public byte[] Data { get; private set; }
		public System.Drawing.Image NativeImage {
			get {
				if (nativeImage == null)
					nativeImage = System.Drawing.Image.FromStream(new MemoryStream(Data));
				return nativeImage;
			}
		}
	}
}
namespace DevExpress.XtraPrinting {
	public class PrintingSystemBase {
	}
	/// <summary>
	/// A printing brick: a rectangle with a background and a border.
	/// </summary>
	public class VisualBrick {
		public System.Drawing.Color BackColor { get; set; }
		public System.Drawing.Color BorderColor { get; set; }
	}
}
namespace DevExpress.XtraRichEdit.Layout.Export {
	public interface IDrawingSurface {
		void BeginPaint(DocumentLayoutUnitConverter unitConverter, float dpi);
		void EndPaint();
	}
	public class CustomMarkVisualInfoCollection : List<object> {
	}
}
namespace DevExpress.XtraRichEdit.Layout.Engine {
	public class BoxInfo {
		public System.Drawing.Size Size { get; set; }
	}
	public class TextViewInfo {
		public System.Drawing.Size Size { get; set; }
	}
	/// <summary>
	/// Text shaped into glyphs: the glyph indices (16 bits each) and the advance widths (32 bits
	/// each, in layout units) in unmanaged memory, freed with the info.
	/// </summary>
	public class GdiTextViewInfo : TextViewInfo {
		public GdiTextViewInfo(ushort[] glyphs, int[] characterWidths) {
			GlyphCount = glyphs.Length;
			Glyphs = Marshal.AllocHGlobal(Math.Max(1, glyphs.Length) * 2);
			Marshal.Copy(Array.ConvertAll(glyphs, g => (short)g), 0, Glyphs, glyphs.Length);
			CharacterWidths = Marshal.AllocHGlobal(Math.Max(1, characterWidths.Length) * 4);
			Marshal.Copy(characterWidths, 0, CharacterWidths, characterWidths.Length);
		}
		~GdiTextViewInfo() {
			Marshal.FreeHGlobal(Glyphs);
			Marshal.FreeHGlobal(CharacterWidths);
		}
		public int GlyphCount { get; private set; }
		public IntPtr Glyphs { get; private set; }
		public IntPtr CharacterWidths { get; private set; }
	}
	/// <summary>
	/// Glyphs placed with offsets: the widths hold pairs of horizontal advance and vertical offset,
	/// and the piece as a whole is shifted by Dx and Dy.
	/// </summary>
	public class GdiTextViewInfoDxDy : GdiTextViewInfo {
		public GdiTextViewInfoDxDy(ushort[] glyphs, int[] advanceAndOffsetPairs, int dx, int dy)
			: base(glyphs, advanceAndOffsetPairs) {
			Dx = dx;
			Dy = dy;
		}
		public int Dx { get; private set; }
		public int Dy { get; private set; }
	}
	public class TextViewInfoCache {
		readonly Dictionary<Tuple<string, FontInfo, AdvancedCharacterMeasuringOptions>, TextViewInfo> items = new Dictionary<Tuple<string, FontInfo, AdvancedCharacterMeasuringOptions>, TextViewInfo>();
		public TextViewInfo TryGetTextViewInfo(string text, FontInfo fontInfo, AdvancedCharacterMeasuringOptions options) {
			TextViewInfo result;
			items.TryGetValue(Tuple.Create(text, fontInfo, options), out result);
			return result;
		}
		public void AddTextViewInfo(string text, FontInfo fontInfo, AdvancedCharacterMeasuringOptions options, TextViewInfo textViewInfo) {
			items[Tuple.Create(text, fontInfo, options)] = textViewInfo;
		}
	}
	public abstract class BoxMeasurer {
		protected BoxMeasurer(DocumentModel documentModel) {
			DocumentModel = documentModel;
		}
		public DocumentModel DocumentModel { get; private set; }
		public abstract void MeasureText(BoxInfo boxInfo, string text, FontInfo fontInfo, AdvancedCharacterMeasuringOptions options);
		protected internal abstract TextViewInfo CreateTextViewInfo(BoxInfo boxInfo, string text, FontInfo fontInfo, AdvancedCharacterMeasuringOptions options);
		/// <summary>
		/// Scales the width by the options' percentage.
		/// </summary>
		protected System.Drawing.Size TryApplyScale(System.Drawing.Size size, AdvancedCharacterMeasuringOptions options) {
			if (options == null || !options.UseScale)
				return size;
			return new System.Drawing.Size(size.Width * options.Scale / 100, size.Height);
		}
	}
	/// <summary>
	/// Shapes text with the font's glyph typeface: one glyph per character, its advance width in
	/// layout units. Each shaped text is kept in the cache.
	/// </summary>
	public class GdiBoxMeasurer : BoxMeasurer {
		readonly TextViewInfoCache textViewInfoCache = new TextViewInfoCache();
		public GdiBoxMeasurer(DocumentModel documentModel, Graphics gr)
			: base(documentModel) {
		}
		public TextViewInfoCache TextViewInfoCache { get { return textViewInfoCache; } }
		public override void MeasureText(BoxInfo boxInfo, string text, FontInfo fontInfo, AdvancedCharacterMeasuringOptions options) {
			TextViewInfo textViewInfo = CreateTextViewInfo(boxInfo, text, fontInfo, options);
			boxInfo.Size = textViewInfo != null ? textViewInfo.Size : System.Drawing.Size.Empty;
		}
		protected internal override TextViewInfo CreateTextViewInfo(BoxInfo boxInfo, string text, FontInfo fontInfo, AdvancedCharacterMeasuringOptions options) {
			System.Windows.FontStyle style = fontInfo.Italic ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
			System.Windows.FontWeight weight = fontInfo.Bold ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal;
			GlyphTypeface glyphTypeface;
			if (!new Typeface(new System.Windows.Media.FontFamily(fontInfo.Name), style, weight, System.Windows.FontStretches.Normal).TryGetGlyphTypeface(out glyphTypeface))
				return null;
			DocumentLayoutUnitConverter converter = DocumentModel.LayoutUnitConverter;
			float emSize = converter.PointsToLayoutUnits(fontInfo.SizeInPoints);
			ushort[] glyphs = new ushort[text.Length];
			int[] widths = new int[text.Length];
			int width = 0;
			for (int i = 0; i < text.Length; i++) {
				ushort glyph;
				glyphTypeface.CharacterToGlyphMap.TryGetValue(text[i], out glyph);
				glyphs[i] = glyph;
				widths[i] = (int)Math.Round(glyphTypeface.AdvanceWidths[glyph] * emSize) + (options == null ? 0 : options.Spacing);
				width += widths[i];
			}
			GdiTextViewInfo result = new GdiTextViewInfo(glyphs, widths) { Size = new System.Drawing.Size(Math.Max(0, width), (int)Math.Round(glyphTypeface.Height * emSize)) };
			textViewInfoCache.AddTextViewInfo(text, fontInfo, options, result);
			return result;
		}
	}
}
