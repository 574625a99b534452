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
		/// The XAML binds the position combo boxes, the margins and move-with-text to the view model.
		/// </summary>
		public TablePositioningView() {
			InitializeComponent();
		}
	}
	#endregion
}
