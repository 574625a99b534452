/*
 * Converts between portable padding and WPF Thickness. In the reverse direction each double side
 * is cast to int, truncating toward zero (2.7 becomes 2).
 */
using DevExpress.Portable;

namespace DevExpress.Office.Internal {
	public static class PaddingExtensions {
		public static System.Windows.Thickness ToThickness(this PortablePadding padding) {
			return new System.Windows.Thickness(padding.Left, padding.Top, padding.Right, padding.Bottom);
		}
		public static PortablePadding ToPadding(this System.Windows.Thickness padding) {
			return new PortablePadding((int)padding.Left, (int)padding.Top, (int)padding.Right, (int)padding.Bottom);
		}
	}
}
