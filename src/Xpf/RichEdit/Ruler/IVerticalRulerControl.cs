/*
 * Adds a typed vertical ruler view info, with a matching setter, to IRulerControl2.
 */
using DevExpress.Xpf.RichEdit.Controls.Internal;
using DevExpress.XtraRichEdit;

namespace DevExpress.Xpf.RichEdit.Ruler {
	public interface IVerticalRulerControl: IRulerControl2, IRulerControl {
		VerticalRulerViewInfo ViewInfo { get; }
		void SetViewInfo(VerticalRulerViewInfo newViewInfo);
	}
}
