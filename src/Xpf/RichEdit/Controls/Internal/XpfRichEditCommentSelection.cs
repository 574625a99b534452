/*
 * Selection subclass that adds no members and sets no style key of its own.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.RichEdit.Controls.Internal;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	public class XpfRichEditCommentSelection : XpfRichEditSelection {
		public XpfRichEditCommentSelection() {
		}
	}
}
