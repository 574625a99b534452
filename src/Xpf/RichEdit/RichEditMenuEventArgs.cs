/*
 * Two routed event argument types that each carry the menu type about to be shown, set once in the
 * constructor.
 */
using System.Windows;

namespace DevExpress.Xpf.RichEdit {
	public class PopupMenuShowingEventArgs : RoutedEventArgs {
		public PopupMenuShowingEventArgs(RichEditMenuType menuType) {
			MenuType = menuType;
		}
		public RichEditMenuType MenuType { get; private set; }
	}
	public class HoverMenuShowingEventArgs : RoutedEventArgs {
		public HoverMenuShowingEventArgs(RichEditMenuType menuType) {
			MenuType = menuType;
		}
		public RichEditMenuType MenuType { get; private set; }
	}
}
