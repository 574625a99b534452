/*
 * Finds an element's top-left corner relative to another element, which defaults to its parent,
 * and returns (0,0) whenever mapping throws.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;

namespace DevExpress.Office.Internal {
	public static class FrameworkElementExtensionsSafe {
		public static Point GetPositionSafe(this FrameworkElement element) {
			return GetPositionSafe(element, element.GetParent() as FrameworkElement);
		}
		public static Point GetPositionSafe(this FrameworkElement element, FrameworkElement relativeTo) {
			try {
				return element.MapPoint(new Point(0.0, 0.0), relativeTo);
			} catch {
				return new Point(0.0, 0.0);
			}
		}
	}
}
