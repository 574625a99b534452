/*
 * Dialog window for an outline numbering list; its Font button opens the font form through the
 * numbering list view model in DataContext.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.RichEdit.ViewModel;

namespace DevExpress.Xpf.RichEdit.UI {
	public partial class OutlineNumberingListView : DXDialogWindow {
		public OutlineNumberingListView() {
			InitializeComponent();
		}
		void OnFontClick(object sender, RoutedEventArgs e) {
			((CustomizeNumberingListViewModelBase)DataContext).OpenFontForm();
		}
	}
}
