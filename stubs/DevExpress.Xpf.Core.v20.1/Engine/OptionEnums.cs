// Stand-in for the engine's option enums and the colour conversions between WPF and System.Drawing.
using System;

namespace DevExpress.XtraRichEdit {
	public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
	public enum UpdateLockedFields { Never, Always, DocVariableOnly }
	public enum PasteMode { Styled, Unstyled }
	public enum RichEditBaseValueSource { Auto, Document, Control }
	public enum RichEditBookmarkVisibility { Auto, Visible, Hidden }
	public enum RichEditCommentVisibility { Auto, Visible, Hidden }
	public enum RichEditFormattingMarkVisibility { Auto, Visible, Hidden }
	public enum RichEditRangePermissionVisibility { Auto, Visible, Hidden }
	public enum RichEditRulerVisibility { Auto, Visible, Hidden }
	public enum RichEditTableGridLinesVisibility { Auto, Visible, Hidden }
	public enum ConflictNameAction { Ignore, Rename, Skip }
	public enum PdfBookmarkDisplayMode { None, Default, Bookmarks }
	public enum HtmlImageSourceType { ImageSource, ImageUri }
	public enum FieldsHighlightMode { Auto, Never, Always }
	public enum PageBreakInsertMode { NewLine, CurrentLine }
	public enum PrintPreviewFormKind { BarAndDockingForm, Ribbon }
	public enum RevisionColor { ByAuthor, Auto, Red, Green, Blue, Yellow }
	public enum TableCellRevisionColor { ByAuthor, LightBlue, LightOrange, LightYellow, Pink }
	public enum DisplayInsertionStyle { None, Underline, DoubleUnderline, Bold, Italic }
	public enum DisplayDeletionStyle { None, Strikethrough, DoubleStrikethrough, Hidden }
	public enum DisplayFormatting { None, Bold, Italic, Underline }
	public enum ChangedLinesMarkupPosition { None, OutsideBorder, LeftBorder, RightBorder }
	public static class ColorExtensions {
		public static System.Drawing.Color ToDrawingColor(this System.Windows.Media.Color color) {
			return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
		}
		public static System.Windows.Media.Color ToMediaColor(this System.Drawing.Color color) {
			return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
		}
	}
}
namespace DevExpress.XtraRichEdit.API.Native {
	public enum InsertOptions { MatchDestinationFormatting, KeepSourceFormatting, KeepTextOnly }
}
namespace DevExpress.XtraRichEdit.Export {
	[Flags]
	public enum DocumentPropertyNames { None = 0, Title = 1, Subject = 2, Author = 4, Keywords = 8, Description = 16, All = 31 }
	public enum LineBreakSubstitute { None, Space, Paragraph }
}
namespace DevExpress.XtraRichEdit.Export.Html {
	public enum CssPropertiesExportType { Style, Link, Inline }
	public enum HtmlFontUnit { Point, Pixel }
	public enum ExportRootTag { Html, Body }
	public enum ExportImageSize { Auto, Always }
	public enum HtmlNumberingListExportFormat { HtmlFormat, PlainTextFormat }
	public enum UriExportType { Relative, Absolute }
}
