/*
 * Exposes the plain-text importer settings for encoding, encoding auto-detection and base URI as
 * WPF dependency properties that mirror a PlainTextDocumentImporterOptions object the base class
 * holds in Source. Each property's coerce callback writes the incoming value into Source. When
 * UpdateSourceProperty reports success, the callback returns what Source then holds, so the
 * dependency property reflects Source rather than the raw input. UpdateSourceProperties pushes all
 * three values into Source in one batch, and UpdateOwnProperties pulls them back the other way.
 */
#region #Using Directives
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils.Controls;
using DevExpress.Office.Design;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Import;
#endregion

namespace DevExpress.Xpf.RichEdit {
	#region DXRichEditPlainTextDocumentImporterOptions
	public class DXRichEditPlainTextDocumentImporterOptions : DXRichEditOptionsBase<PlainTextDocumentImporterOptions> {
		#region Encoding

		/// <summary>
		/// Defaults to DXEncoding.Default. The change callback is empty, so all syncing with Source
		/// happens in the coerce callback, which WPF runs on each SetValue of this property.
		/// </summary>
		public static readonly DependencyProperty EncodingProperty = DependencyProperty.Register("Encoding", typeof(System.Text.Encoding),
			typeof(DXRichEditPlainTextDocumentImporterOptions), new FrameworkPropertyMetadata(DXEncoding.Default,
				(d, e) => ((DXRichEditPlainTextDocumentImporterOptions)d).OnEncodingChanged((System.Text.Encoding)e.OldValue, (System.Text.Encoding)e.NewValue),
				(d, v) => ((DXRichEditPlainTextDocumentImporterOptions)d).OnEncodingCoerceValue((System.Text.Encoding)v)));

		void OnEncodingChanged(System.Text.Encoding oldValue, System.Text.Encoding newValue) {
		}
		/// <summary>
		/// On success the value is read back from Source.Encoding, so whatever Source ends up
		/// storing becomes the property value. On failure the incoming value is returned as is.
		/// </summary>
		object OnEncodingCoerceValue(System.Text.Encoding value) {
			if (UpdateSourceProperty(() => Source.Encoding = value))
				return Source.Encoding;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
		[TypeConverter(typeof(EncodingConverter))]
		[Description("Gets or sets the encoding used to interpret characters in the document. This is a dependency property.")]
		public System.Text.Encoding Encoding {
			#region DevExpress: [DXBrowsable] was removed
			get { return (System.Text.Encoding)GetValue(EncodingProperty); }
			set { SetValue(EncodingProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion
		#endregion

		#region AutoDetectEncoding
		/// <summary>
		/// Defaults to true and is synced with Source through its coerce callback, in the same way
		/// as Encoding.
		/// </summary>
		public static readonly DependencyProperty AutoDetectEncodingProperty =
				DependencyProperty.Register("AutoDetectEncoding", typeof(bool), typeof(DXRichEditPlainTextDocumentImporterOptions),
				new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditPlainTextDocumentImporterOptions)d).OnAutoDetectEncodingChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditPlainTextDocumentImporterOptions)d).OnAutoDetectEncodingCoerceValue((bool)v)));
		void OnAutoDetectEncodingChanged(bool oldValue, bool newValue) {
		}

		object OnAutoDetectEncodingCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.AutoDetectEncoding = value))
				return Source.AutoDetectEncoding;
			else
				return value;
		}

		#region DevExpress: [Browsable] was removed
		[Description("Gets or sets whether to determine the loaded document encoding automatically. This is a dependency property.")]
		public bool AutoDetectEncoding {
			#region DevExpress: [DXBrowsable] was removed
			get { return (bool)GetValue(AutoDetectEncodingProperty); }
			set { SetValue(AutoDetectEncodingProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion
		#endregion

		#region SourceUri
		/// <summary>
		/// Defaults to String.Empty rather than null.
		/// </summary>
		public static readonly DependencyProperty SourceUriProperty =
				DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditPlainTextDocumentImporterOptions),
				new FrameworkPropertyMetadata(String.Empty, (d, e) => ((DXRichEditPlainTextDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditPlainTextDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
		void OnSourceUriChanged(string oldValue, string newValue) {
		}

		object OnSourceUriCoerceValue(string value) {
			if (UpdateSourceProperty(() => Source.SourceUri = value))
				return Source.SourceUri;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
		[Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
		public string SourceUri {
			#region DevExpress: [DXBrowsable] was removed
			get { return (string)GetValue(SourceUriProperty); }
			set { SetValue(SourceUriProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion
		#endregion

		/// <summary>
		/// Groups the three writes into one BeginUpdate/EndUpdate batch on Source, in the order
		/// Encoding, AutoDetectEncoding, SourceUri.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Encoding = Encoding;
			Source.AutoDetectEncoding = AutoDetectEncoding;
			Source.SourceUri = SourceUri;
			Source.EndUpdate();
		}
		/// <summary>
		/// Reverse of UpdateSourceProperties: copies Source's current values into the dependency
		/// properties through the base SetPropertyValue.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(EncodingProperty, Source.Encoding);
			SetPropertyValue(AutoDetectEncodingProperty, Source.AutoDetectEncoding);
			SetPropertyValue(SourceUriProperty, Source.SourceUri);
		}
		/// <summary>
		/// Freezable requires this override; WPF calls it when it needs a new instance, for example
		/// while cloning.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditPlainTextDocumentImporterOptions();
		}
	}
	#endregion
}
