/*
 * Enumerates input states; Undefined, the first member, is the default value.
 */
namespace DevExpress.Xpf.RichEdit.Controls.Internal {
    public enum InputState {
        Undefined,
        StartInput,
        UpdateInput,
        TextChanged,
        Input
    }
}
