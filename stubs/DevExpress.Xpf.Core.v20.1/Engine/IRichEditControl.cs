// Stand-in for the rich-text engine's contract of an editor control.
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.XtraRichEdit {
	public interface IRichEditControl {
		InnerRichEditDocumentServer InnerControl { get; }
		InnerRichEditDocumentServer InnerDocumentServer { get; }
		/// <summary>
		/// Asks the user to type the password again; true when it matches.
		/// </summary>
		bool AskPasswordConfirmation(string password);
	}
}
