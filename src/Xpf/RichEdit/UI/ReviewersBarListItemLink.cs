/*
 * Defines bar and ribbon items for the review commands. Most are thin subclasses that preset
 * display options, and one split check item takes its checked state from the rich edit control's
 * track-changes command.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;

namespace DevExpress.Xpf.RichEdit.UI
{
    #pragma warning disable 1591
    public class ReviewersBarListItemLink : BarListItemLink { }


    public class TrackChangesBarSplitCheckItem : BarSplitCheckItem
    {
        /// <summary>
        /// When an editor is attached, the requested value is ignored. The track-changes command is
        /// refreshed with UpdateState(true), and its IsChecked is returned so that the button
        /// follows the command. Without an editor, the base coercion applies.
        /// </summary>
        protected override bool? OnIsCheckedCoerce(bool? value)
        {
            RichEditControl richEditControl = RichEditControl.GetRichEdit(this);
            if (richEditControl != null) {
                RichEditUICommand command = (RichEditUICommand)richEditControl.CommandProvider.TrackChangesSubItem;
                command.UpdateState(true);
                return command.IsChecked;
            } else
                return base.OnIsCheckedCoerce(value);
        }
    }



    public class RevisionSplitButtonItem : BarSplitButtonItem { }

    public class ShowMarkupItem : RevisionSplitButtonItem
    {
        public ShowMarkupItem()
        {
            this.ActAsDropDown = true;
            this.RibbonStyle = Bars.RibbonItemStyles.SmallWithText;
        }
    }

    public class ChangeDisplayForReviewModeItem : BarEditItem
    {
        public ChangeDisplayForReviewModeItem()
        {
            // Fixed width for the editor part that shows the selected display mode.
            this.EditWidth = 120;
            this.RibbonStyle = Bars.RibbonItemStyles.SmallWithText;
            this.BarItemDisplayMode = Bars.BarItemDisplayMode.ContentAndGlyph;
        }
    }
    #pragma warning restore 1591
}
