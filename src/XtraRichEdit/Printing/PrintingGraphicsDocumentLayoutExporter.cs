/*
 * Paints a document layout for printing through the base graphics exporter, always passing the
 * default text colors, and draws no text highlighting. The two constructors differ only in whether
 * the caller supplies the hidePartiallyVisibleRow flag.
 */
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Layout.Export;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Printing {
    public class PrintingGraphicsDocumentLayoutExporter : GraphicsDocumentLayoutExporter {
        public PrintingGraphicsDocumentLayoutExporter(DocumentModel documentModel, Painter painter, GraphicsDocumentLayoutExporterAdapter adapter, System.Drawing.Rectangle bounds)
            : base(documentModel, painter, adapter, bounds, Utils.TextColors.Defaults) {
        }
        public PrintingGraphicsDocumentLayoutExporter(DocumentModel documentModel, Painter painter, GraphicsDocumentLayoutExporterAdapter adapter, System.Drawing.Rectangle bounds, bool hidePartiallyVisibleRow)
            : base(documentModel, painter, adapter, bounds, hidePartiallyVisibleRow, Utils.TextColors.Defaults) {
        }

        /// <summary>
        /// The empty body means highlight backgrounds never reach the printed output.
        /// </summary>
        protected override void ExportHighlighting() {
        }
    }
}
