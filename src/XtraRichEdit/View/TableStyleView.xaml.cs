/*
 * Code-behind for the table style editor. It reads the view model from DataContext and forwards
 * toolbar item clicks to it, except border clicks, which run as rich edit commands directly on the
 * preview control. Every text change in the style name box is checked by the view model before the
 * name is stored.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils.Commands;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.ViewModel;

namespace DevExpress.XtraRichEdit.View {
    public partial class TableStyleView {
        public TableStyleView() {
            InitializeComponent();
        }
        /// <summary>
        /// This is a cast of DataContext, and it is null until a data context is assigned, which
        /// the name handler checks for.
        /// </summary>
        TableStyleViewModel ViewModel { get { return (TableStyleViewModel)DataContext; } }
        /// <summary>
        /// A name is taken only once the view model accepts it; otherwise its error shows.
        /// </summary>
        void OnStyleNameChanged(object sender, TextChangedEventArgs e) {
            if (ViewModel == null)
                return;
            // Text that is empty or only whitespace is validated as null, so it can be rejected as
            // a missing name; any other text is passed untrimmed.
            ValidationEventArgs args = new ValidationEventArgs(styleNameEdit.Text.Trim().Length > 0 ? styleNameEdit.Text : null);
            ViewModel.ValidateStyleName(args);
            styleNameError.Text = args.IsValid ? string.Empty : args.ErrorContent as string;
            if (args.IsValid)
                ViewModel.CurrentStyleName = styleNameEdit.Text.Trim();
        }
        void OnAlignmentItemClick(object sender, ItemClickEventArgs e) {
            ViewModel.ChangeAlignment(e);
        }
        /// <summary>
        /// Runs the item's border command on the preview, which edits the current region's borders.
        /// </summary>
        void OnBorderItemClick(object sender, ItemClickEventArgs e) {
            Command command = previewRichEditControl.CreateCommand((RichEditCommandId)e.Item.Tag);
            command.ForceExecute(command.CreateDefaultCommandUIState());
        }
        void OnFontItemClick(object sender, ItemClickEventArgs e) {
            ViewModel.ShowFont(e);
        }
        void OnParagraphItemClick(object sender, ItemClickEventArgs e) {
            ViewModel.ShowParagraph(e);
        }
        void OnTabsItemClick(object sender, ItemClickEventArgs e) {
            ViewModel.ShowTabs(e);
        }
    }
}
