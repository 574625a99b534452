/*
 * Mirrors the DOC import options as dependency properties: four flags, a base URI and a nested
 * update-field wrapper. Each value property writes through to Source in its coerce callback and
 * then shows what Source holds; the change callbacks of the value properties are empty. When a
 * Source is set, UpdateSourceProperties pushes the wrapper's values in one batch and
 * UpdateOwnProperties reads them back. OnSourceChanged then points the nested wrapper at Source's
 * UpdateField, and Invalidate detaches both. SourceUri and UpdateField are reached through the
 * general importer options, hence the casts.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit.Import;
using DevExpress.XtraRichEdit.Export;
namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditDocDocumentImporterOptions : DXRichEditOptionsBase<DocDocumentImporterOptions> {
		/// <summary>
		/// Gives each instance its own nested wrapper, since the property default is null. With no
		/// Source yet, the change callback has nothing to attach it to.
		/// </summary>
		public DXRichEditDocDocumentImporterOptions() {
			SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
		}
		/// <summary>
		/// Default false. The value reaches Source in the coerce callback, not the change callback.
		/// </summary>
		public static readonly DependencyProperty IgnoreDeletedTextProperty =
			DependencyProperty.Register("IgnoreDeletedText", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions),
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnIgnoreDeletedTextChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnIgnoreDeletedTextCoerceValue((bool)v)));
		void OnIgnoreDeletedTextChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// With a Source, and outside a copy from Source, the value is written to Source and
		/// Source's value is returned. For example, setting true stores true in Source and reads it
		/// back. Otherwise the value is kept as given and reaches Source later through
		/// UpdateSourceProperties.
		/// </summary>
		object OnIgnoreDeletedTextCoerceValue(bool value) {
			if(UpdateSourceProperty(() => { Source.IgnoreDeletedText = value; }))
				return Source.IgnoreDeletedText;
			return value;
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Gets or sets whether to ignore the text deleted using the MS Word Track Changes feature when loading a DOC document. This is a dependency property.")]
		public bool IgnoreDeletedText {
			get { return (bool)GetValue(IgnoreDeletedTextProperty); }
			set { SetValue(IgnoreDeletedTextProperty, value); }
		}
		/// <summary>
		/// Default true, like the next two flags. Coercion follows the same write-and-read-back
		/// pattern.
		/// </summary>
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
		/// <summary>
		/// SourceUri is set on the general importer options through a cast. Its default is an empty
		/// string.
		/// </summary>
		object OnSourceUriCoerceValue(string value) {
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
		/// The old nested wrapper stops following its object. The new one follows Source's
		/// UpdateField only when both a Source and that object exist.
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
		/// Returns the wrapper unchanged: the nested object is attached to Source's options but
		/// never written into them.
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
		/// Runs when a new Source is set. While it runs, the base marks Source as being updated, so
		/// Changed events from these writes do not trigger a copy back. BeginUpdate and EndUpdate
		/// group the five writes. The nested wrapper is handled in OnSourceChanged instead.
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
		/// SetPropertyValue keeps the coerce callbacks from writing each value straight back to
		/// Source.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(IgnoreDeletedTextProperty, Source.IgnoreDeletedText);
			SetPropertyValue(KeepBookmarksForRemovedRangesProperty, Source.KeepBookmarksForRemovedRanges);
			SetPropertyValue(KeepPermissionsForRemovedRangesProperty, Source.KeepPermissionsForRemovedRanges);
			SetPropertyValue(KeepCommentsForRemovedRangesProperty, Source.KeepCommentsForRemovedRanges);
			SetPropertyValue(SourceUriProperty, ((DocumentImporterOptions)Source).SourceUri);
		}
		/// <summary>
		/// The base pushes the value properties and reads them back first. Then the nested wrapper,
		/// which relies on the one the constructor created, is pointed at Source's UpdateField.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			UpdateFieldOptions.SetSource(((DocumentImporterOptions)Source).UpdateField);
		}
		/// <summary>
		/// Detaches the nested wrapper along with this one.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			UpdateFieldOptions.Invalidate();
		}
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable calls this to create new instances of this exact type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocDocumentImporterOptions();
		}
	}
}
