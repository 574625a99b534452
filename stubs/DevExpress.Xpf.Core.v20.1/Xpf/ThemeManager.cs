// Stand-in for the suite's theme manager: only the inherited theme name.
using System.Windows;

namespace DevExpress.Xpf.Core {
	public static class ThemeManager {
		public static readonly DependencyProperty ThemeNameProperty = DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
		public static void SetThemeName(DependencyObject obj, string value) {
			obj.SetValue(ThemeNameProperty, value);
		}
	}
}
