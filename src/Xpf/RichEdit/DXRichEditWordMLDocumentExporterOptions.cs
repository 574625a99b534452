/*
 * Lets WPF code configure WordML export options through two dependency properties backed by a
 * WordMLDocumentExporterOptions Source. ExportedDocumentProperties, defaulting to All, selects
 * which document properties are exported, and TargetUri holds the URI of the exported document.
 * Every assignment passes through a coerce callback that forwards the value to Source via the base
 * helper. When that helper returns true, the property keeps whatever Source then reports. The two
 * overrides copy both values between wrapper and Source, with the push wrapped in
 * BeginUpdate/EndUpdate.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit.Export;

namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditWordMLDocumentExporterOptions: DXRichEditOptionsBase<WordMLDocumentExporterOptions> {
		#region Static
		public static readonly DependencyProperty ExportedDocumentPropertiesProperty = DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditWordMLDocumentExporterOptions),
			new FrameworkPropertyMetadata(DocumentPropertyNames.All, (d, e) => ((DXRichEditWordMLDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue),
				(d, v) => ((DXRichEditWordMLDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v)));
		public static readonly DependencyProperty TargetUriProperty = DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditWordMLDocumentExporterOptions),
			new FrameworkPropertyMetadata(String.Empty, (d, e) => ((DXRichEditWordMLDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditWordMLDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v)));
		#endregion
		public DXRichEditWordMLDocumentExporterOptions()
		{
		}
		#region ExportedDocumentProperties
		void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
		}
		/// <summary>
		/// The value is assigned to Source inside the helper. When the helper returns true,
		/// Source's stored set is returned in place of the requested one, so the property mirrors
		/// Source.
		/// </summary>
		object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
			if(UpdateSourceProperty(() => Source.ExportedDocumentProperties = value))
				return Source.ExportedDocumentProperties;
			return value;
		}
		[Description("Gets or sets the document properties being exported. This is a dependency property.")]
		public DocumentPropertyNames ExportedDocumentProperties { get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); } set { SetValue(ExportedDocumentPropertiesProperty, value); } }
		#endregion
		#region TargetUri
		void OnTargetUriChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// TargetUri is a reference type, so whatever string arrives, including null, is handed to
		/// Source as it is. What Source holds afterwards is returned when the helper reports true.
		/// </summary>
		object OnTargetUriCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.TargetUri = value))
				return Source.TargetUri;
			return value;
		}
		[Description("Gets or sets the URI of the document being exported. This is a dependency property.")]
		public string TargetUri { get { return (string)GetValue(TargetUriProperty); } set { SetValue(TargetUriProperty, value); } }
		#endregion
		/// <summary>
		/// Both values go to Source inside one BeginUpdate/EndUpdate block, which must stay
		/// balanced.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.ExportedDocumentProperties = ExportedDocumentProperties;
			Source.TargetUri = TargetUri;
			Source.EndUpdate();
		}
		/// <summary>
		/// Refreshes both dependency properties from Source, the reverse of UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ExportedDocumentPropertiesProperty, Source.ExportedDocumentProperties);
			SetPropertyValue(TargetUriProperty, Source.TargetUri);
		}
		/// <summary>
		/// Gives Freezable cloning a blank instance of this type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditWordMLDocumentExporterOptions();
		}
	}
}
