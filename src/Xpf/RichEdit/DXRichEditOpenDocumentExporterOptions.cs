/*
 * Exposes the OpenDocument exporter's ExportedDocumentProperties and TargetUri as WPF dependency
 * properties tied to a Source options object. Each coerce callback forwards the new value to
 * Source through UpdateSourceProperty and, when that returns true, takes back the value Source
 * then holds. UpdateSourceProperties and UpdateOwnProperties copy both values in bulk, toward
 * Source and back.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit.Export;
namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditOpenDocumentExporterOptions : DXRichEditOptionsBase<OpenDocumentExporterOptions> {
		/// <summary>
		/// Defaults to DocumentPropertyNames.All. Both options are reached through a cast of Source
		/// to DocumentExporterOptions.
		/// </summary>
		public static readonly DependencyProperty ExportedDocumentPropertiesProperty = DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditOpenDocumentExporterOptions),
			new FrameworkPropertyMetadata(DocumentPropertyNames.All,
				(d, e) => ((DXRichEditOpenDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue),
				(d, v) => ((DXRichEditOpenDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v)));
		/// <summary>
		/// Defaults to string.Empty. The coerce callback hands null or empty strings to Source
		/// without any check of its own.
		/// </summary>
		public static readonly DependencyProperty TargetUriProperty = DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditOpenDocumentExporterOptions),
			new FrameworkPropertyMetadata(string.Empty,
				(d, e) => ((DXRichEditOpenDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditOpenDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v)));
		public DXRichEditOpenDocumentExporterOptions() {
		}
		void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
		}
		/// <summary>
		/// Example: assigning a narrower DocumentPropertyNames value writes it to
		/// Source.ExportedDocumentProperties. On a true result, the value read back from Source
		/// (cast to DocumentPropertyNames) becomes effective; otherwise the requested value stays.
		/// </summary>
		object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
			if(UpdateSourceProperty(() => ((DocumentExporterOptions)this.Source).ExportedDocumentProperties = value))
				return (DocumentPropertyNames)((DocumentExporterOptions)this.Source).ExportedDocumentProperties;
			return value;
		}
		[Description("Gets or sets the document properties being exported.")]
		public DocumentPropertyNames ExportedDocumentProperties {
			get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
			set { SetValue(ExportedDocumentPropertiesProperty, value); }
		}
		void OnTargetUriChanged(string oldValue, string newValue) {
		}
		object OnTargetUriCoerceValue(string value) {
			if(UpdateSourceProperty(() => ((DocumentExporterOptions)this.Source).TargetUri = value))
				return ((DocumentExporterOptions)this.Source).TargetUri;
			return value;
		}
		[Description("Gets or sets the URI of the document being exported.")]
		public string TargetUri {
			get { return (string)GetValue(TargetUriProperty); }
			set { SetValue(TargetUriProperty, value); }
		}
		/// <summary>
		/// Both writes stay between BeginUpdate and EndUpdate, and any added option belongs inside
		/// that pair.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			((DocumentExporterOptions)this.Source).ExportedDocumentProperties = this.ExportedDocumentProperties;
			((DocumentExporterOptions)this.Source).TargetUri = this.TargetUri;
			Source.EndUpdate();
		}
		/// <summary>
		/// Reads both options back from Source, so Source's values overwrite whatever the
		/// dependency properties held.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ExportedDocumentPropertiesProperty, ((DocumentExporterOptions)this.Source).ExportedDocumentProperties);
			SetPropertyValue(TargetUriProperty, ((DocumentExporterOptions)this.Source).TargetUri);
		}
		/// <summary>
		/// Returns this concrete type so Freezable copies keep it.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditOpenDocumentExporterOptions();
		}
	}
}
