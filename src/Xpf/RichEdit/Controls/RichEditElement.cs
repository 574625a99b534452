using System.Windows.Controls;

namespace DevExpress.Xpf.RichEdit.Controls {
	/// <summary>
	/// The base of the control's templated parts.
	/// </summary>
	public class RichEditElement : Control {
		public RichEditElement() {
			DefaultStyleKey = typeof(RichEditElement);
		}
	}
}
