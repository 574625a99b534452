// Stand-in for the engine's options container under the control: one object per option group.
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Import;

namespace DevExpress.XtraRichEdit {
	public class RichEditControlOptions : BaseOptions {
		readonly AnnotationOptions annotations = new AnnotationOptions();
		public AnnotationOptions Annotations { get { return annotations; } }
		readonly RichEditBehaviorOptions behavior = new RichEditBehaviorOptions();
		public RichEditBehaviorOptions Behavior { get { return behavior; } }
		readonly BookmarkOptions bookmarks = new BookmarkOptions();
		public BookmarkOptions Bookmarks { get { return bookmarks; } }
		readonly CopyPasteOptions copyPaste = new CopyPasteOptions();
		public CopyPasteOptions CopyPaste { get { return copyPaste; } }
		readonly DataFormatOptions dataFormat = new DataFormatOptions();
		public DataFormatOptions DataFormat { get { return dataFormat; } }
		readonly DocDocumentExporterCompatibilityOptions docDocumentExporterCompatibility = new DocDocumentExporterCompatibilityOptions();
		public DocDocumentExporterCompatibilityOptions DocDocumentExporterCompatibility { get { return docDocumentExporterCompatibility; } }
		readonly DocumentCapabilitiesOptions documentCapabilities = new DocumentCapabilitiesOptions();
		public DocumentCapabilitiesOptions DocumentCapabilities { get { return documentCapabilities; } }
		readonly RichEditDocumentExportOptions export = new RichEditDocumentExportOptions();
		public RichEditDocumentExportOptions Export { get { return export; } }
		readonly RichEditDocumentImportOptions import = new RichEditDocumentImportOptions();
		public RichEditDocumentImportOptions Import { get { return import; } }
		readonly DocumentSaveOptions documentSaveOptions = new DocumentSaveOptions();
		public DocumentSaveOptions DocumentSaveOptions { get { return documentSaveOptions; } }
		readonly DocumentSearchOptions documentSearch = new DocumentSearchOptions();
		public DocumentSearchOptions DocumentSearch { get { return documentSearch; } }
		readonly FieldOptions fields = new FieldOptions();
		public FieldOptions Fields { get { return fields; } }
		readonly FormattingMarkVisibilityOptions formattingMarkVisibility = new FormattingMarkVisibilityOptions();
		public FormattingMarkVisibilityOptions FormattingMarkVisibility { get { return formattingMarkVisibility; } }
		readonly HorizontalRulerOptions horizontalRuler = new HorizontalRulerOptions();
		public HorizontalRulerOptions HorizontalRuler { get { return horizontalRuler; } }
		readonly HyperlinkOptions hyperlinks = new HyperlinkOptions();
		public HyperlinkOptions Hyperlinks { get { return hyperlinks; } }
		readonly RichEditLayoutOptions layout = new RichEditLayoutOptions();
		public RichEditLayoutOptions Layout { get { return layout; } }
		readonly RichEditMailMergeOptions mailMerge = new RichEditMailMergeOptions();
		public RichEditMailMergeOptions MailMerge { get { return mailMerge; } }
		readonly PrintingOptions printing = new PrintingOptions();
		public PrintingOptions Printing { get { return printing; } }
		readonly RangePermissionOptions rangePermissions = new RangePermissionOptions();
		public RangePermissionOptions RangePermissions { get { return rangePermissions; } }
		readonly SpellCheckerOptions spellChecker = new SpellCheckerOptions();
		public SpellCheckerOptions SpellChecker { get { return spellChecker; } }
		readonly TableOptions tableOptions = new TableOptions();
		public TableOptions TableOptions { get { return tableOptions; } }
		readonly VerticalRulerOptions verticalRuler = new VerticalRulerOptions();
		public VerticalRulerOptions VerticalRuler { get { return verticalRuler; } }
	}
}
