/*
 * Delegate type for handlers that take a sender object and HoverMenuShowingEventArgs.
 */
namespace DevExpress.Xpf.RichEdit {
	public delegate void HoverMenuShowingEventHandler(object sender, HoverMenuShowingEventArgs e);
}
