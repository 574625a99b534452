/*
 * Declares the ids of the control's texts and a localizer that maps each id to a fixed English
 * text. The static GetString reads through whichever localizer is Active, so a resource-backed or
 * custom localizer set there decides the text shown.
 */
namespace DevExpress.Xpf.RichEdit.Localization {
	using System.Collections.Generic;
	using DevExpress.Utils.Localization;
	/// <summary>
	/// Only ids are declared here; each member has one entry in the texts table below, so none
	/// reaches the name fallback as things stand.
	/// </summary>
	public enum RichEditControlStringId {
		Caption_BookmarkFormAddButton,
		TablePositioningForm_HorizontalPositionAlignmentLeft,
		TablePositioningForm_HorizontalPositionAlignmentCenter,
		TablePositioningForm_HorizontalPositionAlignmentRight,
		TablePositioningForm_HorizontalPositionAlignmentInside,
		TablePositioningForm_HorizontalPositionAlignmentOutside,
		TablePositioningForm_HorizontalPositionTypeColumn,
		TablePositioningForm_HorizontalPositionTypeMargin,
		TablePositioningForm_HorizontalPositionTypePage,
		TablePositioningForm_VerticalPositionAlignmentTop,
		TablePositioningForm_VerticalPositionAlignmentCenter,
		TablePositioningForm_VerticalPositionAlignmentBottom,
		TablePositioningForm_VerticalPositionAlignmentInside,
		TablePositioningForm_VerticalPositionAlignmentOutside,
		TablePositioningForm_VerticalPositionTypeMargin,
		TablePositioningForm_VerticalPositionTypePage,
		TablePositioningForm_VerticalPositionTypeParagraph
	}
	/// <summary>
	/// The control's default English texts. Its static setup makes the resource-backed localizer,
	/// which falls back to these texts, the active one.
	/// </summary>
	public class XpfRichEditLocalizer : XtraLocalizer<RichEditControlStringId> {
		/// <summary>
		/// Horizontal and vertical ids share words, for example both Center ids map to "Center", so
		/// a translation can split them later without touching callers.
		/// </summary>
		static readonly Dictionary<RichEditControlStringId, string> texts = new Dictionary<RichEditControlStringId, string> {
			{ RichEditControlStringId.Caption_BookmarkFormAddButton, "Add" },
			{ RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentLeft, "Left" },
			{ RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentCenter, "Center" },
			{ RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentRight, "Right" },
			{ RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentInside, "Inside" },
			{ RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentOutside, "Outside" },
			{ RichEditControlStringId.TablePositioningForm_HorizontalPositionTypeColumn, "Column" },
			{ RichEditControlStringId.TablePositioningForm_HorizontalPositionTypeMargin, "Margin" },
			{ RichEditControlStringId.TablePositioningForm_HorizontalPositionTypePage, "Page" },
			{ RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentTop, "Top" },
			{ RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentCenter, "Center" },
			{ RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentBottom, "Bottom" },
			{ RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentInside, "Inside" },
			{ RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentOutside, "Outside" },
			{ RichEditControlStringId.TablePositioningForm_VerticalPositionTypeMargin, "Margin" },
			{ RichEditControlStringId.TablePositioningForm_VerticalPositionTypePage, "Page" },
			{ RichEditControlStringId.TablePositioningForm_VerticalPositionTypeParagraph, "Paragraph" }
		};
		/// <summary>
		/// GetString is declared in this class, so calling it runs this constructor first. Checking
		/// for null keeps any localizer that was already assigned instead of replacing it.
		/// </summary>
		static XpfRichEditLocalizer() {
			if (Active == null)
				Active = new XpfRichEditResLocalizer();
		}
		/// <summary>
		/// The result depends on Active, not on this class's table; a localizer set by the
		/// application wins over the defaults.
		/// </summary>
		public static string GetString(RichEditControlStringId id) {
			return Active.GetLocalizedString(id);
		}
		public override string GetLocalizedString(RichEditControlStringId id) {
			string result;
			// An id missing from the table comes back as its member name, for example
			// "Caption_BookmarkFormAddButton", rather than null or an exception.
			return texts.TryGetValue(id, out result) ? result : id.ToString();
		}
	}
}
