using DevExpress.Xpf.Core;
using DevExpress.XtraRichEdit.Languages;

namespace DevExpress.XtraRichEdit.View {
	#region LanguageView
	public partial class LanguageView : DXDialogWindow {
		/// <summary>
		/// The XAML holds only an empty grid named LayoutRoot.
		/// </summary>
		public LanguageView() {
			InitializeComponent();
		}
	}
	#endregion
}
