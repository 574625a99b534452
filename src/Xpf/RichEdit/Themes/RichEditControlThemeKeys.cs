/*
 * Enumerates keys for background, border, page border and comment templates, brushes, paddings,
 * styles and ribbon templates; some come in pairs with an empty variant, such as RibbonTemplate
 * with EmptyRibbonTemplate and CommentControlTemplate with EmptyCommentControlTemplate.
 */
namespace DevExpress.Xpf.RichEdit.Themes {
    public enum RichEditControlThemeKeys {
        BackgroundControlTemplate,
        BorderControlTemplate,
        PrintLayoutViewPageBorderControlTemplate,
        SimpleViewPageBorderControlTemplate,
        DraftViewPageBorderControlTemplate,
        RichEditCommentBorderControlTemplate,
        ResizePicturePlaceholderRectangleStyle,
        SelectionPathStyle,
        PageNumberWindowControlTemplate,
        RichEditBackgroundBrush,
        RichEditForegroundBrush,
        RichEditViewCommentsPresenterControlTemplate,
        CommentsAreaLeftPadding,
        CommentsAreaRightPadding,
        CommentContentPadding,
        CommentMoreButtonStyle,
        CommentLineOffset,
        RibbonTemplate,
        EmptyRibbonTemplate,
        CommentControlTemplate,
        EmptyCommentControlTemplate
    }
}
