/*
 * Event data that carries the view page that was just created.
 */
using System;
using DevExpress.Utils;
using DevExpress.Xpf.RichEdit.Controls.Internal;

namespace DevExpress.XtraRichEdit.Printing {
    public class RichEditViewPageCreatedEventArgs : EventArgs {
        private readonly RichEditViewPage page;

        public RichEditViewPageCreatedEventArgs(RichEditViewPage page)
        {
            // The check runs before assignment, so Page is never left holding a null.
            Guard.ArgumentNotNull(page, "page");
            this.page = page;
        }
        public RichEditViewPage Page { get { return page; } }
    }
}
