using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.View;
using DevExpress.XtraRichEdit.ViewModel;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The control's dialogs: each builds its view model, shows its view modally over the control's
	/// window and applies the view model's changes on OK.
	/// </summary>
	public partial class RichEditControl {
		bool ShowDialog(Window dialog) {
			dialog.Owner = Window;
			return dialog.ShowDialog() == true;
		}
		public void ShowLanguageForm() {
			LanguageViewModel viewModel = LanguageViewModel.Create(new LanguageFormController(this));
			if (ShowDialog(new LanguageView() { DataContext = viewModel }))
				viewModel.ApplyChanges();
		}
		public void ShowTableOfContentsForm() {
			TableOfContentsViewModel viewModel = TableOfContentsViewModel.Create(new TOCFormControllerParameters(this));
			TableOfContentsView view = new TableOfContentsView() { DataContext = viewModel };
			viewModel.Init(view.previewRichEditControl);
			if (ShowDialog(view))
				viewModel.ApplyChanges();
		}
		/// <summary>
		/// Positions the table at the selection; outside a table there is nothing to position.
		/// </summary>
		public void ShowTablePositioningForm() {
			Table table = InnerControl.DocumentModel.Selection.Table;
			if (table == null)
				return;
			TablePositioningViewModel viewModel = TablePositioningViewModel.Create(new TablePositioningFormControllerParameters(this, table));
			if (ShowDialog(new TablePositioningView() { DataContext = viewModel }))
				viewModel.ApplyChanges();
		}
		/// <summary>
		/// The password control decides whether OK may close; the confirmed password then becomes
		/// the document's.
		/// </summary>
		public void ShowEncryptDocumentForm() {
			EncryptionInfo encryptionInfo = new EncryptionInfo() { Password = InnerControl.DocumentModel.Encryption.Password };
			DXDialogWindow dialog = new DXDialogWindow() { Title = "Encrypt Document", Content = new EncryptDocumentControl(this, encryptionInfo) };
			if (ShowDialog(dialog))
				InnerControl.DocumentModel.Encryption.Password = encryptionInfo.Password;
		}
		public bool AskPasswordConfirmation(string password) {
			PasswordBox passwordBox = new PasswordBox() { MinWidth = 200 };
			StackPanel content = new StackPanel() { Margin = new Thickness(8) };
			content.Children.Add(new TextBlock() { Text = "Reenter password to open:" });
			content.Children.Add(passwordBox);
			return ShowDialog(new DXDialogWindow() { Title = "Confirm Password", Content = content }) && passwordBox.Password == password;
		}
	}
}
