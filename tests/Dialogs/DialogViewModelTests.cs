using System.Globalization;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.ViewModel;
using Xunit;

namespace RichEditWpf.Tests.Dialogs {
	public class LanguageViewModelTests {
		[Fact]
		public void AppliesChosenCultureAndNoProofingToSelection() {
			TestRichEditControl control = new TestRichEditControl();
			Selection selection = control.InnerControl.DocumentModel.Selection;
			selection.Language = new CultureInfo("en-US");
			LanguageViewModel viewModel = LanguageViewModel.Create(new LanguageFormController(control));
			Assert.Equal("en-US", viewModel.CurrentCulture.Name);
			Assert.Contains(viewModel.Items, c => c.Name == "fr-FR");

			viewModel.CurrentCulture = new CultureInfo("fr-FR");
			viewModel.NoProof = true;
			Assert.Equal("en-US", selection.Language.Name);
			viewModel.ApplyChanges();

			Assert.Equal("fr-FR", selection.Language.Name);
			Assert.True(selection.NoProof);
		}
	}
}
