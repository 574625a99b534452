/*
 * Page control whose only change to its base is a default style key set to its own type.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.RichEdit.Controls;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	public class DraftViewPage : RichEditViewPage {
		public DraftViewPage() {
			DefaultStyleKey = typeof(DraftViewPage);
		}
	}
}
