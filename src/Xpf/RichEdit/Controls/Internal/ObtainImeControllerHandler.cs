/*
 * Declares a parameterless delegate that returns an ImeController when invoked.
 */
using System.Windows.Threading;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
    public delegate ImeController ObtainImeControllerHandler();
}
