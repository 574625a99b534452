/*
 * Delegate type for handlers that take a sender object and PopupMenuShowingEventArgs.
 */
namespace DevExpress.Xpf.RichEdit {
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
