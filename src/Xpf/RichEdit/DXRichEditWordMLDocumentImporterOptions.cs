/*
 * Wraps WordMLDocumentImporterOptions for WPF. It has two plain settings, IgnoreParseErrors and
 * SourceUri, plus a nested DXRichEditUpdateFieldOptions wrapper for the importer's UpdateField
 * object. The plain settings use the same coerce-and-write-through path to Source as the other
 * wrappers. The nested wrapper is linked instead of written: when Source changes, or when a new
 * nested wrapper is assigned while Source and Source.UpdateField exist, the nested wrapper is
 * pointed at Source.UpdateField. Invalidate passes down to the nested wrapper, and a nested
 * wrapper that gets replaced is invalidated.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit.Import;

namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditWordMLDocumentImporterOptions: DXRichEditOptionsBase<WordMLDocumentImporterOptions> {
		#region Static
		public static readonly DependencyProperty IgnoreParseErrorsProperty = DependencyProperty.Register("IgnoreParseErrors", typeof(bool), typeof(DXRichEditWordMLDocumentImporterOptions),
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditWordMLDocumentImporterOptions)d).OnIgnoreParseErrorsChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditWordMLDocumentImporterOptions)d).OnIgnoreParseErrorsCoerceValue((bool)v)));
		public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditWordMLDocumentImporterOptions),
			new FrameworkPropertyMetadata(String.Empty, (d, e) => ((DXRichEditWordMLDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditWordMLDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
		/// <summary>
		/// The metadata default is null, and the constructor gives each instance its own nested
		/// wrapper instead of sharing one default object.
		/// </summary>
		public static readonly DependencyProperty UpdateFieldOptionsProperty = DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditWordMLDocumentImporterOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditWordMLDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue),
				(d, v) => ((DXRichEditWordMLDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
		#endregion
		public DXRichEditWordMLDocumentImporterOptions() {
			// SetCurrentValue sets the value without making it a local value, so styles or
			// bindings can still supply another one. The changed callback links the new wrapper
			// only if Source and Source.UpdateField are already set; otherwise OnSourceChanged
			// links it later.
			SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
		}
		#region IgnoreParseErrors
		void OnIgnoreParseErrorsChanged(bool oldValue, bool newValue) {
		}
		object OnIgnoreParseErrorsCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.IgnoreParseErrors = value))
				return Source.IgnoreParseErrors;
			return value;
		}
		[Description("Gets or sets whether to ignore invalid constructions while parsing a file in WordML format. This is a dependency property.")]
		public bool IgnoreParseErrors { get { return (bool)GetValue(IgnoreParseErrorsProperty); } set { SetValue(IgnoreParseErrorsProperty, value); } }
		#endregion
		#region SourceUri
		void OnSourceUriChanged(string oldValue, string newValue) {
		}
		object OnSourceUriCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.SourceUri = value))
				return Source.SourceUri;
			return value;
		}
		[Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
		public string SourceUri { get { return (string)GetValue(SourceUriProperty); } set { SetValue(SourceUriProperty, value); } }
		#endregion
		#region UpdateFieldOptions
		/// <summary>
		/// Invalidates the outgoing wrapper, then links the incoming one to Source.UpdateField only
		/// when Source and that object both exist. Otherwise linking waits for OnSourceChanged.
		/// </summary>
		void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				DevExpress.XtraRichEdit.Import.UpdateFieldOptions sourceOptions = Source.UpdateField;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// There is no write-through here, because the nested wrapper is connected with SetSource
		/// rather than assigned to Source.
		/// </summary>
		object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
			return value;
		}
		[Description("Provides access to options that specify whether a certain document field is updated during import. This is a dependency property.")]
		public DXRichEditUpdateFieldOptions UpdateFieldOptions { get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); } set { SetValue(UpdateFieldOptionsProperty, value); } }
		#endregion
		/// <summary>
		/// UpdateFieldOptions is not pushed here. The nested wrapper is tied to Source.UpdateField
		/// through its own SetSource link.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.IgnoreParseErrors = IgnoreParseErrors;
			Source.SourceUri = SourceUri;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(IgnoreParseErrorsProperty, Source.IgnoreParseErrors);
			SetPropertyValue(SourceUriProperty, Source.SourceUri);
		}
		/// <summary>
		/// Runs the base handling first, then re-links the nested wrapper to the new Source's
		/// UpdateField, so both levels refer to the same importer.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			UpdateFieldOptions.SetSource(Source.UpdateField);
		}
		/// <summary>
		/// Invalidates this wrapper first, then its nested UpdateField wrapper.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			UpdateFieldOptions.Invalidate();
		}
		/// <summary>
		/// Freezable cloning calls this for a blank instance. That instance's constructor creates
		/// its own nested wrapper.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditWordMLDocumentImporterOptions();
		}
	}
}
