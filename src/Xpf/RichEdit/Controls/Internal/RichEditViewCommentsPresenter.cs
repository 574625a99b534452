/*
 * Element whose constructor only sets DefaultStyleKey to its own type, so WPF applies a theme
 * style keyed by that type.
 */
using DevExpress.Xpf.RichEdit.Controls.Internal;
using DevExpress.Xpf.RichEdit.Controls;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core.Native;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	public class RichEditViewCommentsPresenter : RichEditElement  {
		public RichEditViewCommentsPresenter() {
			DefaultStyleKey = typeof(RichEditViewCommentsPresenter);
		}
	}
}
