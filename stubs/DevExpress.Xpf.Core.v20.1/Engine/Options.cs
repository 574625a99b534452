// Stand-in for the rich-text engine's option classes: every value kept as set, a change raising the Changed event.
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Export.Html;
using DevExpress.XtraRichEdit.Import;

namespace DevExpress.XtraRichEdit {
	public class AnnotationOptions : BaseOptions {
		readonly CommentOptions comments = new CommentOptions();
		public CommentOptions Comments { get { return comments; } }
		readonly TrackChangesOptions trackChanges = new TrackChangesOptions();
		public TrackChangesOptions TrackChanges { get { return trackChanges; } }
		public IList<string> VisibleAuthors { get { return comments.VisibleAuthors; } }
		bool showAllAuthors = true;
		public bool ShowAllAuthors { get { return showAllAuthors; } set { SetValue(ref showAllAuthors, value); } }
		string author = string.Empty;
		public string Author { get { return author; } set { SetValue(ref author, value); } }
	}
	public class BookmarkOptions : BaseOptions {
		RichEditBookmarkVisibility visibility;
		public RichEditBookmarkVisibility Visibility { get { return visibility; } set { SetValue(ref visibility, value); } }
		PdfBookmarkDisplayMode displayBookmarksInPdfNavigationPane;
		public PdfBookmarkDisplayMode DisplayBookmarksInPdfNavigationPane { get { return displayBookmarksInPdfNavigationPane; } set { SetValue(ref displayBookmarksInPdfNavigationPane, value); } }
		bool displayUnreferencedPdfBookmarks;
		public bool DisplayUnreferencedPdfBookmarks { get { return displayUnreferencedPdfBookmarks; } set { SetValue(ref displayUnreferencedPdfBookmarks, value); } }
		System.Drawing.Color color;
		public System.Drawing.Color Color { get { return color; } set { SetValue(ref color, value); } }
		ConflictNameAction conflictNameResolution;
		public ConflictNameAction ConflictNameResolution { get { return conflictNameResolution; } set { SetValue(ref conflictNameResolution, value); } }
		bool caseSensitiveNames;
		public bool CaseSensitiveNames { get { return caseSensitiveNames; } set { SetValue(ref caseSensitiveNames, value); } }
	}
	public class CommentOptions : BaseOptions {
		readonly System.Collections.ObjectModel.ObservableCollection<string> visibleAuthors = new System.Collections.ObjectModel.ObservableCollection<string>();
		public System.Collections.ObjectModel.ObservableCollection<string> VisibleAuthors { get { return visibleAuthors; } }
		RichEditCommentVisibility visibility = RichEditCommentVisibility.Visible;
		public RichEditCommentVisibility Visibility { get { return visibility; } set { SetValue(ref visibility, value); } }
		System.Drawing.Color color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
		public System.Drawing.Color Color { get { return color; } set { SetValue(ref color, value); } }
		bool showAllAuthors = true;
		public bool ShowAllAuthors { get { return showAllAuthors; } set { SetValue(ref showAllAuthors, value); } }
		string author = string.Empty;
		public string Author { get { return author; } set { SetValue(ref author, value); } }
		bool highlightCommentedRange = false;
		public bool HighlightCommentedRange { get { return highlightCommentedRange; } set { SetValue(ref highlightCommentedRange, value); } }
	}
	public class DataFormatOptions : BaseOptions {
		bool allowHtml;
		public bool AllowHtml { get { return allowHtml; } set { SetValue(ref allowHtml, value); } }
		bool allowPlainText;
		public bool AllowPlainText { get { return allowPlainText; } set { SetValue(ref allowPlainText, value); } }
		bool allowRtf;
		public bool AllowRtf { get { return allowRtf; } set { SetValue(ref allowRtf, value); } }
		HtmlImageSourceType htmlImageSourceType;
		public HtmlImageSourceType HtmlImageSourceType { get { return htmlImageSourceType; } set { SetValue(ref htmlImageSourceType, value); } }
		string htmlImagePath;
		public string HtmlImagePath { get { return htmlImagePath; } set { SetValue(ref htmlImagePath, value); } }
	}
	public class CopyPasteOptions : BaseOptions {
		DevExpress.XtraRichEdit.API.Native.InsertOptions insertOptions = DevExpress.XtraRichEdit.API.Native.InsertOptions.MatchDestinationFormatting;
		public DevExpress.XtraRichEdit.API.Native.InsertOptions InsertOptions { get { return insertOptions; } set { SetValue(ref insertOptions, value); } }
		DevExpress.XtraRichEdit.API.Native.InsertOptions tabInsertOptions = DevExpress.XtraRichEdit.API.Native.InsertOptions.KeepSourceFormatting;
		public DevExpress.XtraRichEdit.API.Native.InsertOptions TabInsertOptions { get { return tabInsertOptions; } set { SetValue(ref tabInsertOptions, value); } }
		bool maintainDocumentSectionSettings = false;
		public bool MaintainDocumentSectionSettings { get { return maintainDocumentSectionSettings; } set { SetValue(ref maintainDocumentSectionSettings, value); } }
		DevExpress.XtraRichEdit.PasteMode pasteUnstyledRtfMode = DevExpress.XtraRichEdit.PasteMode.Styled;
		public DevExpress.XtraRichEdit.PasteMode PasteUnstyledRtfMode { get { return pasteUnstyledRtfMode; } set { SetValue(ref pasteUnstyledRtfMode, value); } }
	}
	public class DocumentSaveOptions : BaseOptions {
		string defaultFileName = string.Empty;
		public string DefaultFileName { get { return defaultFileName; } set { SetValue(ref defaultFileName, value); } }
		string currentFileName = string.Empty;
		public string CurrentFileName { get { return currentFileName; } set { SetValue(ref currentFileName, value); } }
		DevExpress.XtraRichEdit.DocumentFormat defaultFormat = DevExpress.XtraRichEdit.DocumentFormat.OpenXml;
		public DevExpress.XtraRichEdit.DocumentFormat DefaultFormat { get { return defaultFormat; } set { SetValue(ref defaultFormat, value); } }
		DevExpress.XtraRichEdit.DocumentFormat currentFormat = DevExpress.XtraRichEdit.DocumentFormat.Undefined;
		public DevExpress.XtraRichEdit.DocumentFormat CurrentFormat { get { return currentFormat; } set { SetValue(ref currentFormat, value); } }
	}
	public class HyperlinkOptions : BaseOptions {
		bool showToolTip = true;
		public bool ShowToolTip { get { return showToolTip; } set { SetValue(ref showToolTip, value); } }
		bool enableUriCorrection = true;
		public bool EnableUriCorrection { get { return enableUriCorrection; } set { SetValue(ref enableUriCorrection, value); } }
		// Kept as the key code, so that the options load without the Windows Forms assembly.
		int modifierKeys = (int)System.Windows.Forms.Keys.Control;
		public System.Windows.Forms.Keys ModifierKeys { get { return (System.Windows.Forms.Keys)modifierKeys; } set { SetValue(ref modifierKeys, (int)value); } }
	}
	public class RichEditLayoutOptions : BaseOptions {
		readonly DraftViewLayoutOptions draftView = new DraftViewLayoutOptions();
		public DraftViewLayoutOptions DraftView { get { return draftView; } }
		readonly PrintLayoutViewLayoutOptions printLayoutView = new PrintLayoutViewLayoutOptions();
		public PrintLayoutViewLayoutOptions PrintLayoutView { get { return printLayoutView; } }
		readonly SimpleViewLayoutOptions simpleView = new SimpleViewLayoutOptions();
		public SimpleViewLayoutOptions SimpleView { get { return simpleView; } }
	}
	public class RichEditMailMergeOptions : BaseOptions {
		readonly MailMergeCustomSeparators customSeparators = new MailMergeCustomSeparators();
		public MailMergeCustomSeparators CustomSeparators { get { return customSeparators; } }
		object dataSource;
		public object DataSource { get { return dataSource; } set { SetValue(ref dataSource, value); } }
		string dataMember = string.Empty;
		public string DataMember { get { return dataMember; } set { SetValue(ref dataMember, value); } }
		string fieldNameFormatString = "«{0}»";
		public string FieldNameFormatString { get { return fieldNameFormatString; } set { SetValue(ref fieldNameFormatString, value); } }
		bool viewMergedData = false;
		public bool ViewMergedData { get { return viewMergedData; } set { SetValue(ref viewMergedData, value); } }
		int activeRecord = 0;
		public int ActiveRecord { get { return activeRecord; } set { SetValue(ref activeRecord, value); } }
		bool keepLastParagraph = false;
		public bool KeepLastParagraph { get { return keepLastParagraph; } set { SetValue(ref keepLastParagraph, value); } }
	}
	public class SpellCheckerOptions : BaseOptions {
		bool autoDetectDocumentCulture = true;
		public bool AutoDetectDocumentCulture { get { return autoDetectDocumentCulture; } set { SetValue(ref autoDetectDocumentCulture, value); } }
		bool ignoreNoProof = false;
		public bool IgnoreNoProof { get { return ignoreNoProof; } set { SetValue(ref ignoreNoProof, value); } }
		int upperErrorLimit = 2000;
		public int UpperErrorLimit { get { return upperErrorLimit; } set { SetValue(ref upperErrorLimit, value); } }
		int lowerErrorLimit = 1000;
		public int LowerErrorLimit { get { return lowerErrorLimit; } set { SetValue(ref lowerErrorLimit, value); } }
		bool clearErrorsAfterLimitExceeded = true;
		public bool ClearErrorsAfterLimitExceeded { get { return clearErrorsAfterLimitExceeded; } set { SetValue(ref clearErrorsAfterLimitExceeded, value); } }
	}
	public class TableOptions : BaseOptions {
		RichEditTableGridLinesVisibility gridLines = RichEditTableGridLinesVisibility.Auto;
		public RichEditTableGridLinesVisibility GridLines { get { return gridLines; } set { SetValue(ref gridLines, value); } }
	}
	public class DocDocumentExporterCompatibilityOptions : BaseOptions {
		bool allowNonLinkedListDefinitions = false;
		public bool AllowNonLinkedListDefinitions { get { return allowNonLinkedListDefinitions; } set { SetValue(ref allowNonLinkedListDefinitions, value); } }
	}
	public class DocumentCapabilitiesOptions : BaseOptions {
		readonly NumberingOptions numbering = new NumberingOptions();
		public NumberingOptions Numbering { get { return numbering; } }
		DocumentCapability paragraphFrames = DocumentCapability.Default;
		public DocumentCapability ParagraphFrames { get { return paragraphFrames; } set { SetValue(ref paragraphFrames, value); } }
		DocumentCapability characterFormatting = DocumentCapability.Default;
		public DocumentCapability CharacterFormatting { get { return characterFormatting; } set { SetValue(ref characterFormatting, value); } }
		DocumentCapability paragraphFormatting = DocumentCapability.Default;
		public DocumentCapability ParagraphFormatting { get { return paragraphFormatting; } set { SetValue(ref paragraphFormatting, value); } }
		DocumentCapability inlinePictures = DocumentCapability.Default;
		public DocumentCapability InlinePictures { get { return inlinePictures; } set { SetValue(ref inlinePictures, value); } }
		DocumentCapability paragraphs = DocumentCapability.Default;
		public DocumentCapability Paragraphs { get { return paragraphs; } set { SetValue(ref paragraphs, value); } }
		DocumentCapability characterStyle = DocumentCapability.Default;
		public DocumentCapability CharacterStyle { get { return characterStyle; } set { SetValue(ref characterStyle, value); } }
		DocumentCapability paragraphStyle = DocumentCapability.Default;
		public DocumentCapability ParagraphStyle { get { return paragraphStyle; } set { SetValue(ref paragraphStyle, value); } }
		DocumentCapability tableStyle = DocumentCapability.Default;
		public DocumentCapability TableStyle { get { return tableStyle; } set { SetValue(ref tableStyle, value); } }
		DocumentCapability hyperlinks = DocumentCapability.Default;
		public DocumentCapability Hyperlinks { get { return hyperlinks; } set { SetValue(ref hyperlinks, value); } }
		DocumentCapability bookmarks = DocumentCapability.Default;
		public DocumentCapability Bookmarks { get { return bookmarks; } set { SetValue(ref bookmarks, value); } }
		DocumentCapability paragraphTabs = DocumentCapability.Default;
		public DocumentCapability ParagraphTabs { get { return paragraphTabs; } set { SetValue(ref paragraphTabs, value); } }
		DocumentCapability tabSymbol = DocumentCapability.Default;
		public DocumentCapability TabSymbol { get { return tabSymbol; } set { SetValue(ref tabSymbol, value); } }
		DocumentCapability undo = DocumentCapability.Default;
		public DocumentCapability Undo { get { return undo; } set { SetValue(ref undo, value); } }
		DocumentCapability sections = DocumentCapability.Default;
		public DocumentCapability Sections { get { return sections; } set { SetValue(ref sections, value); } }
		DocumentCapability headersFooters = DocumentCapability.Default;
		public DocumentCapability HeadersFooters { get { return headersFooters; } set { SetValue(ref headersFooters, value); } }
		DocumentCapability tables = DocumentCapability.Default;
		public DocumentCapability Tables { get { return tables; } set { SetValue(ref tables, value); } }
		DocumentCapability footNotes = DocumentCapability.Default;
		public DocumentCapability FootNotes { get { return footNotes; } set { SetValue(ref footNotes, value); } }
		DocumentCapability endNotes = DocumentCapability.Default;
		public DocumentCapability EndNotes { get { return endNotes; } set { SetValue(ref endNotes, value); } }
		DocumentCapability floatingObjects = DocumentCapability.Default;
		public DocumentCapability FloatingObjects { get { return floatingObjects; } set { SetValue(ref floatingObjects, value); } }
		DocumentCapability comments = DocumentCapability.Default;
		public DocumentCapability Comments { get { return comments; } set { SetValue(ref comments, value); } }
		DocumentCapability fields = DocumentCapability.Default;
		public DocumentCapability Fields { get { return fields; } set { SetValue(ref fields, value); } }
		DocumentCapability inlineShapes = DocumentCapability.Default;
		public DocumentCapability InlineShapes { get { return inlineShapes; } set { SetValue(ref inlineShapes, value); } }
		DocumentCapability trackChanges = DocumentCapability.Default;
		public DocumentCapability TrackChanges { get { return trackChanges; } set { SetValue(ref trackChanges, value); } }
		DocumentCapability paragraphBorders = DocumentCapability.Default;
		public DocumentCapability ParagraphBorders { get { return paragraphBorders; } set { SetValue(ref paragraphBorders, value); } }
	}
	public class DocumentSearchOptions : BaseOptions {
		int regExResultMaxGuaranteedLength = 128;
		public int RegExResultMaxGuaranteedLength { get { return regExResultMaxGuaranteedLength; } set { SetValue(ref regExResultMaxGuaranteedLength, value); } }
	}
	public class DraftViewLayoutOptions : BaseOptions {
		bool allowTablesToExtendIntoMargins = true;
		public bool AllowTablesToExtendIntoMargins { get { return allowTablesToExtendIntoMargins; } set { SetValue(ref allowTablesToExtendIntoMargins, value); } }
		bool matchHorizontalTableIndentsToTextEdge = false;
		public bool MatchHorizontalTableIndentsToTextEdge { get { return matchHorizontalTableIndentsToTextEdge; } set { SetValue(ref matchHorizontalTableIndentsToTextEdge, value); } }
	}
	public class FieldOptions : BaseOptions {
		FieldsHighlightMode highlightMode = FieldsHighlightMode.Auto;
		public FieldsHighlightMode HighlightMode { get { return highlightMode; } set { SetValue(ref highlightMode, value); } }
		System.Drawing.Color highlightColor = System.Drawing.Color.FromArgb(255, 192, 192, 192);
		public System.Drawing.Color HighlightColor { get { return highlightColor; } set { SetValue(ref highlightColor, value); } }
		bool useCurrentCultureDateTimeFormat = false;
		public bool UseCurrentCultureDateTimeFormat { get { return useCurrentCultureDateTimeFormat; } set { SetValue(ref useCurrentCultureDateTimeFormat, value); } }
		UpdateLockedFields updateLockedFields = UpdateLockedFields.DocVariableOnly;
		public UpdateLockedFields UpdateLockedFields { get { return updateLockedFields; } set { SetValue(ref updateLockedFields, value); } }
		bool clearUnhandledDocVariableField = true;
		public bool ClearUnhandledDocVariableField { get { return clearUnhandledDocVariableField; } set { SetValue(ref clearUnhandledDocVariableField, value); } }
		bool updateDocVariablesBeforePrint = true;
		public bool UpdateDocVariablesBeforePrint { get { return updateDocVariablesBeforePrint; } set { SetValue(ref updateDocVariablesBeforePrint, value); } }
		bool updateDocVariablesBeforeCopy = true;
		public bool UpdateDocVariablesBeforeCopy { get { return updateDocVariablesBeforeCopy; } set { SetValue(ref updateDocVariablesBeforeCopy, value); } }
		bool updateFieldsOnPaste = true;
		public bool UpdateFieldsOnPaste { get { return updateFieldsOnPaste; } set { SetValue(ref updateFieldsOnPaste, value); } }
		bool updateHyperlinksOnLoad = true;
		public bool UpdateHyperlinksOnLoad { get { return updateHyperlinksOnLoad; } set { SetValue(ref updateHyperlinksOnLoad, value); } }
		bool throwExceptionOnInvalidFormatSwitch = true;
		public bool ThrowExceptionOnInvalidFormatSwitch { get { return throwExceptionOnInvalidFormatSwitch; } set { SetValue(ref throwExceptionOnInvalidFormatSwitch, value); } }
		bool updateFieldsInTextBoxes = false;
		public bool UpdateFieldsInTextBoxes { get { return updateFieldsInTextBoxes; } set { SetValue(ref updateFieldsInTextBoxes, value); } }
	}
	public class FormattingMarkVisibilityOptions : BaseOptions {
		RichEditFormattingMarkVisibility paragraphMark = RichEditFormattingMarkVisibility.Auto;
		public RichEditFormattingMarkVisibility ParagraphMark { get { return paragraphMark; } set { SetValue(ref paragraphMark, value); } }
		RichEditFormattingMarkVisibility tabCharacter = RichEditFormattingMarkVisibility.Auto;
		public RichEditFormattingMarkVisibility TabCharacter { get { return tabCharacter; } set { SetValue(ref tabCharacter, value); } }
		RichEditFormattingMarkVisibility space = RichEditFormattingMarkVisibility.Auto;
		public RichEditFormattingMarkVisibility Space { get { return space; } set { SetValue(ref space, value); } }
		RichEditFormattingMarkVisibility separator = RichEditFormattingMarkVisibility.Auto;
		public RichEditFormattingMarkVisibility Separator { get { return separator; } set { SetValue(ref separator, value); } }
		RichEditFormattingMarkVisibility hiddenText = RichEditFormattingMarkVisibility.Auto;
		public RichEditFormattingMarkVisibility HiddenText { get { return hiddenText; } set { SetValue(ref hiddenText, value); } }
	}
	public class HorizontalRulerOptions : BaseOptions {
		bool showTabs = true;
		public bool ShowTabs { get { return showTabs; } set { SetValue(ref showTabs, value); } }
		bool showLeftIndent = true;
		public bool ShowLeftIndent { get { return showLeftIndent; } set { SetValue(ref showLeftIndent, value); } }
		bool showRightIndent = true;
		public bool ShowRightIndent { get { return showRightIndent; } set { SetValue(ref showRightIndent, value); } }
		RichEditRulerVisibility visibility = RichEditRulerVisibility.Auto;
		public RichEditRulerVisibility Visibility { get { return visibility; } set { SetValue(ref visibility, value); } }
	}
	public class NumberingOptions : BaseOptions {
		DocumentCapability bulleted = DocumentCapability.Default;
		public DocumentCapability Bulleted { get { return bulleted; } set { SetValue(ref bulleted, value); } }
		DocumentCapability simple = DocumentCapability.Default;
		public DocumentCapability Simple { get { return simple; } set { SetValue(ref simple, value); } }
		DocumentCapability multiLevel = DocumentCapability.Default;
		public DocumentCapability MultiLevel { get { return multiLevel; } set { SetValue(ref multiLevel, value); } }
	}
	public class PrintLayoutViewLayoutOptions : BaseOptions {
		bool allowTablesToExtendIntoMargins = false;
		public bool AllowTablesToExtendIntoMargins { get { return allowTablesToExtendIntoMargins; } set { SetValue(ref allowTablesToExtendIntoMargins, value); } }
		bool matchHorizontalTableIndentsToTextEdge = false;
		public bool MatchHorizontalTableIndentsToTextEdge { get { return matchHorizontalTableIndentsToTextEdge; } set { SetValue(ref matchHorizontalTableIndentsToTextEdge, value); } }
	}
	public class PrintingOptions : BaseOptions {
		bool enablePageBackgroundOnPrint = false;
		public bool EnablePageBackgroundOnPrint { get { return enablePageBackgroundOnPrint; } set { SetValue(ref enablePageBackgroundOnPrint, value); } }
		bool enableCommentBackgroundOnPrint = true;
		public bool EnableCommentBackgroundOnPrint { get { return enableCommentBackgroundOnPrint; } set { SetValue(ref enableCommentBackgroundOnPrint, value); } }
		bool enableCommentFillOnPrint = true;
		public bool EnableCommentFillOnPrint { get { return enableCommentFillOnPrint; } set { SetValue(ref enableCommentFillOnPrint, value); } }
		bool updateDocVariablesBeforePrint = true;
		public bool UpdateDocVariablesBeforePrint { get { return updateDocVariablesBeforePrint; } set { SetValue(ref updateDocVariablesBeforePrint, value); } }
		PrintPreviewFormKind printPreviewFormKind = PrintPreviewFormKind.BarAndDockingForm;
		public PrintPreviewFormKind PrintPreviewFormKind { get { return printPreviewFormKind; } set { SetValue(ref printPreviewFormKind, value); } }
	}
	public class RangePermissionOptions : BaseOptions {
		RichEditRangePermissionVisibility visibility = RichEditRangePermissionVisibility.Auto;
		public RichEditRangePermissionVisibility Visibility { get { return visibility; } set { SetValue(ref visibility, value); } }
		System.Drawing.Color bracketsColor = System.Drawing.Color.FromArgb(255, 127, 127, 127);
		public System.Drawing.Color BracketsColor { get { return bracketsColor; } set { SetValue(ref bracketsColor, value); } }
		System.Drawing.Color highlightBracketsColor = System.Drawing.Color.FromArgb(255, 164, 160, 0);
		public System.Drawing.Color HighlightBracketsColor { get { return highlightBracketsColor; } set { SetValue(ref highlightBracketsColor, value); } }
		System.Drawing.Color highlightColor = System.Drawing.Color.FromArgb(255, 255, 254, 213);
		public System.Drawing.Color HighlightColor { get { return highlightColor; } set { SetValue(ref highlightColor, value); } }
	}
	public class RichEditBehaviorOptions : BaseOptions {
		DocumentCapability rightToLeftTextDirection = DocumentCapability.Default;
		public DocumentCapability RightToLeftTextDirection { get { return rightToLeftTextDirection; } set { SetValue(ref rightToLeftTextDirection, value); } }
		DocumentCapability eastAsianTextAlignment = DocumentCapability.Default;
		public DocumentCapability EastAsianTextAlignment { get { return eastAsianTextAlignment; } set { SetValue(ref eastAsianTextAlignment, value); } }
		DocumentCapability drag = DocumentCapability.Default;
		public DocumentCapability Drag { get { return drag; } set { SetValue(ref drag, value); } }
		DocumentCapability drop = DocumentCapability.Default;
		public DocumentCapability Drop { get { return drop; } set { SetValue(ref drop, value); } }
		DocumentCapability copy = DocumentCapability.Default;
		public DocumentCapability Copy { get { return copy; } set { SetValue(ref copy, value); } }
		DocumentCapability printing = DocumentCapability.Default;
		public DocumentCapability Printing { get { return printing; } set { SetValue(ref printing, value); } }
		DocumentCapability saveAs = DocumentCapability.Default;
		public DocumentCapability SaveAs { get { return saveAs; } set { SetValue(ref saveAs, value); } }
		DocumentCapability save = DocumentCapability.Default;
		public DocumentCapability Save { get { return save; } set { SetValue(ref save, value); } }
		DocumentCapability zooming = DocumentCapability.Default;
		public DocumentCapability Zooming { get { return zooming; } set { SetValue(ref zooming, value); } }
		DocumentCapability showPopupMenu = DocumentCapability.Default;
		public DocumentCapability ShowPopupMenu { get { return showPopupMenu; } set { SetValue(ref showPopupMenu, value); } }
		DocumentCapability officeScrolling = DocumentCapability.Default;
		public DocumentCapability OfficeScrolling { get { return officeScrolling; } set { SetValue(ref officeScrolling, value); } }
		DocumentCapability touch = DocumentCapability.Default;
		public DocumentCapability Touch { get { return touch; } set { SetValue(ref touch, value); } }
		PageBreakInsertMode pageBreakInsertMode = PageBreakInsertMode.NewLine;
		public PageBreakInsertMode PageBreakInsertMode { get { return pageBreakInsertMode; } set { SetValue(ref pageBreakInsertMode, value); } }
		float minZoomFactor = 0.09f;
		public float MinZoomFactor { get { return minZoomFactor; } set { SetValue(ref minZoomFactor, value); } }
		float maxZoomFactor = float.PositiveInfinity;
		public float MaxZoomFactor { get { return maxZoomFactor; } set { SetValue(ref maxZoomFactor, value); } }
		DocumentCapability paste = DocumentCapability.Default;
		public DocumentCapability Paste { get { return paste; } set { SetValue(ref paste, value); } }
		DocumentCapability cut = DocumentCapability.Default;
		public DocumentCapability Cut { get { return cut; } set { SetValue(ref cut, value); } }
		DocumentCapability createNew = DocumentCapability.Default;
		public DocumentCapability CreateNew { get { return createNew; } set { SetValue(ref createNew, value); } }
		DocumentCapability open = DocumentCapability.Default;
		public DocumentCapability Open { get { return open; } set { SetValue(ref open, value); } }
		LineBreakSubstitute pasteLineBreakSubstitution = LineBreakSubstitute.None;
		public LineBreakSubstitute PasteLineBreakSubstitution { get { return pasteLineBreakSubstitution; } set { SetValue(ref pasteLineBreakSubstitution, value); } }
		DocumentCapability encrypt = DocumentCapability.Default;
		public DocumentCapability Encrypt { get { return encrypt; } set { SetValue(ref encrypt, value); } }
		bool pasteSingleCellAsText = false;
		public bool PasteSingleCellAsText { get { return pasteSingleCellAsText; } set { SetValue(ref pasteSingleCellAsText, value); } }
		bool documentPropertiesAutoUpdate = true;
		public bool DocumentPropertiesAutoUpdate { get { return documentPropertiesAutoUpdate; } set { SetValue(ref documentPropertiesAutoUpdate, value); } }
		RichEditBaseValueSource fontSource = RichEditBaseValueSource.Auto;
		public RichEditBaseValueSource FontSource { get { return fontSource; } set { SetValue(ref fontSource, value); } }
		RichEditBaseValueSource foreColorSource = RichEditBaseValueSource.Auto;
		public RichEditBaseValueSource ForeColorSource { get { return foreColorSource; } set { SetValue(ref foreColorSource, value); } }
		string tabMarker = "\t";
		public string TabMarker { get { return tabMarker; } set { SetValue(ref tabMarker, value); } }
		bool useFontSubstitution = true;
		public bool UseFontSubstitution { get { return useFontSubstitution; } set { SetValue(ref useFontSubstitution, value); } }
		bool useThemeFonts = true;
		public bool UseThemeFonts { get { return useThemeFonts; } set { SetValue(ref useThemeFonts, value); } }
		bool overtypeAllowed = true;
		public bool OvertypeAllowed { get { return overtypeAllowed; } set { SetValue(ref overtypeAllowed, value); } }
		bool keepTextHighlightingOnClearFormatting = true;
		public bool KeepTextHighlightingOnClearFormatting { get { return keepTextHighlightingOnClearFormatting; } set { SetValue(ref keepTextHighlightingOnClearFormatting, value); } }
	}
	public class SimpleViewLayoutOptions : BaseOptions {
		bool allowTablesToExtendIntoMargins = true;
		public bool AllowTablesToExtendIntoMargins { get { return allowTablesToExtendIntoMargins; } set { SetValue(ref allowTablesToExtendIntoMargins, value); } }
		bool matchHorizontalTableIndentsToTextEdge = true;
		public bool MatchHorizontalTableIndentsToTextEdge { get { return matchHorizontalTableIndentsToTextEdge; } set { SetValue(ref matchHorizontalTableIndentsToTextEdge, value); } }
		bool resizeTablesToFitContent = false;
		public bool ResizeTablesToFitContent { get { return resizeTablesToFitContent; } set { SetValue(ref resizeTablesToFitContent, value); } }
	}
	public class TrackChangesOptions : BaseOptions {
		RevisionColor insertionColor = RevisionColor.ByAuthor;
		public RevisionColor InsertionColor { get { return insertionColor; } set { SetValue(ref insertionColor, value); } }
		RevisionColor deletionColor = RevisionColor.ByAuthor;
		public RevisionColor DeletionColor { get { return deletionColor; } set { SetValue(ref deletionColor, value); } }
		RevisionColor movedFromColor = RevisionColor.Green;
		public RevisionColor MovedFromColor { get { return movedFromColor; } set { SetValue(ref movedFromColor, value); } }
		RevisionColor movedToColor = RevisionColor.Green;
		public RevisionColor MovedToColor { get { return movedToColor; } set { SetValue(ref movedToColor, value); } }
		RevisionColor formattingColor = RevisionColor.ByAuthor;
		public RevisionColor FormattingColor { get { return formattingColor; } set { SetValue(ref formattingColor, value); } }
		TableCellRevisionColor insertedCellColor = TableCellRevisionColor.LightBlue;
		public TableCellRevisionColor InsertedCellColor { get { return insertedCellColor; } set { SetValue(ref insertedCellColor, value); } }
		TableCellRevisionColor deletedCellColor = TableCellRevisionColor.Pink;
		public TableCellRevisionColor DeletedCellColor { get { return deletedCellColor; } set { SetValue(ref deletedCellColor, value); } }
		TableCellRevisionColor mergedCellColor = TableCellRevisionColor.LightYellow;
		public TableCellRevisionColor MergedCellColor { get { return mergedCellColor; } set { SetValue(ref mergedCellColor, value); } }
		TableCellRevisionColor splitCellColor = TableCellRevisionColor.LightOrange;
		public TableCellRevisionColor SplitCellColor { get { return splitCellColor; } set { SetValue(ref splitCellColor, value); } }
		DisplayForReviewMode displayForReviewMode = DisplayForReviewMode.AllMarkup;
		public DisplayForReviewMode DisplayForReviewMode { get { return displayForReviewMode; } set { SetValue(ref displayForReviewMode, value); } }
		DisplayInsertionStyle displayInsertionStyle = DisplayInsertionStyle.Underline;
		public DisplayInsertionStyle DisplayInsertionStyle { get { return displayInsertionStyle; } set { SetValue(ref displayInsertionStyle, value); } }
		DisplayDeletionStyle displayDeletionStyle = DisplayDeletionStyle.Strikethrough;
		public DisplayDeletionStyle DisplayDeletionStyle { get { return displayDeletionStyle; } set { SetValue(ref displayDeletionStyle, value); } }
		ChangedLinesMarkupPosition changedLinesMarkupPosition = ChangedLinesMarkupPosition.OutsideBorder;
		public ChangedLinesMarkupPosition ChangedLinesMarkupPosition { get { return changedLinesMarkupPosition; } set { SetValue(ref changedLinesMarkupPosition, value); } }
		DisplayDeletionStyle displayMovedFromStyle = DisplayDeletionStyle.DoubleStrikethrough;
		public DisplayDeletionStyle DisplayMovedFromStyle { get { return displayMovedFromStyle; } set { SetValue(ref displayMovedFromStyle, value); } }
		DisplayInsertionStyle displayMovedToStyle = DisplayInsertionStyle.DoubleUnderline;
		public DisplayInsertionStyle DisplayMovedToStyle { get { return displayMovedToStyle; } set { SetValue(ref displayMovedToStyle, value); } }
		DisplayFormatting displayFormatting = DisplayFormatting.None;
		public DisplayFormatting DisplayFormatting { get { return displayFormatting; } set { SetValue(ref displayFormatting, value); } }
	}
	public class VerticalRulerOptions : BaseOptions {
		RichEditRulerVisibility visibility = RichEditRulerVisibility.Auto;
		public RichEditRulerVisibility Visibility { get { return visibility; } set { SetValue(ref visibility, value); } }
	}
}
namespace DevExpress.XtraRichEdit.Export {
	/// <summary>
	/// Unlike DevExpress, where this class is abstract and each derived exporter options class
	/// gives its own document format through a Format property, this stub class can be created
	/// directly and has no Format property.
	/// </summary>
	public class DocumentExporterOptions : BaseOptions {
		string targetUri;
		public string TargetUri { get { return targetUri; } set { SetValue(ref targetUri, value); } }
		DocumentPropertyNames exportedDocumentProperties = DocumentPropertyNames.All;
		public DocumentPropertyNames ExportedDocumentProperties { get { return exportedDocumentProperties; } set { SetValue(ref exportedDocumentProperties, value); } }
	}
	public class DocDocumentExporterOptions : DocumentExporterOptions {

	}
	public class HtmlDocumentExporterOptions : DocumentExporterOptions {
		HtmlNumberingListExportFormat htmlNumberingListExportFormat = HtmlNumberingListExportFormat.HtmlFormat;
		public HtmlNumberingListExportFormat HtmlNumberingListExportFormat { get { return htmlNumberingListExportFormat; } set { SetValue(ref htmlNumberingListExportFormat, value); } }
		CssPropertiesExportType cssPropertiesExportType = CssPropertiesExportType.Style;
		public CssPropertiesExportType CssPropertiesExportType { get { return cssPropertiesExportType; } set { SetValue(ref cssPropertiesExportType, value); } }
		UriExportType uriExportType = UriExportType.Relative;
		public UriExportType UriExportType { get { return uriExportType; } set { SetValue(ref uriExportType, value); } }
		ExportRootTag exportRootTag = ExportRootTag.Html;
		public ExportRootTag ExportRootTag { get { return exportRootTag; } set { SetValue(ref exportRootTag, value); } }
		ExportImageSize exportImageSize = ExportImageSize.Auto;
		public ExportImageSize ExportImageSize { get { return exportImageSize; } set { SetValue(ref exportImageSize, value); } }
		bool keepExternalImageSize = (bool)false;
		public bool KeepExternalImageSize { get { return keepExternalImageSize; } set { SetValue(ref keepExternalImageSize, value); } }
		bool keepLineSpacing = (bool)true;
		public bool KeepLineSpacing { get { return keepLineSpacing; } set { SetValue(ref keepLineSpacing, value); } }
		Encoding encoding = Encoding.UTF8;
		public Encoding Encoding { get { return encoding; } set { SetValue(ref encoding, value); } }
		bool embedImages = (bool)false;
		public bool EmbedImages { get { return embedImages; } set { SetValue(ref embedImages, value); } }
		bool defaultCharacterPropertiesExportToCss = (bool)true;
		public bool DefaultCharacterPropertiesExportToCss { get { return defaultCharacterPropertiesExportToCss; } set { SetValue(ref defaultCharacterPropertiesExportToCss, value); } }
		string tabMarker = "\x0009";
		public string TabMarker { get { return tabMarker; } set { SetValue(ref tabMarker, value); } }
		HtmlFontUnit fontUnit = HtmlFontUnit.Point;
		public HtmlFontUnit FontUnit { get { return fontUnit; } set { SetValue(ref fontUnit, value); } }
		bool underlineTocHyperlinks = (bool)true;
		public bool UnderlineTocHyperlinks { get { return underlineTocHyperlinks; } set { SetValue(ref underlineTocHyperlinks, value); } }
		int overrideImageResolution = (int)96;
		public int OverrideImageResolution { get { return overrideImageResolution; } set { SetValue(ref overrideImageResolution, value); } }
		string footNoteNumberStringFormat = string.Empty;
		public string FootNoteNumberStringFormat { get { return footNoteNumberStringFormat; } set { SetValue(ref footNoteNumberStringFormat, value); } }
		string endNoteNumberStringFormat = string.Empty;
		public string EndNoteNumberStringFormat { get { return endNoteNumberStringFormat; } set { SetValue(ref endNoteNumberStringFormat, value); } }
		string footNoteNamePrefix = string.Empty;
		public string FootNoteNamePrefix { get { return footNoteNamePrefix; } set { SetValue(ref footNoteNamePrefix, value); } }
		bool useHtml5 = (bool)false;
		public bool UseHtml5 { get { return useHtml5; } set { SetValue(ref useHtml5, value); } }
		bool ignoreParagraphOutlineLevel = (bool)false;
		public bool IgnoreParagraphOutlineLevel { get { return ignoreParagraphOutlineLevel; } set { SetValue(ref ignoreParagraphOutlineLevel, value); } }
		bool useFontSubstitution = (bool)true;
		public bool UseFontSubstitution { get { return useFontSubstitution; } set { SetValue(ref useFontSubstitution, value); } }
		bool exportListItemStyle = (bool)true;
		public bool ExportListItemStyle { get { return exportListItemStyle; } set { SetValue(ref exportListItemStyle, value); } }
		bool ignoreHangingIndentOnNumberingList = (bool)true;
		public bool IgnoreHangingIndentOnNumberingList { get { return ignoreHangingIndentOnNumberingList; } set { SetValue(ref ignoreHangingIndentOnNumberingList, value); } }
		string endNoteNamePrefix = string.Empty;
		public string EndNoteNamePrefix { get { return endNoteNamePrefix; } set { SetValue(ref endNoteNamePrefix, value); } }
	}
	public class MhtDocumentExporterOptions : DocumentExporterOptions {

	}
	public class OpenDocumentExporterOptions : DocumentExporterOptions {

	}
	public class OpenXmlDocumentExporterOptions : DocumentExporterOptions {
		bool alternateImageFolder = false;
		public bool AlternateImageFolder { get { return alternateImageFolder; } set { SetValue(ref alternateImageFolder, value); } }
		bool limitBookmarkNameTo40Chars = true;
		public bool LimitBookmarkNameTo40Chars { get { return limitBookmarkNameTo40Chars; } set { SetValue(ref limitBookmarkNameTo40Chars, value); } }
		bool limitStyleNameTo253Chars = true;
		public bool LimitStyleNameTo253Chars { get { return limitStyleNameTo253Chars; } set { SetValue(ref limitStyleNameTo253Chars, value); } }
		bool limitFontNameTo31Chars = true;
		public bool LimitFontNameTo31Chars { get { return limitFontNameTo31Chars; } set { SetValue(ref limitFontNameTo31Chars, value); } }
		bool exportCompatibilitySettings = true;
		public bool ExportCompatibilitySettings { get { return exportCompatibilitySettings; } set { SetValue(ref exportCompatibilitySettings, value); } }
		bool allowAlternateStyleNames = true;
		public bool AllowAlternateStyleNames { get { return allowAlternateStyleNames; } set { SetValue(ref allowAlternateStyleNames, value); } }
	}
	/// <summary>
	/// This stub class adds nothing to DocumentExporterOptions. The DevExpress plain-text exporter
	/// options have their own settings, such as Encoding, so code that sets them works only against
	/// the library.
	/// </summary>
	public class PlainTextDocumentExporterOptions : DocumentExporterOptions {

	}
	public class RichEditDocumentExportOptions : BaseOptions {
		readonly RtfDocumentExporterOptions rtf = new RtfDocumentExporterOptions();
		public RtfDocumentExporterOptions Rtf { get { return rtf; } }
		readonly PlainTextDocumentExporterOptions plainText = new PlainTextDocumentExporterOptions();
		public PlainTextDocumentExporterOptions PlainText { get { return plainText; } }
		readonly HtmlDocumentExporterOptions html = new HtmlDocumentExporterOptions();
		public HtmlDocumentExporterOptions Html { get { return html; } }
		readonly MhtDocumentExporterOptions mht = new MhtDocumentExporterOptions();
		public MhtDocumentExporterOptions Mht { get { return mht; } }
		readonly OpenXmlDocumentExporterOptions openXml = new OpenXmlDocumentExporterOptions();
		public OpenXmlDocumentExporterOptions OpenXml { get { return openXml; } }
		readonly OpenDocumentExporterOptions openDocument = new OpenDocumentExporterOptions();
		public OpenDocumentExporterOptions OpenDocument { get { return openDocument; } }
		readonly WordMLDocumentExporterOptions wordML = new WordMLDocumentExporterOptions();
		public WordMLDocumentExporterOptions WordML { get { return wordML; } }
		readonly DocDocumentExporterOptions doc = new DocDocumentExporterOptions();
		public DocDocumentExporterOptions Doc { get { return doc; } }
	}
	/// <summary>
	/// This stub class adds nothing to DocumentExporterOptions. The DevExpress RTF exporter options
	/// have their own settings, such as ExportFinalParagraphMark, which this stub does not provide.
	/// </summary>
	public class RtfDocumentExporterOptions : DocumentExporterOptions {

	}
	public class WordMLDocumentExporterOptions : DocumentExporterOptions {
	}
}
namespace DevExpress.XtraRichEdit.Import {
	public class HtmlDocumentImporterOptions : DocumentImporterOptions {
		Encoding encoding = System.Text.Encoding.UTF8;
		public Encoding Encoding { get { return encoding; } set { SetValue(ref encoding, value); } }
		bool autoDetectEncoding = true;
		public bool AutoDetectEncoding { get { return autoDetectEncoding; } set { SetValue(ref autoDetectEncoding, value); } }
		bool replaceSpaceWithNonBreakingSpaceInsidePre = false;
		public bool ReplaceSpaceWithNonBreakingSpaceInsidePre { get { return replaceSpaceWithNonBreakingSpaceInsidePre; } set { SetValue(ref replaceSpaceWithNonBreakingSpaceInsidePre, value); } }
		bool ignoreMetaCharset = false;
		public bool IgnoreMetaCharset { get { return ignoreMetaCharset; } set { SetValue(ref ignoreMetaCharset, value); } }
		bool ignoreFloatProperty = false;
		public bool IgnoreFloatProperty { get { return ignoreFloatProperty; } set { SetValue(ref ignoreFloatProperty, value); } }
		bool asyncImageLoading = true;
		public bool AsyncImageLoading { get { return asyncImageLoading; } set { SetValue(ref asyncImageLoading, value); } }
		int fontScalingDpiValue = (int)-1;
		public int FontScalingDpiValue { get { return fontScalingDpiValue; } set { SetValue(ref fontScalingDpiValue, value); } }
	}
	public class RichEditDocumentImportOptions : BaseOptions {
		readonly RtfDocumentImporterOptions rtf = new RtfDocumentImporterOptions();
		public RtfDocumentImporterOptions Rtf { get { return rtf; } }
		readonly PlainTextDocumentImporterOptions plainText = new PlainTextDocumentImporterOptions();
		public PlainTextDocumentImporterOptions PlainText { get { return plainText; } }
		readonly HtmlDocumentImporterOptions html = new HtmlDocumentImporterOptions();
		public HtmlDocumentImporterOptions Html { get { return html; } }
		readonly MhtDocumentImporterOptions mht = new MhtDocumentImporterOptions();
		public MhtDocumentImporterOptions Mht { get { return mht; } }
		readonly OpenXmlDocumentImporterOptions openXml = new OpenXmlDocumentImporterOptions();
		public OpenXmlDocumentImporterOptions OpenXml { get { return openXml; } }
		readonly OpenDocumentImporterOptions openDocument = new OpenDocumentImporterOptions();
		public OpenDocumentImporterOptions OpenDocument { get { return openDocument; } }
		readonly WordMLDocumentImporterOptions wordML = new WordMLDocumentImporterOptions();
		public WordMLDocumentImporterOptions WordML { get { return wordML; } }
		readonly DocDocumentImporterOptions doc = new DocDocumentImporterOptions();
		public DocDocumentImporterOptions Doc { get { return doc; } }
		DevExpress.XtraRichEdit.DocumentFormat fallbackFormat = DevExpress.XtraRichEdit.DocumentFormat.PlainText;
		public DevExpress.XtraRichEdit.DocumentFormat FallbackFormat { get { return fallbackFormat; } set { SetValue(ref fallbackFormat, value); } }
		string encryptionPassword;
		public string EncryptionPassword { get { return encryptionPassword; } set { SetValue(ref encryptionPassword, value); } }
	}
	public class DocDocumentImporterOptions : DocumentImporterOptions {
		bool ignoreDeletedText = false;
		public bool IgnoreDeletedText { get { return ignoreDeletedText; } set { SetValue(ref ignoreDeletedText, value); } }
		bool keepBookmarksForRemovedRanges = true;
		public bool KeepBookmarksForRemovedRanges { get { return keepBookmarksForRemovedRanges; } set { SetValue(ref keepBookmarksForRemovedRanges, value); } }
		bool keepPermissionsForRemovedRanges = true;
		public bool KeepPermissionsForRemovedRanges { get { return keepPermissionsForRemovedRanges; } set { SetValue(ref keepPermissionsForRemovedRanges, value); } }
		bool keepCommentsForRemovedRanges = true;
		public bool KeepCommentsForRemovedRanges { get { return keepCommentsForRemovedRanges; } set { SetValue(ref keepCommentsForRemovedRanges, value); } }
	}
	public class MhtDocumentImporterOptions : HtmlDocumentImporterOptions {
	}
	/// <summary>
	/// Unlike DevExpress, where this class is abstract and each derived importer options class
	/// gives its own document format through a Format property, this stub class can be created
	/// directly and has no Format property.
	/// </summary>
	public class DocumentImporterOptions : BaseOptions {
		readonly UpdateFieldOptions updateField = new UpdateFieldOptions();
		public UpdateFieldOptions UpdateField { get { return updateField; } }
		string sourceUri;
		public string SourceUri { get { return sourceUri; } set { SetValue(ref sourceUri, value); } }
	}
	public class OpenDocumentImporterOptions : DocumentImporterOptions {
	}
	public class OpenXmlDocumentImporterOptions : DocumentImporterOptions {
		bool ignoreDeletedText = false;
		public bool IgnoreDeletedText { get { return ignoreDeletedText; } set { SetValue(ref ignoreDeletedText, value); } }
		bool ignoreInsertedText = false;
		public bool IgnoreInsertedText { get { return ignoreInsertedText; } set { SetValue(ref ignoreInsertedText, value); } }
		bool ignoreParseErrors = false;
		public bool IgnoreParseErrors { get { return ignoreParseErrors; } set { SetValue(ref ignoreParseErrors, value); } }
	}
	public class PlainTextDocumentImporterOptions : DocumentImporterOptions {
		System.Text.Encoding encoding = DevExpress.Utils.DXEncoding.Default;
		public System.Text.Encoding Encoding { get { return encoding; } set { SetValue(ref encoding, value); } }
		bool autoDetectEncoding = true;
		public bool AutoDetectEncoding { get { return autoDetectEncoding; } set { SetValue(ref autoDetectEncoding, value); } }
	}
	public class RtfDocumentImporterOptions : DocumentImporterOptions {

	}
	public class UpdateFieldOptions : BaseOptions {
		bool date = true;
		public bool Date { get { return date; } set { SetValue(ref date, value); } }
		bool time = true;
		public bool Time { get { return time; } set { SetValue(ref time, value); } }
	}
	public class WordMLDocumentImporterOptions : DocumentImporterOptions {
		bool ignoreParseErrors = false;
		public bool IgnoreParseErrors { get { return ignoreParseErrors; } set { SetValue(ref ignoreParseErrors, value); } }
	}
}
