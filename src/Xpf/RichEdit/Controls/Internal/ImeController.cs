namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	/// <summary>
	/// Input method editor handling of the control; obtained when needed through ObtainImeControllerHandler.
	/// </summary>
	public class ImeController {
	}
}
