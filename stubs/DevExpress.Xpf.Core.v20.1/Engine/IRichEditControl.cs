// Stand-in for the rich-text engine's contract of an editor control.
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.XtraRichEdit {
	public enum DocumentViewDirection { LeftToRight, RightToLeft }
	public interface IRichEditDocumentServer {
		Model.DocumentModel DocumentModel { get; }
	}
	public interface IRichEditControl {
		DocumentViewDirection DocumentViewDirection { get; }
		InnerRichEditDocumentServer InnerControl { get; }
		InnerRichEditDocumentServer InnerDocumentServer { get; }
		/// <summary>
		/// Asks the user to type the password again; true when it matches.
		/// </summary>
		bool AskPasswordConfirmation(string password);
		/// <summary>
		/// Shows the font form over the properties; on OK the callback gets them with the data.
		/// </summary>
		void ShowFontForm(Model.MergedCharacterProperties characterProperties, ShowFontFormCallback callback, object callbackData);
		object GetService(System.Type serviceType);
		void ShowParagraphForm(Model.MergedParagraphProperties paragraphProperties, ShowParagraphFormCallback callback, object callbackData, TabsClickCallback tabsCallback);
		void ShowTabsForm(Model.TabFormattingInfo tabInfo, int defaultTabWidth, ShowTabsFormCallback callback, bool rightToLeft, object callbackData);
	}
}
namespace DevExpress.XtraRichEdit.Services {
	public interface IRichEditPrintingService {
		void ShowPrintPreview(IRichEditControl control);
	}
}
