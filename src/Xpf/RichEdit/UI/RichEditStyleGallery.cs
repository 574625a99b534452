using System.Windows;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.RichEdit.UI {
	/// <summary>
	/// The gallery of the control's styles, in a style split button's drop-down.
	/// </summary>
	public class RichEditStyleGallery : Gallery {
		public static readonly DependencyProperty RichEditControlProperty = DependencyProperty.Register("RichEditControl", typeof(RichEditControl), typeof(RichEditStyleGallery));
		public RichEditControl RichEditControl {
			get { return (RichEditControl)GetValue(RichEditControlProperty); }
			set { SetValue(RichEditControlProperty, value); }
		}
	}
}
