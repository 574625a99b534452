/*
 * Extends IRulerControl with the values ruler drawing reads (zoom, horizontal and vertical DPI,
 * document model, base view info, painter, tick mark font and orientation), plus conversion of
 * rectangles between layout units and pixels in both directions.
 */
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Xpf.RichEdit.Controls.Internal;
using System.Drawing;

namespace DevExpress.Xpf.RichEdit.Ruler {
    public interface IRulerControl2:IRulerControl {
        float ZoomFactor { get; }
        DocumentModel DocumentModel { get; }
        RulerViewInfoBase ViewInfoBase { get; }
        float DpiX { get; }
        float DpiY { get; }
        FontInfo TickMarkFont { get; }
        RulerPainterBase Painter { get; }
        IOrientation Orientation { get; }
        void Reset();
        Rectangle LayoutUnitsToPixels(Rectangle value);
        Rectangle PixelsToLayoutUnits(Rectangle value);
    }
}
