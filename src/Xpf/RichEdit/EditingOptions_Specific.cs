using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit.Import;
using DevExpress.XtraRichEdit.Export;
namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// Bindable WPF wrapper around the engine's DocDocumentImporterOptions. Each dependency
	/// property passes its value through to Source during coercion and is filled back from Source
	/// in UpdateOwnProperties.
	/// </summary>
	public class DXRichEditDocDocumentImporterOptions : DXRichEditOptionsBase<DocDocumentImporterOptions> {
		/// <summary>
		/// Every instance gets its own nested field-update options object. SetCurrentValue is used
		/// so that a later binding or local value can still replace it.
		/// </summary>
		public DXRichEditDocDocumentImporterOptions() {
			SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
		}
		public static readonly DependencyProperty IgnoreDeletedTextProperty =
			DependencyProperty.Register("IgnoreDeletedText", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions),
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnIgnoreDeletedTextChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnIgnoreDeletedTextCoerceValue((bool)v)));
		void OnIgnoreDeletedTextChanged(bool oldValue, bool newValue) {
		}
		object OnIgnoreDeletedTextCoerceValue(bool value) {
			// UpdateSourceProperty is handed a setter for the engine option. When it returns true,
			// the value the engine actually kept is returned, so the dependency property holds
			// whatever the engine accepted rather than the raw input.
			if(UpdateSourceProperty(() => { Source.IgnoreDeletedText = value; }))
				return Source.IgnoreDeletedText;
			// When UpdateSourceProperty returns false, the value is kept as given and the engine
			// is not read back.
			return value;
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Gets or sets whether to ignore the text deleted using the MS Word Track Changes feature when loading a DOC document. This is a dependency property.")]
		public bool IgnoreDeletedText {
			get { return (bool)GetValue(IgnoreDeletedTextProperty); }
			set { SetValue(IgnoreDeletedTextProperty, value); }
		}
		public static readonly DependencyProperty KeepBookmarksForRemovedRangesProperty =
			DependencyProperty.Register("KeepBookmarksForRemovedRanges", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepBookmarksForRemovedRangesChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepBookmarksForRemovedRangesCoerceValue((bool)v)));
		void OnKeepBookmarksForRemovedRangesChanged(bool oldValue, bool newValue) {
		}
		object OnKeepBookmarksForRemovedRangesCoerceValue(bool value) {
			if(UpdateSourceProperty(() => { Source.KeepBookmarksForRemovedRanges = value; }))
				return Source.KeepBookmarksForRemovedRanges;
			return value;
		}
		[Description("Gets or sets whether to keep bookmarks contained in the range deleted with the Track Changes option. This is a dependency property.")]
		public bool KeepBookmarksForRemovedRanges {
			get { return (bool)GetValue(KeepBookmarksForRemovedRangesProperty); }
			set { SetValue(KeepBookmarksForRemovedRangesProperty, value); }
		}
		public static readonly DependencyProperty KeepPermissionsForRemovedRangesProperty =
			DependencyProperty.Register("KeepPermissionsForRemovedRanges", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepPermissionsForRemovedRangesChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepPermissionsForRemovedRangesCoerceValue((bool)v)));
		void OnKeepPermissionsForRemovedRangesChanged(bool oldValue, bool newValue) {
		}
		object OnKeepPermissionsForRemovedRangesCoerceValue(bool value) {
			if(UpdateSourceProperty(() => { Source.KeepPermissionsForRemovedRanges = value; }))
				return Source.KeepPermissionsForRemovedRanges;
			return value;
		}
		[Description("Gets or sets whether to keep permissions applied to deleted ranges in a loaded document. This is a dependency property.")]
		public bool KeepPermissionsForRemovedRanges {
			get { return (bool)GetValue(KeepPermissionsForRemovedRangesProperty); }
			set { SetValue(KeepPermissionsForRemovedRangesProperty, value); }
		}
		public static readonly DependencyProperty KeepCommentsForRemovedRangesProperty =
			DependencyProperty.Register("KeepCommentsForRemovedRanges", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepCommentsForRemovedRangesChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepCommentsForRemovedRangesCoerceValue((bool)v)));
		void OnKeepCommentsForRemovedRangesChanged(bool oldValue, bool newValue) {
		}
		object OnKeepCommentsForRemovedRangesCoerceValue(bool value) {
			if(UpdateSourceProperty(() => { Source.KeepCommentsForRemovedRanges = value; }))
				return Source.KeepCommentsForRemovedRanges;
			return value;
		}
		[Description("Gets or sets whether to keep a comment applied to deleted ranges in a loaded document. This is a dependency property.")]
		public bool KeepCommentsForRemovedRanges {
			get { return (bool)GetValue(KeepCommentsForRemovedRangesProperty); }
			set { SetValue(KeepCommentsForRemovedRangesProperty, value); }
		}
		public static readonly DependencyProperty SourceUriProperty =
			DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditDocDocumentImporterOptions),
			new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
		void OnSourceUriChanged(string oldValue, string newValue) {
		}
		object OnSourceUriCoerceValue(string value) {
			// SourceUri lives on the DocumentImporterOptions base type, so Source is cast before
			// it is written. The value the engine kept is returned when the update succeeds, the
			// same as the boolean options.
			if(UpdateSourceProperty(() => { ((DocumentImporterOptions)Source).SourceUri = value; }))
				return ((DocumentImporterOptions)Source).SourceUri;
			return value;
		}
		[Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
		public string SourceUri {
			get { return (string)GetValue(SourceUriProperty); }
			set { SetValue(SourceUriProperty, value); }
		}
		public static readonly DependencyProperty UpdateFieldOptionsProperty =
			DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditDocDocumentImporterOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
		/// <summary>
		/// Replacing the nested field-update options object first detaches the old one through
		/// Invalidate. The new one is bound to the engine's UpdateField object only when this
		/// instance already has a Source and that object exists. Otherwise it stays unbound until
		/// OnSourceChanged runs.
		/// </summary>
		void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				UpdateFieldOptions sourceOptions = ((DocumentImporterOptions)Source).UpdateField;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// No coercion: any value, including null, is accepted as is.
		/// </summary>
		object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
			return value;
		}
		[Description("This member supports the internal infrastructure, and is not intended to be used directly from your code.")]
		public DXRichEditUpdateFieldOptions UpdateFieldOptions {
			get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); }
			set { SetValue(UpdateFieldOptionsProperty, value); }
		}
		/// <summary>
		/// Copies every own value into the engine inside one BeginUpdate/EndUpdate pair, so the
		/// engine treats the five assignments as a single batched change. UpdateFieldOptions is
		/// left out here because it keeps its own link to the engine's UpdateField.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.IgnoreDeletedText = IgnoreDeletedText;
			Source.KeepBookmarksForRemovedRanges = KeepBookmarksForRemovedRanges;
			Source.KeepPermissionsForRemovedRanges = KeepPermissionsForRemovedRanges;
			Source.KeepCommentsForRemovedRanges = KeepCommentsForRemovedRanges;
			((DocumentImporterOptions)Source).SourceUri = SourceUri;
			Source.EndUpdate();
		}
		/// <summary>
		/// The reverse direction of UpdateSourceProperties: the engine's current values are pulled
		/// into the dependency properties. The set of properties must stay the same in both
		/// methods, or one side will drift.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(IgnoreDeletedTextProperty, Source.IgnoreDeletedText);
			SetPropertyValue(KeepBookmarksForRemovedRangesProperty, Source.KeepBookmarksForRemovedRanges);
			SetPropertyValue(KeepPermissionsForRemovedRangesProperty, Source.KeepPermissionsForRemovedRanges);
			SetPropertyValue(KeepCommentsForRemovedRangesProperty, Source.KeepCommentsForRemovedRanges);
			SetPropertyValue(SourceUriProperty, ((DocumentImporterOptions)Source).SourceUri);
		}
		/// <summary>
		/// Runs after the base class has attached the new Source; the nested field-update options
		/// are then pointed at that engine's UpdateField object. This assumes UpdateFieldOptions is
		/// not null, which the constructor ensures unless a caller later sets it to null.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			UpdateFieldOptions.SetSource(((DocumentImporterOptions)Source).UpdateField);
		}
		/// <summary>
		/// Invalidating this object also invalidates the nested field-update options, so that
		/// neither one keeps acting on an engine that was dropped.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			UpdateFieldOptions.Invalidate();
		}
		/// <summary>
		/// Forwards an event from a nested options object as this object's special-property
		/// notification.
		/// </summary>
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable requires an override that creates a fresh instance of the same type. It is
		/// used for cloning, and the constructor gives the clone its own nested field-update
		/// options.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocDocumentImporterOptions();
		}
	}
	/// <summary>
	/// Bindable container for the per-format export options. It has no scalar values of its own,
	/// and each format is a nested options object bound to the matching member of the engine's
	/// RichEditDocumentExportOptions.
	/// </summary>
	public class DXRichEditDocumentExportOptions : DXRichEditOptionsBase<RichEditDocumentExportOptions> {
		/// <summary>
		/// Each format gets its own nested options object per instance, using SetCurrentValue so a
		/// binding or local value can still override it. These objects must exist before
		/// OnSourceChanged and Invalidate run, because those methods call into all eight without a
		/// null check.
		/// </summary>
		public DXRichEditDocumentExportOptions() {
			SetCurrentValue(RtfOptionsProperty, new DXRichEditRtfDocumentExporterOptions());
			SetCurrentValue(PlainTextOptionsProperty, new DXRichEditPlainTextDocumentExporterOptions());
			SetCurrentValue(HtmlOptionsProperty, new DXRichEditHtmlDocumentExporterOptions());
			SetCurrentValue(MhtOptionsProperty, new DXRichEditMhtDocumentExporterOptions());
			SetCurrentValue(OpenXmlOptionsProperty, new DXRichEditOpenXmlDocumentExporterOptions());
			SetCurrentValue(OpenDocumentOptionsProperty, new DXRichEditOpenDocumentExporterOptions());
			SetCurrentValue(WordMLOptionsProperty, new DXRichEditWordMLDocumentExporterOptions());
			SetCurrentValue(DocOptionsProperty, new DXRichEditDocDocumentExporterOptions());
		}
		public static readonly DependencyProperty RtfOptionsProperty =
			DependencyProperty.Register("RtfOptions", typeof(DXRichEditRtfDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnRtfOptionsChanged((DXRichEditRtfDocumentExporterOptions)e.OldValue, (DXRichEditRtfDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnRtfOptionsCoerceValue((DXRichEditRtfDocumentExporterOptions)v)));
		/// <summary>
		/// The same pattern applies to every format property below. The replaced object is
		/// invalidated, and the new one is bound to the matching engine options only when both
		/// Source and that engine member are present.
		/// </summary>
		void OnRtfOptionsChanged(DXRichEditRtfDocumentExporterOptions oldValue, DXRichEditRtfDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				RtfDocumentExporterOptions sourceOptions = Source.Rtf;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		object OnRtfOptionsCoerceValue(DXRichEditRtfDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options for export to RTF format. This is a dependency property.")]
		public DXRichEditRtfDocumentExporterOptions RtfOptions {
			get { return (DXRichEditRtfDocumentExporterOptions)GetValue(RtfOptionsProperty); }
			set { SetValue(RtfOptionsProperty, value); }
		}
		public static readonly DependencyProperty PlainTextOptionsProperty =
			DependencyProperty.Register("PlainTextOptions", typeof(DXRichEditPlainTextDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnPlainTextOptionsChanged((DXRichEditPlainTextDocumentExporterOptions)e.OldValue, (DXRichEditPlainTextDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnPlainTextOptionsCoerceValue((DXRichEditPlainTextDocumentExporterOptions)v)));
		void OnPlainTextOptionsChanged(DXRichEditPlainTextDocumentExporterOptions oldValue, DXRichEditPlainTextDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				PlainTextDocumentExporterOptions sourceOptions = Source.PlainText;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		object OnPlainTextOptionsCoerceValue(DXRichEditPlainTextDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to plain text format. This is a dependency property.")]
		public DXRichEditPlainTextDocumentExporterOptions PlainTextOptions {
			get { return (DXRichEditPlainTextDocumentExporterOptions)GetValue(PlainTextOptionsProperty); }
			set { SetValue(PlainTextOptionsProperty, value); }
		}
		public static readonly DependencyProperty HtmlOptionsProperty =
			DependencyProperty.Register("HtmlOptions", typeof(DXRichEditHtmlDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnHtmlOptionsChanged((DXRichEditHtmlDocumentExporterOptions)e.OldValue, (DXRichEditHtmlDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnHtmlOptionsCoerceValue((DXRichEditHtmlDocumentExporterOptions)v)));
		void OnHtmlOptionsChanged(DXRichEditHtmlDocumentExporterOptions oldValue, DXRichEditHtmlDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				HtmlDocumentExporterOptions sourceOptions = Source.Html;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		object OnHtmlOptionsCoerceValue(DXRichEditHtmlDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific to exporting to HTML format. This is a dependency property.")]
		public DXRichEditHtmlDocumentExporterOptions HtmlOptions {
			get { return (DXRichEditHtmlDocumentExporterOptions)GetValue(HtmlOptionsProperty); }
			set { SetValue(HtmlOptionsProperty, value); }
		}
		public static readonly DependencyProperty MhtOptionsProperty =
			DependencyProperty.Register("MhtOptions", typeof(DXRichEditMhtDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnMhtOptionsChanged((DXRichEditMhtDocumentExporterOptions)e.OldValue, (DXRichEditMhtDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnMhtOptionsCoerceValue((DXRichEditMhtDocumentExporterOptions)v)));
		void OnMhtOptionsChanged(DXRichEditMhtDocumentExporterOptions oldValue, DXRichEditMhtDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				MhtDocumentExporterOptions sourceOptions = Source.Mht;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		object OnMhtOptionsCoerceValue(DXRichEditMhtDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific to exporting to Mht (\"Web Archive\") format. This is a dependency property.")]
		public DXRichEditMhtDocumentExporterOptions MhtOptions {
			get { return (DXRichEditMhtDocumentExporterOptions)GetValue(MhtOptionsProperty); }
			set { SetValue(MhtOptionsProperty, value); }
		}
		public static readonly DependencyProperty OpenXmlOptionsProperty =
			DependencyProperty.Register("OpenXmlOptions", typeof(DXRichEditOpenXmlDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnOpenXmlOptionsChanged((DXRichEditOpenXmlDocumentExporterOptions)e.OldValue, (DXRichEditOpenXmlDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnOpenXmlOptionsCoerceValue((DXRichEditOpenXmlDocumentExporterOptions)v)));
		void OnOpenXmlOptionsChanged(DXRichEditOpenXmlDocumentExporterOptions oldValue, DXRichEditOpenXmlDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				OpenXmlDocumentExporterOptions sourceOptions = Source.OpenXml;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		object OnOpenXmlOptionsCoerceValue(DXRichEditOpenXmlDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to Open XML (default MS Office 2007 format or .docx) format. This is a dependency property.")]
		public DXRichEditOpenXmlDocumentExporterOptions OpenXmlOptions {
			get { return (DXRichEditOpenXmlDocumentExporterOptions)GetValue(OpenXmlOptionsProperty); }
			set { SetValue(OpenXmlOptionsProperty, value); }
		}
		public static readonly DependencyProperty OpenDocumentOptionsProperty =
			DependencyProperty.Register("OpenDocumentOptions", typeof(DXRichEditOpenDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnOpenDocumentOptionsChanged((DXRichEditOpenDocumentExporterOptions)e.OldValue, (DXRichEditOpenDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnOpenDocumentOptionsCoerceValue((DXRichEditOpenDocumentExporterOptions)v)));
		void OnOpenDocumentOptionsChanged(DXRichEditOpenDocumentExporterOptions oldValue, DXRichEditOpenDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				OpenDocumentExporterOptions sourceOptions = Source.OpenDocument;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		object OnOpenDocumentOptionsCoerceValue(DXRichEditOpenDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to OpenDocument (.odt) format. This is a dependency property.")]
		public DXRichEditOpenDocumentExporterOptions OpenDocumentOptions {
			get { return (DXRichEditOpenDocumentExporterOptions)GetValue(OpenDocumentOptionsProperty); }
			set { SetValue(OpenDocumentOptionsProperty, value); }
		}
		public static readonly DependencyProperty WordMLOptionsProperty =
			DependencyProperty.Register("WordMLOptions", typeof(DXRichEditWordMLDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnWordMLOptionsChanged((DXRichEditWordMLDocumentExporterOptions)e.OldValue, (DXRichEditWordMLDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnWordMLOptionsCoerceValue((DXRichEditWordMLDocumentExporterOptions)v)));
		void OnWordMLOptionsChanged(DXRichEditWordMLDocumentExporterOptions oldValue, DXRichEditWordMLDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				WordMLDocumentExporterOptions sourceOptions = Source.WordML;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		object OnWordMLOptionsCoerceValue(DXRichEditWordMLDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to WordML (MS Office 2003 WordprocessingML) format. This is a dependency property.")]
		public DXRichEditWordMLDocumentExporterOptions WordMLOptions {
			get { return (DXRichEditWordMLDocumentExporterOptions)GetValue(WordMLOptionsProperty); }
			set { SetValue(WordMLOptionsProperty, value); }
		}
		public static readonly DependencyProperty DocOptionsProperty =
			DependencyProperty.Register("DocOptions", typeof(DXRichEditDocDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnDocOptionsChanged((DXRichEditDocDocumentExporterOptions)e.OldValue, (DXRichEditDocDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnDocOptionsCoerceValue((DXRichEditDocDocumentExporterOptions)v)));
		void OnDocOptionsChanged(DXRichEditDocDocumentExporterOptions oldValue, DXRichEditDocDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				DocDocumentExporterOptions sourceOptions = Source.Doc;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		object OnDocOptionsCoerceValue(DXRichEditDocDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to DOC (MS Word 97-2003) format. This is a dependency property.")]
		public DXRichEditDocDocumentExporterOptions DocOptions {
			get { return (DXRichEditDocDocumentExporterOptions)GetValue(DocOptionsProperty); }
			set { SetValue(DocOptionsProperty, value); }
		}
		/// <summary>
		/// Left empty because this class holds no scalar values. All of its state is held by the
		/// nested per-format objects, which keep themselves in step with the engine.
		/// </summary>
		protected override void UpdateSourceProperties() {
		}
		protected override void UpdateOwnProperties() {
		}
		/// <summary>
		/// After the base class attaches the new Source, each nested format object is pointed at
		/// the matching part of it. The order of these calls does not matter, but every format
		/// property must be listed here.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			RtfOptions.SetSource(Source.Rtf);
			PlainTextOptions.SetSource(Source.PlainText);
			HtmlOptions.SetSource(Source.Html);
			MhtOptions.SetSource(Source.Mht);
			OpenXmlOptions.SetSource(Source.OpenXml);
			OpenDocumentOptions.SetSource(Source.OpenDocument);
			WordMLOptions.SetSource(Source.WordML);
			DocOptions.SetSource(Source.Doc);
		}
		/// <summary>
		/// Invalidation cascades to all eight nested format objects. Any format added later must
		/// also be added to this list and to OnSourceChanged.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			RtfOptions.Invalidate();
			PlainTextOptions.Invalidate();
			HtmlOptions.Invalidate();
			MhtOptions.Invalidate();
			OpenXmlOptions.Invalidate();
			OpenDocumentOptions.Invalidate();
			WordMLOptions.Invalidate();
			DocOptions.Invalidate();
		}
		/// <summary>
		/// Freezable clone factory. The new instance builds its own set of eight nested format
		/// objects in the constructor.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocumentExportOptions();
		}
	}
}
