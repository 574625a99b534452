/*
 * Plugs a painter into the shared paginator: each printed page is painted by an XpfPrintingPainter
 * over that page's surface, using the paginator's unit converter and measurer.
 */
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.XtraRichEdit.Drawing;
using DevExpress.XtraRichEdit.Layout.Engine;

namespace DevExpress.XtraRichEdit.Printing {
	/// <summary>
	/// Prints a document server's document as WPF pages, each painted by a printing painter.
	/// </summary>
	public class XpfRichEditPrinter : RichEditPrinterBase {
		class XpfRichEditDocumentLayoutPaginator : RichEditDocumentLayoutPaginator {
			public XpfRichEditDocumentLayoutPaginator(RichEditPrinterBase printer)
				: base(printer) {
			}
			protected override Painter CreatePainter(BoxMeasurer measurer, DocumentLayoutUnitConverter unitConverter, bool allowCjkCorrection, bool useSystemFontQuality, XpfDrawingSurface surface) {
				return new XpfPrintingPainter(unitConverter, surface, measurer);
			}
		}
		public XpfRichEditPrinter(IRichEditDocumentServer documentServer)
			: base(documentServer) {
		}
		/// <summary>
		/// A new paginator, and with it a fresh formatting of the document, on every GetPaginator
		/// call.
		/// </summary>
		protected override RichEditDocumentLayoutPaginator CreatePaginator() {
			return new XpfRichEditDocumentLayoutPaginator(this);
		}
	}
}
