/*
 * Sets up the table-positioning view model. It takes the default unit from the control's UI unit
 * and fills the four picker lists from the keys of the combo editors' static tables. It then
 * copies the alignments, relative offsets, anchor types, move-with-text flag and margins from
 * Controller. Only after that does it compute the four displayed position and position-type values
 * through the Get methods.
 */
using System.Linq;
using DevExpress.Xpf.RichEdit.UI;

namespace DevExpress.XtraRichEdit.ViewModel {
    public partial class TablePositioningViewModel {
        /// <summary>
        /// Fills the pickers and copies the controller's values. Alignments are copied before the
        /// anchors, so the anchor rules see the table's own alignment.
        /// </summary>
        void Initialize() {
            DefaultUnitType = Parameters.Control.InnerControl.UIUnit;
            // ToArray copies the keys into a new array, so each picker holds a snapshot of the
            // table's keys as they are at this call.
            HorizontalAlignDataSource = TableHorizontalRelativePositionComboBoxEdit.HorizontalAlignModeTable.Keys.ToArray();
            VerticalAlignDataSource = TableVerticalRelativePositionComboBoxEdit.VerticalAlignModeTable.Keys.ToArray();
            HorizontalAnchorTypesDataSource = TableHorizontalPositionTypeComboBoxEdit.HorizontalAnchorTypesTable.Keys.ToArray();
            VerticalAnchorTypesDataSource = TableVerticalPositionTypeComboBoxEdit.VerticalAnchorTypesTable.Keys.ToArray();
            HorizontalAlign = Controller.HorizontalAlign;
            VerticalAlign = Controller.VerticalAlign;
            OffsetXRelative = Controller.OffsetXRelative;
            OffsetYRelative = Controller.OffsetYRelative;
            HorizontalAnchorType = Controller.HorizontalAnchorType;
            VerticalAnchorType = Controller.VerticalAnchorType;
            MoveWithText = Controller.MoveWithText;
            MarginLeft = Controller.MarginLeft;
            MarginTop = Controller.MarginTop;
            MarginRight = Controller.MarginRight;
            MarginBottom = Controller.MarginBottom;
            // These four run only after all the Controller values above have been copied.
            HorizontalPosition = GetHorizontalPosition();
            VerticalPosition = GetVerticalPosition();
            HorizontalAnchorTypePosition = GetHorizontalPositionType();
            VerticalAnchorTypePosition = GetVerticalPositionType();
        }
    }
}
