/*
 * Wraps OpenDocument import settings as WPF dependency properties. SourceUri follows the
 * forward-and-read-back coerce pattern of the other option wrappers. UpdateFieldOptions, by
 * contrast, is a nested wrapper object rather than a copied value. That nested object is attached
 * to Source's UpdateField through SetSource, both when it is replaced and when Source itself
 * changes, and it is invalidated together with this object.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit.Import;
namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditOpenDocumentImporterOptions : DXRichEditOptionsBase<OpenDocumentImporterOptions> {
		public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditOpenDocumentImporterOptions),
			new FrameworkPropertyMetadata(string.Empty,
				(d, e) => ((DXRichEditOpenDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditOpenDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
		/// <summary>
		/// The metadata default is null; the constructor supplies a separate instance for each
		/// object.
		/// </summary>
		public static readonly DependencyProperty UpdateFieldOptionsProperty = DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditOpenDocumentImporterOptions),
			new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditOpenDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue),
				(d, v) => ((DXRichEditOpenDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
		public DXRichEditOpenDocumentImporterOptions() {
			// SetCurrentValue gives each instance its own DXRichEditUpdateFieldOptions. The change
			// callback runs, but it links the wrapper to Source's UpdateField only if Source is
			// already set.
			SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
		}
		void OnSourceUriChanged(string oldValue, string newValue) {
		}
		object OnSourceUriCoerceValue(string value) {
			if(UpdateSourceProperty(() => ((DocumentImporterOptions)this.Source).SourceUri = value))
				return ((DocumentImporterOptions)this.Source).SourceUri;
			return value;
		}
		[Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
		public string SourceUri {
			get { return (string)GetValue(SourceUriProperty); }
			set { SetValue(SourceUriProperty, value); }
		}
		/// <summary>
		/// Invalidates the replaced wrapper, then attaches the new one to Source.UpdateField. When
		/// Source or its UpdateField is null, the new wrapper stays unattached until
		/// OnSourceChanged runs.
		/// </summary>
		void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && this.Source != null) {
				UpdateFieldOptions options = ((DocumentImporterOptions)this.Source).UpdateField;
				if(options != null)
					newValue.SetSource(options);
			}
		}
		/// <summary>
		/// Returns the value unchanged. Unlike SourceUri, nothing is written to Source here.
		/// </summary>
		object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
			return value;
		}
		[Description("Provides access to options that specify whether a certain document field is updated during import. This is a dependency property.")]
		public DXRichEditUpdateFieldOptions UpdateFieldOptions {
			get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); }
			set { SetValue(UpdateFieldOptionsProperty, value); }
		}
		/// <summary>
		/// Only SourceUri is copied. UpdateField settings reach Source through the nested wrapper's
		/// SetSource link instead.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			((DocumentImporterOptions)this.Source).SourceUri = this.SourceUri;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(SourceUriProperty, ((DocumentImporterOptions)this.Source).SourceUri);
		}
		/// <summary>
		/// Runs the base handling first, then attaches the nested wrapper to the new Source's
		/// UpdateField. UpdateFieldOptions must be non-null at this point, which the constructor
		/// provides.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			this.UpdateFieldOptions.SetSource(((DocumentImporterOptions)this.Source).UpdateField);
		}
		/// <summary>
		/// Calls the base invalidation and then invalidates the nested wrapper, so both are
		/// invalidated together.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			this.UpdateFieldOptions.Invalidate();
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditOpenDocumentImporterOptions();
		}
	}
}
