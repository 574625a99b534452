using DevExpress.Xpf.Core;

namespace DevExpress.XtraRichEdit.View {
	#region LanguageView
	public partial class LanguageView : DXDialogWindow {
		/// <summary>
		/// The XAML binds the language list and the no-proofing box to the view model.
		/// </summary>
		public LanguageView() {
			InitializeComponent();
		}
	}
	#endregion
}
