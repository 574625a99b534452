/*
 * Enumerates style keys for spin editors, a font button and a number format combo box.
 */
namespace DevExpress.Xpf.RichEdit.Themes {
    public enum RichEditNumberingListViewThemeKeys {
        SpinEditorBaseStyle,
        AlignmentSpinEditorStyle,
        IndentSpinEditorStyle,
        StartSpinEditorStyle,
        FontButtonStyle,
        NumberFormatComboBoxEditStyle
    }
}
