/*
 * Paginates a printer's layout using a painter that renders text through a font map supplied by
 * the caller. The paginator keeps a reference to that dictionary, not a copy. Each painter it
 * creates reads and adds entries to the same map, so font conversions made on one page are reused
 * on later pages.
 */
using System.Collections.Generic;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.XtraRichEdit.Drawing;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Layout.Export;

namespace DevExpress.XtraRichEdit.Printing {
    public class RichEditDocumentLayoutServerPaginator : RichEditDocumentLayoutPaginator {
        private Dictionary<FontInfo, WpfFontInfo> mapFontInfoToWpfFontInfo;
        public RichEditDocumentLayoutServerPaginator(RichEditPrinterBase printer, Dictionary<FontInfo, WpfFontInfo> mapFontInfoToWpfFontInfo)
            : base(printer) {
            this.mapFontInfoToWpfFontInfo = mapFontInfoToWpfFontInfo;
        }

        /// <summary>
        /// The measurer, converter and surface pass straight through to the painter. Only the
        /// shared font map is added at this level.
        /// </summary>
        protected override Painter CreatePainter(BoxMeasurer measurer, DocumentLayoutUnitConverter unitConverter, bool allowCjkCorrection, bool useSystemFontQuality, XpfDrawingSurface surface) {
            return new XpfServerFixedDocumentPrintingPainter(unitConverter, allowCjkCorrection, useSystemFontQuality, surface, mapFontInfoToWpfFontInfo, measurer);
        }
    }
}
