using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Xpf.Core;

namespace DevExpress.XtraRichEdit.View {
	#region TablePositioningView
	public partial class TablePositioningView : DXDialogWindow {
		/// <summary>
		/// The XAML defines only an empty grid, so no controls come from markup.
		/// </summary>
		public TablePositioningView() {
			InitializeComponent();
		}
	}
	#endregion
}
