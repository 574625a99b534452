// Stand-in for the engine's localizer and its string ids, with plain English texts. The table
// style regions are named as the table style dialog maps each id to a region.
using System.Collections.Generic;
using DevExpress.Utils.Localization;

namespace DevExpress.XtraRichEdit.Localization {
	public enum XtraRichEditStringId {
		Commmon_Name,
		PageMarginsFormat_Normal, PageMarginsFormat_Narrow, PageMarginsFormat_Moderate, PageMarginsFormat_Wide,
		NewStyleNameIsEmpty, NewStyleNameIsInvalid,
		NumberingListForm_None, NumberingListForm_Space, NumberingListForm_Tab,
		FormTableStyle_AlignTopLeft, FormTableStyle_AlignTopCenter, FormTableStyle_AlignTopRight,
		FormTableStyle_AlignCenterLeft, FormTableStyle_AlignCenterCenter, FormTableStyle_AlignCenterRight,
		FormTableStyle_AlignBottomLeft, FormTableStyle_AlignBottomCenter, FormTableStyle_AlignBottomRight,
		FormTableStyle_ComboBoxItem_WholeTable, FormTableStyle_ComboBoxItem_FirstRow, FormTableStyle_ComboBoxItem_LastRow,
		FormTableStyle_ComboBoxItem_FirstColumn, FormTableStyle_ComboBoxItem_LastColumn,
		FormTableStyle_ComboBoxItem_OddRowBanding, FormTableStyle_ComboBoxItem_EvenRowBanding,
		FormTableStyle_ComboBoxItem_OddColumnBanding, FormTableStyle_ComboBoxItem_EvenColumnBanding,
		FormTableStyle_ComboBoxItem_NWCell, FormTableStyle_ComboBoxItem_NECell,
		FormTableStyle_ComboBoxItem_SWCell, FormTableStyle_ComboBoxItem_SECell
	}
	public class XtraRichEditLocalizer : XtraLocalizer<XtraRichEditStringId> {
		static readonly Dictionary<XtraRichEditStringId, string> texts = new Dictionary<XtraRichEditStringId, string> {
			{ XtraRichEditStringId.Commmon_Name, "Name" },
			{ XtraRichEditStringId.PageMarginsFormat_Normal, "Normal: Left {0}, Top {1}, Right {2}, Bottom {3}" },
			{ XtraRichEditStringId.PageMarginsFormat_Narrow, "Narrow: Left {0}, Top {1}, Right {2}, Bottom {3}" },
			{ XtraRichEditStringId.PageMarginsFormat_Moderate, "Moderate: Left {0}, Top {1}, Right {2}, Bottom {3}" },
			{ XtraRichEditStringId.PageMarginsFormat_Wide, "Wide: Left {0}, Top {1}, Right {2}, Bottom {3}" },
			{ XtraRichEditStringId.NewStyleNameIsEmpty, "The style name cannot be empty." },
			{ XtraRichEditStringId.NewStyleNameIsInvalid, "A style with this name already exists." },
			{ XtraRichEditStringId.NumberingListForm_None, "Nothing" },
			{ XtraRichEditStringId.NumberingListForm_Space, "Space" },
			{ XtraRichEditStringId.NumberingListForm_Tab, "Tab character" },
			{ XtraRichEditStringId.FormTableStyle_AlignTopLeft, "Align Top Left" },
			{ XtraRichEditStringId.FormTableStyle_AlignTopCenter, "Align Top Center" },
			{ XtraRichEditStringId.FormTableStyle_AlignTopRight, "Align Top Right" },
			{ XtraRichEditStringId.FormTableStyle_AlignCenterLeft, "Align Center Left" },
			{ XtraRichEditStringId.FormTableStyle_AlignCenterCenter, "Align Center" },
			{ XtraRichEditStringId.FormTableStyle_AlignCenterRight, "Align Center Right" },
			{ XtraRichEditStringId.FormTableStyle_AlignBottomLeft, "Align Bottom Left" },
			{ XtraRichEditStringId.FormTableStyle_AlignBottomCenter, "Align Bottom Center" },
			{ XtraRichEditStringId.FormTableStyle_AlignBottomRight, "Align Bottom Right" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_WholeTable, "Whole table" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_FirstRow, "Total row" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_LastRow, "Last column" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_FirstColumn, "Header row" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_LastColumn, "First column" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_OddRowBanding, "Top left cell" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_EvenRowBanding, "Top right cell" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_OddColumnBanding, "Odd banded columns" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_EvenColumnBanding, "Even banded columns" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_NWCell, "Even banded rows" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_NECell, "Odd banded rows" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_SWCell, "Bottom right cell" },
			{ XtraRichEditStringId.FormTableStyle_ComboBoxItem_SECell, "Bottom left cell" }
		};
		static XtraRichEditLocalizer() {
			if (Active == null)
				Active = new XtraRichEditLocalizer();
		}
		public static string GetString(XtraRichEditStringId id) {
			return Active.GetLocalizedString(id);
		}
		public override string GetLocalizedString(XtraRichEditStringId id) {
			string result;
			return texts.TryGetValue(id, out result) ? result : id.ToString();
		}
	}
}
