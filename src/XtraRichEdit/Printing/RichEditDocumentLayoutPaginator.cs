// Stands in for the engine's printer base and document paginator. They live beside their users
// because their members name this library's drawing surface.
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.XtraRichEdit.Drawing;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Layout.Export;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Printing {
	/// <summary>
	/// A printer of a document server's document; its paginator gives the pages.
	/// </summary>
	public abstract class RichEditPrinterBase {
		readonly IRichEditDocumentServer documentServer;
		protected RichEditPrinterBase(IRichEditDocumentServer documentServer) {
			this.documentServer = documentServer;
		}
		public IRichEditDocumentServer DocumentServer { get { return documentServer; } }
		protected abstract RichEditDocumentLayoutPaginator CreatePaginator();
		/// <summary>
		/// Each call builds a new paginator, which formats the whole document again in its
		/// constructor.
		/// </summary>
		public DocumentPaginator GetPaginator() {
			return CreatePaginator();
		}
	}
	/// <summary>
	/// Formats the printer's document into pages with GDI measuring and paints each page it is
	/// asked for, at 96 dpi, with a painter it creates for that page.
	/// </summary>
	public abstract class RichEditDocumentLayoutPaginator : DocumentPaginator {
		/// <summary>
		/// Pages are sized and painted at 96 pixels per inch, WPF's device-independent unit.
		/// </summary>
		const float Dpi = 96f;
		/// <summary>
		/// Formats with GDI measuring in the print layout; the provider ignores the Graphics it is
		/// given.
		/// </summary>
		class GdiDocumentPrinter : DocumentPrinter {
			class StrategyProvider : DocumentPrinterMeasurementAndDrawingStrategyProvider {
				protected override MeasurementAndDrawingStrategy CreateMeasurementAndDrawingStrategyCore(DocumentModel documentModel, Graphics gr) {
					return new GdiMeasurementAndDrawingStrategy(documentModel);
				}
			}
			public GdiDocumentPrinter(DocumentModel documentModel)
				: base(documentModel, new StrategyProvider()) {
			}
			protected internal override DocumentFormattingController CreateDocumentFormattingController(IDocumentFormattingContext context) {
				return new PrintLayoutViewDocumentFormattingController(context);
			}
		}
		readonly DocumentModel documentModel;
		readonly BoxMeasurer measurer;
		readonly DocumentLayout layout;
		/// <summary>
		/// The whole document is formatted once here. PageCount, PageSize and GetPage all read this
		/// one layout, so later changes to the model do not reach it.
		/// </summary>
		protected RichEditDocumentLayoutPaginator(RichEditPrinterBase printer) {
			documentModel = printer.DocumentServer.DocumentModel;
			GdiDocumentPrinter documentPrinter = new GdiDocumentPrinter(documentModel);
			measurer = documentPrinter.Measurer;
			layout = documentPrinter.Format();
		}
		protected abstract Painter CreatePainter(BoxMeasurer measurer, DocumentLayoutUnitConverter unitConverter, bool allowCjkCorrection, bool useSystemFontQuality, XpfDrawingSurface surface);
		DocumentLayoutUnitConverter UnitConverter { get { return documentModel.LayoutUnitConverter; } }
		/// <summary>
		/// The count is final because formatting completes in the constructor.
		/// </summary>
		public override bool IsPageCountValid { get { return true; } }
		public override int PageCount { get { return layout.Pages.Count; } }
		public override System.Windows.Size PageSize {
			get {
				// Taken from the first page; an empty layout gives a size of 0 by 0.
				Rectangle bounds = layout.Pages.Count > 0 ? layout.Pages[0].Bounds : Rectangle.Empty;
				return new System.Windows.Size(UnitConverter.LayoutUnitsToPixelsF(bounds.Width, Dpi), UnitConverter.LayoutUnitsToPixelsF(bounds.Height, Dpi));
			}
			set {
			}
		}
		public override IDocumentPaginatorSource Source { get { return null; } }
		public override DocumentPage GetPage(int pageNumber) {
			LayoutPage page = layout.Pages[pageNumber];
			System.Windows.Size size = new System.Windows.Size(UnitConverter.LayoutUnitsToPixelsF(page.Bounds.Width, Dpi), UnitConverter.LayoutUnitsToPixelsF(page.Bounds.Height, Dpi));
			// The white background keeps the printed page opaque where nothing is drawn. Painted
			// elements go into the canvas's Children through the surface.
			Canvas canvas = new Canvas() { Width = size.Width, Height = size.Height, Background = System.Windows.Media.Brushes.White };
			XpfDrawingSurface surface = new XpfDrawingSurface(canvas.Children);
			// The surface is opened before the painter exists and closed only after the export and
			// FinishPaint, so all painting happens between the two calls.
			surface.BeginPaint(UnitConverter, Dpi);
			Painter painter = CreatePainter(measurer, UnitConverter, false, false, surface);
			new PrintingGraphicsDocumentLayoutExporter(documentModel, painter, new GraphicsDocumentLayoutExporterAdapter(), page.Bounds).ExportPage(page);
			// FinishPaint is called only on painters that are XpfPainter instances, and before the
			// surface closes.
			XpfPainter xpfPainter = painter as XpfPainter;
			if (xpfPainter != null)
				xpfPainter.FinishPaint();
			surface.EndPaint();
			Rect pageRect = new Rect(size);
			// The canvas is not in a window, so it must be measured and arranged by hand to have a
			// layout when the page is rendered.
			canvas.Measure(size);
			canvas.Arrange(pageRect);
			// The page, bleed and content boxes are all the full page.
			return new DocumentPage(canvas, size, pageRect, pageRect);
		}
	}
}
