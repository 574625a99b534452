/*
 * Enumerates two caption templates, for style and table style gallery items.
 */
namespace DevExpress.Xpf.RichEdit.Themes {
    public enum BarItemTemplates {
        StyleGalleryItemCaption,
        TableStyleGalleryItemCaption
    }
}
