/*
 * Supplies RichEditControlStringId strings from the resources named in CreateResourceManagerCore,
 * looked up in this class's own assembly, and passes an XpfRichEditLocalizer to the base
 * constructor.
 */
namespace DevExpress.Xpf.RichEdit.Localization {
    using System.Resources;
    using DevExpress.Utils;
    using DevExpress.Utils.Localization;
    using DevExpress.Xpf.Core;
    public class XpfRichEditResLocalizer : DXResXLocalizer<RichEditControlStringId> {
        protected override ResourceManager CreateResourceManagerCore() {
            return new ResourceManager("DevExpress.XtraRichEdit.LocalizationRes", typeof(XpfRichEditResLocalizer).Assembly);
        }
        public XpfRichEditResLocalizer() : base(new XpfRichEditLocalizer()) { }
    }
}
