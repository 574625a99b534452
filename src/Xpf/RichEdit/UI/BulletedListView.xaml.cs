/*
 * Dialog window for customizing a bulleted list; its Font and Character buttons open those forms
 * through the view model in its DataContext.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.RichEdit.ViewModel;

namespace DevExpress.Xpf.RichEdit.UI {
	public partial class BulletedListView : DXDialogWindow {
		public BulletedListView() {
			InitializeComponent();
		}
		void OnFontClick(object sender, RoutedEventArgs e) {
			((CustomizeBulletedListViewModel)DataContext).OpenFontForm();
		}
		void OnCharacterClick(object sender, RoutedEventArgs e) {
			((CustomizeBulletedListViewModel)DataContext).OpenCharacterForm();
		}
	}
}
