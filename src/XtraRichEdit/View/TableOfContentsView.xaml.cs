using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Fields;
using DevExpress.Office.Layout;
using DevExpress.XtraRichEdit.Services.Implementation;
using DevExpress.XtraRichEdit.Layout.ObjectModel;
using DevExpress.XtraRichEdit.EventArgs;
using DevExpress.Xpf.Core.FilteringUI;

namespace DevExpress.XtraRichEdit.View {
	public partial class TableOfContentsView : DXDialogWindow {
		/// <summary>
		/// The XAML puts the preview editor in the top row, which takes the remaining height, and
		/// the spin editor in the auto-sized bottom row.
		/// </summary>
		public TableOfContentsView() {
			InitializeComponent();
		}
	}
}
