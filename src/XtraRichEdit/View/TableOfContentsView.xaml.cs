using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core;

namespace DevExpress.XtraRichEdit.View {
	public partial class TableOfContentsView : DXDialogWindow {
		/// <summary>
		/// The XAML puts the preview editor in the top row, which takes the remaining height, the
		/// levels spin editor below it and the page number and hyperlink options at the bottom.
		/// </summary>
		public TableOfContentsView() {
			InitializeComponent();
		}
	}
}
