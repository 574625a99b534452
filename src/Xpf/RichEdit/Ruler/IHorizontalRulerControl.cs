#if DXCORE3
using DevExpress.Xpf.Drawing;
#else
using System.Drawing;
#endif
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Ruler;
using DevExpress.Xpf.RichEdit.Controls.Internal;
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.Xpf.RichEdit.Ruler {
    public interface IHorizontalRulerControl : IRulerControl2, IRulerControl {
        HorizontalRulerViewInfo ViewInfo { get; }
        int TabTypeIndex { get; set; }
        HorizontalRulerViewInfo CreateViewInfoCore(SectionProperties sectionProperties, bool isMainPieceTable);
        void SetViewInfo(HorizontalRulerViewInfo newViewInfo);

        Size CalculateHotZoneSize(HorizontalRulerHotZone hotZone);
        Size GetTabTypeToggleActiveAreaSize();
        Rectangle CalculateTabTypeToggleBackgroundBounds();


    }
}
