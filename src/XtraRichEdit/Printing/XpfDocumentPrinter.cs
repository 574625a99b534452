/*
 * Document printer that measures and draws with the WPF strategy and formats the document as a
 * print layout. The nested provider supplies the strategy and is handed to the base class when the
 * printer is constructed.
 */
using System.Drawing;
using DevExpress.XtraRichEdit.Drawing;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Layout.Export;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Printing;

namespace DevExpress.XtraRichEdit.Printing {
    public class XpfDocumentPrinter : DocumentPrinter {
        class StrategyProvider : DocumentPrinterMeasurementAndDrawingStrategyProvider {
            /// <summary>
            /// The Graphics argument is ignored. Measurement depends only on the document model, so
            /// a null or screen Graphics gives the same result.
            /// </summary>
            protected override MeasurementAndDrawingStrategy CreateMeasurementAndDrawingStrategyCore(DocumentModel documentModel, Graphics gr) {
                return new WpfMeasurementAndDrawingStrategy(documentModel);
            }
        }

        public XpfDocumentPrinter(DocumentModel documentModel)
            : base(documentModel, new StrategyProvider()) {
        }

        /// <summary>
        /// Print-layout formatting makes pagination follow the page setup rather than a screen
        /// view.
        /// </summary>
        protected internal override DocumentFormattingController CreateDocumentFormattingController(IDocumentFormattingContext context) {
            return new PrintLayoutViewDocumentFormattingController(context);
        }
    }
}
