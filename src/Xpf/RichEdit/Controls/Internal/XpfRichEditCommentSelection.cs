using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.RichEdit.Controls.Internal;
using DevExpress.XtraRichEdit.Drawing;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	/// <summary>
	/// Adds nothing to XpfRichEditSelection. Only the distinct type sets it apart.
	/// </summary>
	public class XpfRichEditCommentSelection : XpfRichEditSelection {
		public XpfRichEditCommentSelection() {
		}
	}
}
