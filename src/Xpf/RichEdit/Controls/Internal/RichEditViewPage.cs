using System.Windows.Controls;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	/// <summary>
	/// One page of the document view; each view's page type brings its own style key.
	/// </summary>
	public class RichEditViewPage : Control {
		public RichEditViewPage() {
			DefaultStyleKey = typeof(RichEditViewPage);
		}
	}
}
