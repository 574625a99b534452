// Stand-in for the suite's element helpers: parent lookup and point mapping.
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Core.Native {
	public static class FrameworkElementHelper {
		public static DependencyObject GetParent(this FrameworkElement element) {
			return element.Parent ?? VisualTreeHelper.GetParent(element);
		}
		public static Point MapPoint(this UIElement element, Point point, UIElement relativeTo) {
			return element.TranslatePoint(point, relativeTo);
		}
	}
}
