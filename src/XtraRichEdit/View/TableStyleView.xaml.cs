using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;

namespace DevExpress.XtraRichEdit.View {
    public partial class TableStyleView {
        /// <summary>
        /// Builds the bars and preview control declared in the XAML; the named items exist only
        /// after this call.
        /// </summary>
        public TableStyleView() {
            InitializeComponent();
        }
    }
}
