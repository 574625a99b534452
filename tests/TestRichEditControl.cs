using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;

namespace RichEditWpf.Tests {
	/// <summary>
	/// An editor control without WPF: the engine alone, as the dialogs' controllers see it.
	/// </summary>
	class TestRichEditControl : IRichEditControl {
		/// <summary>
		/// One server acts as both inner control and document server, and it supplies the view
		/// direction.
		/// </summary>
		readonly InnerRichEditDocumentServer server = new InnerRichEditDocumentServer();
		public DocumentViewDirection DocumentViewDirection { get { return server.DocumentViewDirection; } }
		public InnerRichEditDocumentServer InnerControl { get { return server; } }
		public InnerRichEditDocumentServer InnerDocumentServer { get { return server; } }
		public bool AskPasswordConfirmation(string password) {
			// Password confirmation is always refused.
			return false;
		}
		/// <summary>
		/// The form methods show nothing and never call their callbacks.
		/// </summary>
		public void ShowFontForm(DevExpress.XtraRichEdit.Model.MergedCharacterProperties characterProperties, ShowFontFormCallback callback, object callbackData) {
		}
		public object GetService(System.Type serviceType) {
			// No service is available for any type.
			return null;
		}
		public void ShowParagraphForm(DevExpress.XtraRichEdit.Model.MergedParagraphProperties paragraphProperties, ShowParagraphFormCallback callback, object callbackData, TabsClickCallback tabsCallback) {
		}
		public void ShowTabsForm(DevExpress.XtraRichEdit.Model.TabFormattingInfo tabInfo, int defaultTabWidth, ShowTabsFormCallback callback, bool rightToLeft, object callbackData) {
		}
	}
}
