/*
 * Printer that installs the server paginator so that printing renders text through a
 * caller-supplied FontInfo-to-WpfFontInfo map.
 */
using System.Collections.Generic;
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Printing;
using DevExpress.XtraRichEdit.Layout.Export;

namespace DevExpress.XtraRichEdit.Printing {
    public class XpfServerFixedDocumentPrinter : XpfRichEditPrinter {
        Dictionary<FontInfo, WpfFontInfo> mapFontInfoToWpfFontInfo;
        public XpfServerFixedDocumentPrinter(IRichEditDocumentServer documentServer, Dictionary<FontInfo, WpfFontInfo> mapFontInfoToWpfFontInfo)
            : base(documentServer) {
            this.mapFontInfoToWpfFontInfo = mapFontInfoToWpfFontInfo;
        }
        /// <summary>
        /// Every paginator created here receives the same dictionary, so fonts converted in one
        /// print run are reused in the next.
        /// </summary>
        protected override RichEditDocumentLayoutPaginator CreatePaginator() {
            return new RichEditDocumentLayoutServerPaginator(this, mapFontInfoToWpfFontInfo);
        }
    }
}
