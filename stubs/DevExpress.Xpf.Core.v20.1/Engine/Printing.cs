// Stand-in for the rich-text engine's printing: the document layout of pages and boxes, its
// formatting with a measuring strategy, the printer of a document model, the exporter of a
// page's boxes through a painter, and the GDI font.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Office.Drawing {
	/// <summary>
	/// A font as the GDI strategy lays out with; its ascent is read from the face's WPF metrics.
	/// </summary>
	public class GdiFontInfo : FontInfo {
		readonly int ascentAndFree;
		public GdiFontInfo(DocumentLayoutUnitConverter unitConverter, string name, float sizeInPoints, bool bold, bool italic, bool underline, bool strikeout)
			: base(name, sizeInPoints, bold, italic, underline, strikeout, 0) {
			System.Windows.Media.FontFamily family = new System.Windows.Media.FontFamily(name);
			ascentAndFree = (int)Math.Round(unitConverter.PointsToLayoutUnits(sizeInPoints) * family.Baseline);
		}
		public override int AscentAndFree { get { return ascentAndFree; } }
	}
	/// <summary>
	/// Makes each font once per name, size in half-points and style.
	/// </summary>
	public abstract class FontCache {
		readonly Dictionary<Tuple<string, int, bool, bool, bool, bool>, FontInfo> fonts = new Dictionary<Tuple<string, int, bool, bool, bool, bool>, FontInfo>();
		public FontInfo GetFontInfo(string name, int doubleFontSize, bool bold, bool italic, bool strikeout, bool underline) {
			Tuple<string, int, bool, bool, bool, bool> key = Tuple.Create(name, doubleFontSize, bold, italic, strikeout, underline);
			FontInfo result;
			if (!fonts.TryGetValue(key, out result)) {
				result = CreateFontInfoCore(name, doubleFontSize, bold, italic, strikeout, underline, 0, null);
				fonts.Add(key, result);
			}
			return result;
		}
		public abstract FontInfo CreateFontInfoCore(string name, int doubleFontSize, bool bold, bool italic, bool strikeout, bool underline, int textRotation, FontInfo baseFontInfo);
	}
	public class GdiFontCache : FontCache {
		readonly DocumentLayoutUnitConverter unitConverter;
		public GdiFontCache(DocumentLayoutUnitConverter unitConverter) {
			this.unitConverter = unitConverter;
		}
		public override FontInfo CreateFontInfoCore(string name, int doubleFontSize, bool bold, bool italic, bool strikeout, bool underline, int textRotation, FontInfo baseFontInfo) {
			return new GdiFontInfo(unitConverter, name, doubleFontSize / 2f, bold, italic, underline, strikeout);
		}
	}
}
namespace DevExpress.XtraRichEdit.Layout {
	/// <summary>
	/// A formatted document: its pages, each with its boxes in layout units.
	/// </summary>
	public class DocumentLayout {
		readonly List<LayoutPage> pages = new List<LayoutPage>();
		public List<LayoutPage> Pages { get { return pages; } }
	}
	public class LayoutPage {
		readonly List<LayoutBox> boxes = new List<LayoutBox>();
		readonly List<LayoutBox> highlightAreas = new List<LayoutBox>();
		public LayoutPage(Rectangle bounds) {
			Bounds = bounds;
		}
		public Rectangle Bounds { get; private set; }
		public List<LayoutBox> Boxes { get { return boxes; } }
		public List<LayoutBox> HighlightAreas { get { return highlightAreas; } }
	}
	public abstract class LayoutBox {
		protected LayoutBox(Rectangle bounds) {
			Bounds = bounds;
		}
		public Rectangle Bounds { get; private set; }
	}
	public class TextLayoutBox : LayoutBox {
		public TextLayoutBox(Rectangle bounds, string text, FontInfo fontInfo, Color foreColor)
			: base(bounds) {
			Text = text;
			FontInfo = fontInfo;
			ForeColor = foreColor;
		}
		public string Text { get; private set; }
		public FontInfo FontInfo { get; private set; }
		public Color ForeColor { get; private set; }
	}
	public class ImageLayoutBox : LayoutBox {
		public ImageLayoutBox(Rectangle bounds, OfficeImage image)
			: base(bounds) {
			Image = image;
		}
		public OfficeImage Image { get; private set; }
	}
	/// <summary>
	/// A filled area: a highlight behind text, or an underline drawn as a line along its top.
	/// </summary>
	public class ColorLayoutBox : LayoutBox {
		public ColorLayoutBox(Rectangle bounds, Color color, bool isLine)
			: base(bounds) {
			Color = color;
			IsLine = isLine;
		}
		public Color Color { get; private set; }
		public bool IsLine { get; private set; }
	}
}
namespace DevExpress.XtraRichEdit.Layout.Engine {
	/// <summary>
	/// How a printer measures text and makes its fonts.
	/// </summary>
	public abstract class MeasurementAndDrawingStrategy {
		protected MeasurementAndDrawingStrategy(DocumentModel documentModel) {
			DocumentModel = documentModel;
		}
		public DocumentModel DocumentModel { get; private set; }
		public abstract BoxMeasurer CreateBoxMeasurer();
		public abstract FontCache CreateFontCache();
	}
	public class GdiMeasurementAndDrawingStrategy : MeasurementAndDrawingStrategy {
		public GdiMeasurementAndDrawingStrategy(DocumentModel documentModel)
			: base(documentModel) {
		}
		public override BoxMeasurer CreateBoxMeasurer() {
			return new GdiBoxMeasurer(DocumentModel, null);
		}
		public override FontCache CreateFontCache() {
			return new GdiFontCache(DocumentModel.LayoutUnitConverter);
		}
	}
	public interface IDocumentFormattingContext {
		DocumentModel DocumentModel { get; }
		BoxMeasurer Measurer { get; }
		FontCache FontCache { get; }
	}
	/// <summary>
	/// Lays the main text out in lines, word by word, within the margins of the section's page, all
	/// on one page of that size.
	/// </summary>
	public class DocumentFormattingController {
		readonly IDocumentFormattingContext context;
		public DocumentFormattingController(IDocumentFormattingContext context) {
			this.context = context;
		}
		protected virtual bool BreaksPages { get { return false; } }
		public DocumentLayout Format() {
			DocumentModel model = context.DocumentModel;
			DocumentModelUnitToLayoutUnitConverter converter = model.ToDocumentLayoutUnitConverter;
			SectionProperties section = model.SectionProperties;
			int width = converter.ToLayoutUnits(section.PageWidth), height = converter.ToLayoutUnits(section.PageHeight);
			int left = converter.ToLayoutUnits(section.LeftMargin), top = converter.ToLayoutUnits(section.TopMargin);
			int right = width - converter.ToLayoutUnits(section.RightMargin), bottom = height - converter.ToLayoutUnits(section.BottomMargin);
			DocumentLayout layout = new DocumentLayout();
			List<LayoutBox> line = new List<LayoutBox>();
			List<LayoutBox> lineHighlights = new List<LayoutBox>();
			LayoutPage page = new LayoutPage(new Rectangle(0, 0, width, height));
			layout.Pages.Add(page);
			int x = left, y = top, lineHeight = 0;
			Action finishLine = () => {
				if (BreaksPages && y + lineHeight > bottom && y > top) {
					page = new LayoutPage(new Rectangle(0, 0, width, height));
					layout.Pages.Add(page);
					y = top;
				}
				foreach (LayoutBox box in line)
					page.Boxes.Add(Move(box, y));
				foreach (LayoutBox box in lineHighlights)
					page.HighlightAreas.Add(Move(box, y));
				line.Clear();
				lineHighlights.Clear();
				y += lineHeight;
				x = left;
				lineHeight = 0;
			};
			// Only the picture and text runs of the main text are laid out here. Lines are
			// left-aligned, with no paragraph spacing, indents, tables, headers or footers, all of
			// which the library's formatter handles.
			foreach (TextRun run in model.MainPieceTable.Runs) {
				PictureRun picture = run as PictureRun;
				if (picture != null) {
					Size size = new Size(converter.ToLayoutUnits(picture.Size.Width), converter.ToLayoutUnits(picture.Size.Height));
					if (x > left && x + size.Width > right)
						finishLine();
					line.Add(new ImageLayoutBox(new Rectangle(x, 0, size.Width, size.Height), picture.Image));
					x += size.Width;
					lineHeight = Math.Max(lineHeight, size.Height);
					continue;
				}
				CharacterFormattingBase info = run.CharacterProperties.Info;
				// Strikeout is always passed as false, so struck-through text comes out without
				// its line in this stub, while the library draws it.
				FontInfo font = context.FontCache.GetFontInfo(info.FontName ?? "Calibri", info.DoubleFontSize, info.FontBold, info.FontItalic, false, info.FontUnderlineType != UnderlineType.None);
				string[] parts = run.Text.Split('\n');
				for (int p = 0; p < parts.Length; p++) {
					if (p > 0)
						finishLine();
					foreach (string word in SplitWords(parts[p])) {
						BoxInfo boxInfo = new BoxInfo();
						context.Measurer.MeasureText(boxInfo, word, font, new AdvancedCharacterMeasuringOptions());
						if (x > left && x + boxInfo.Size.Width > right && word.Trim().Length > 0)
							finishLine();
						Rectangle bounds = new Rectangle(x, 0, boxInfo.Size.Width, boxInfo.Size.Height);
						if (!info.BackColor.IsEmpty)
							lineHighlights.Add(new ColorLayoutBox(bounds, info.BackColor, false));
						line.Add(new TextLayoutBox(bounds, word, font, info.ForeColor));
						if (font.Underline)
							line.Add(new ColorLayoutBox(new Rectangle(x, font.AscentAndFree + 2, boxInfo.Size.Width, 1), info.ForeColor, true));
						x += boxInfo.Size.Width;
						lineHeight = Math.Max(lineHeight, boxInfo.Size.Height);
					}
				}
			}
			if (line.Count > 0)
				finishLine();
			return layout;
		}
		static IEnumerable<string> SplitWords(string text) {
			int start = 0;
			for (int i = 0; i < text.Length; i++)
				if (text[i] == ' ') {
					yield return text.Substring(start, i - start + 1);
					start = i + 1;
				}
			if (start < text.Length)
				yield return text.Substring(start);
		}
		static LayoutBox Move(LayoutBox box, int y) {
			Rectangle bounds = box.Bounds;
			bounds.Offset(0, y);
			TextLayoutBox text = box as TextLayoutBox;
			if (text != null)
				return new TextLayoutBox(bounds, text.Text, text.FontInfo, text.ForeColor);
			ImageLayoutBox image = box as ImageLayoutBox;
			if (image != null)
				return new ImageLayoutBox(bounds, image.Image);
			ColorLayoutBox color = (ColorLayoutBox)box;
			return new ColorLayoutBox(bounds, color.Color, color.IsLine);
		}
	}
	/// <summary>
	/// Lays the text out on pages of the document's page size.
	/// </summary>
	public class PrintLayoutViewDocumentFormattingController : DocumentFormattingController {
		public PrintLayoutViewDocumentFormattingController(IDocumentFormattingContext context)
			: base(context) {
		}
		protected override bool BreaksPages { get { return true; } }
	}
}
namespace DevExpress.XtraRichEdit.Layout.Export {
	public class GraphicsDocumentLayoutExporterAdapter {
	}
	/// <summary>
	/// Draws a page's boxes through a painter: highlights first, then text, images and lines. A
	/// row cut by the bounds is left out when asked.
	/// </summary>
	public class GraphicsDocumentLayoutExporter {
		readonly DocumentModel documentModel;
		readonly Painter painter;
		readonly Rectangle bounds;
		readonly bool hidePartiallyVisibleRow;
		readonly Utils.TextColors textColors;
		LayoutPage currentPage;
		public GraphicsDocumentLayoutExporter(DocumentModel documentModel, Painter painter, GraphicsDocumentLayoutExporterAdapter adapter, Rectangle bounds, Utils.TextColors textColors)
			: this(documentModel, painter, adapter, bounds, false, textColors) {
		}
		public GraphicsDocumentLayoutExporter(DocumentModel documentModel, Painter painter, GraphicsDocumentLayoutExporterAdapter adapter, Rectangle bounds, bool hidePartiallyVisibleRow, Utils.TextColors textColors) {
			this.documentModel = documentModel;
			this.painter = painter;
			this.bounds = bounds;
			this.hidePartiallyVisibleRow = hidePartiallyVisibleRow;
			this.textColors = textColors;
		}
		public void ExportPage(LayoutPage page) {
			currentPage = page;
			RectangleF oldClip = painter.ApplyClipBounds(bounds);
			ExportHighlighting();
			foreach (LayoutBox box in page.Boxes) {
				if (hidePartiallyVisibleRow && !bounds.Contains(box.Bounds))
					continue;
				TextLayoutBox text = box as TextLayoutBox;
				ImageLayoutBox image = box as ImageLayoutBox;
				ColorLayoutBox color = box as ColorLayoutBox;
				if (text != null)
					painter.DrawString(text.Text, text.FontInfo, text.ForeColor.IsEmpty ? textColors.ForeColor : text.ForeColor, text.Bounds.X, text.Bounds.Y, text.Bounds, new AdvancedCharacterMeasuringOptions());
				else if (image != null)
					painter.DrawImage(image.Image, image.Bounds);
				else if (color != null)
					using (Pen pen = new Pen(color.Color.IsEmpty ? textColors.ForeColor : color.Color))
						painter.DrawLine(pen, color.Bounds.Left, color.Bounds.Top, color.Bounds.Right, color.Bounds.Top);
			}
			painter.RestoreClipBounds(oldClip);
		}
		protected virtual void ExportHighlighting() {
			foreach (LayoutBox box in currentPage.HighlightAreas)
				painter.FillRectangle(((ColorLayoutBox)box).Color, box.Bounds);
		}
	}
}
namespace DevExpress.XtraRichEdit.Utils {
	public class TextColors {
		public static readonly TextColors Defaults = new TextColors(Color.Black);
		public TextColors(Color foreColor) {
			ForeColor = foreColor;
		}
		public Color ForeColor { get; private set; }
	}
}
namespace DevExpress.XtraRichEdit.Printing {
	using DevExpress.XtraRichEdit.Layout.Export;
	public abstract class DocumentPrinterMeasurementAndDrawingStrategyProvider {
		public MeasurementAndDrawingStrategy CreateMeasurementAndDrawingStrategy(DocumentModel documentModel, Graphics gr) {
			return CreateMeasurementAndDrawingStrategyCore(documentModel, gr);
		}
		protected abstract MeasurementAndDrawingStrategy CreateMeasurementAndDrawingStrategyCore(DocumentModel documentModel, Graphics gr);
	}
	/// <summary>
	/// Prints a document model: formats it with its strategy's measurer and fonts, through the
	/// formatting controller it makes.
	/// </summary>
	public class DocumentPrinter : IDocumentFormattingContext {
		readonly DocumentModel documentModel;
		readonly MeasurementAndDrawingStrategy strategy;
		readonly BoxMeasurer measurer;
		readonly FontCache fontCache;
		public DocumentPrinter(DocumentModel documentModel, DocumentPrinterMeasurementAndDrawingStrategyProvider strategyProvider) {
			this.documentModel = documentModel;
			strategy = strategyProvider.CreateMeasurementAndDrawingStrategy(documentModel, null);
			measurer = strategy.CreateBoxMeasurer();
			fontCache = strategy.CreateFontCache();
		}
		public DocumentModel DocumentModel { get { return documentModel; } }
		public BoxMeasurer Measurer { get { return measurer; } }
		public FontCache FontCache { get { return fontCache; } }
		protected internal virtual DocumentFormattingController CreateDocumentFormattingController(IDocumentFormattingContext context) {
			return new DocumentFormattingController(context);
		}
		public DocumentLayout Format() {
			return CreateDocumentFormattingController(this).Format();
		}
	}
}
