/*
 * Converts a System.Drawing color to a WPF color, keeping alpha and RGB.
 */
namespace DevExpress.Office.Internal {
	public static class XpfTypeConverter {
		public static System.Windows.Media.Color ToPlatformColor(this System.Drawing.Color color) {
			return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
		}
	}
}
