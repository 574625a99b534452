using System;
using System.Windows;
#if DXCORE3
using DevExpress.Xpf.Drawing;
#else
using System.Drawing.Drawing2D;
#endif
using DevExpress.Xpf.RichEdit.Controls.Internal;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
    public interface IXpfRichEditSelection {
        SelectionType Type { get; }
        void AddRect(Rect rect, Matrix transform);
        void AddEllipse(Rect rect, Matrix transform);
        void AddFloatingObjectRect(Rect rect, Matrix transform);
        void AddAnchor(Rect rect, Matrix transform);

        void Recalculate();
    }

}
