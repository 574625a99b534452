// Stand-in for the rich-text engine's small public types.
namespace DevExpress.XtraRichEdit {
	public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc }
	public enum DisplayForReviewMode { AllMarkup, SimpleMarkup, NoMarkup, Original }
}
namespace DevExpress.XtraRichEdit.Commands {
	public class DisplayForReviewModeInfo {
		public DisplayForReviewModeInfo(DisplayForReviewMode mode) {
			Mode = mode;
		}
		public DisplayForReviewMode Mode { get; private set; }
		public override string ToString() {
			return Mode.ToString();
		}
	}
}
