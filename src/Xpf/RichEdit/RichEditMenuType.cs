/*
 * Menu kinds as bit flags, each a distinct power of two from 1 to 512, so they combine with
 * bitwise OR; no member is zero.
 */
using System;

namespace DevExpress.Xpf.RichEdit {
    [Flags]
    public enum RichEditMenuType {
        Text = 1 << 0,
        Hyperlink = 1 << 1,
        Field = 1 << 2,
        TableCell = 1 << 3,
        InlinePicture = 1 << 4,
        FloatingObject = 1 << 5,
        TextBox = 1 << 6,
        Comment = 1 << 7,
        Header = 1 << 8,
        Footer = 1 << 9
    }
}
