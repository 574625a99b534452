/*
 * Opens a window hosting the rich edit control, turns off its popup menu, and shows the control's
 * language dialog from a click handler. Main runs the window as the application.
 */
using System;
using System.Windows;
using DevExpress.XtraRichEdit;

namespace RichEditExample {
	public partial class MainWindow : Window {
		public MainWindow() {
			InitializeComponent();
			// One option, set through the control's bindable options.
			richEdit.Options.Behavior.ShowPopupMenu = DocumentCapability.Disabled;
		}
		void OnLanguageClick(object sender, RoutedEventArgs e) {
			richEdit.ShowLanguageForm();
		}
		[STAThread]
		static void Main() {
			new Application().Run(new MainWindow());
		}
	}
}
