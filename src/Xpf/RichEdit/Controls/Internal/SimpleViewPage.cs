/*
 * Page control whose only change to its base is making theme style lookup key on its own type.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.RichEdit.Controls;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	public class SimpleViewPage : RichEditViewPage {
		public SimpleViewPage() {
			DefaultStyleKey = typeof(SimpleViewPage);
		}
	}
}
