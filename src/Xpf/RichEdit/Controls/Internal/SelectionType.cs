/*
 * Enumerates selection kinds; None is zero, so it is the default.
 */
namespace DevExpress.Xpf.RichEdit.Controls.Internal {
    public enum SelectionType {
        None,
        Flow,
        Image,
        Sizer
    }
}
