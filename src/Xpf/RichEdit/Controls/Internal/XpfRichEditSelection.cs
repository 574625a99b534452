using System.Windows.Controls;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	/// <summary>
	/// The text selection's element; its look comes from its default style.
	/// </summary>
	public class XpfRichEditSelection : Control {
		public XpfRichEditSelection() {
			DefaultStyleKey = typeof(XpfRichEditSelection);
		}
	}
}
