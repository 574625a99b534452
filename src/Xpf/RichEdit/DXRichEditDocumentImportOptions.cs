/*
 * Exposes rich-edit import settings as WPF dependency properties on a Freezable that wraps a
 * RichEditDocumentImportOptions object held as Source. The two scalar settings, FallbackFormat and
 * EncryptionPassword, are written into Source from their coerce callbacks. UpdateOwnProperties
 * reads them back from Source, and UpdateSourceProperties pushes them into Source in one
 * BeginUpdate/EndUpdate batch. The constructor creates eight per-format child wrappers, one each
 * for RTF, plain text, HTML, MHT, OpenXml, OpenDocument, WordML and Doc. Each child is bound to
 * the matching sub-object of Source when Source changes or when that child is replaced, and all
 * children are invalidated together with this object.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using DevExpress.XtraRichEdit.Import;
namespace DevExpress.Xpf.RichEdit {
    public class DXRichEditDocumentImportOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.Import.RichEditDocumentImportOptions> {
		/// <summary>
		/// Defaults to PlainText. WPF runs the coerce callback on every set, and that callback is
		/// what copies the value into Source, so the change callback has nothing left to do.
		/// </summary>
		public static readonly DependencyProperty FallbackFormatProperty = DependencyProperty.Register("FallbackFormat", typeof(DevExpress.XtraRichEdit.DocumentFormat), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(DevExpress.XtraRichEdit.DocumentFormat.PlainText,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnFallbackFormatChanged((DevExpress.XtraRichEdit.DocumentFormat)e.OldValue, (DevExpress.XtraRichEdit.DocumentFormat)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnFallbackFormatCoerceValue((DevExpress.XtraRichEdit.DocumentFormat)v)));
		private void OnFallbackFormatChanged(DevExpress.XtraRichEdit.DocumentFormat oldValue, DevExpress.XtraRichEdit.DocumentFormat newValue) {
		}
		/// <summary>
		/// Assigns the requested value to Source through UpdateSourceProperty. When that call
		/// returns true, the value is read back from Source and becomes the effective value, so
		/// whatever Source ends up storing wins over what was requested. When it returns false, the
		/// requested value is kept only on this object.
		/// </summary>
		private object OnFallbackFormatCoerceValue(DevExpress.XtraRichEdit.DocumentFormat value) {
			if (UpdateSourceProperty(() => Source.FallbackFormat = value))
				return Source.FallbackFormat;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the format that is used if no distinct format can be specified or recognized. This is a dependency property.")]
		public DevExpress.XtraRichEdit.DocumentFormat FallbackFormat {
			get { return (DevExpress.XtraRichEdit.DocumentFormat)GetValue(FallbackFormatProperty); }
			set { SetValue(FallbackFormatProperty, value); }
		}
		/// <summary>
		/// Uses SetCurrentValue instead of SetValue, so the child instances are not recorded as
		/// local values. Each assignment still fires its change callback, which binds the child to
		/// Source only if a Source and its matching sub-object already exist. OnSourceChanged and
		/// Invalidate call into all eight children directly, so anything that replaces one later
		/// must supply a non-null instance.
		/// </summary>
		public DXRichEditDocumentImportOptions() {
			SetCurrentValue(RtfOptionsProperty, new DXRichEditRtfDocumentImporterOptions());
			SetCurrentValue(PlainTextOptionsProperty, new DXRichEditPlainTextDocumentImporterOptions());
			SetCurrentValue(HtmlOptionsProperty, new DXRichEditHtmlDocumentImporterOptions());
			SetCurrentValue(MhtOptionsProperty, new DXRichEditMhtDocumentImporterOptions());
			SetCurrentValue(OpenXmlOptionsProperty, new DXRichEditOpenXmlDocumentImporterOptions());
			SetCurrentValue(OpenDocumentOptionsProperty, new DXRichEditOpenDocumentImporterOptions());
			SetCurrentValue(WordMLOptionsProperty, new DXRichEditWordMLDocumentImporterOptions());
			SetCurrentValue(DocOptionsProperty, new DXRichEditDocDocumentImporterOptions());
		}
		/// <summary>
		/// Default is null. As with FallbackFormat, the coerce callback is where the password
		/// reaches Source, and the change callback is empty.
		/// </summary>
		public static readonly DependencyProperty EncryptionPasswordProperty = DependencyProperty.Register("EncryptionPassword", typeof(string), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnEncryptionPasswordChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnEncryptionPasswordCoerceValue((string)v)));
		private void OnEncryptionPasswordChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// Same push-then-read-back rule as OnFallbackFormatCoerceValue, applied to
		/// Source.EncryptionPassword.
		/// </summary>
		private object OnEncryptionPasswordCoerceValue(string value) {
			if (UpdateSourceProperty(() => Source.EncryptionPassword = value))
				return Source.EncryptionPassword;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Specifies a password used to unprotect a password-protected document during import.")]
		public string EncryptionPassword {
			get { return (string)GetValue(EncryptionPasswordProperty); }
			set { SetValue(EncryptionPasswordProperty, value); }
		}
		/// <summary>
		/// Holds the RTF child wrapper. The coerce callback passes values through unchanged, so all
		/// the work of swapping a child happens in OnRtfOptionsChanged.
		/// </summary>
		public static readonly DependencyProperty RtfOptionsProperty = DependencyProperty.Register("RtfOptions", typeof(DXRichEditRtfDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnRtfOptionsChanged((DXRichEditRtfDocumentImporterOptions)e.OldValue, (DXRichEditRtfDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnRtfOptionsCoerceValue((DXRichEditRtfDocumentImporterOptions)v)));
		/// <summary>
		/// Detaches the outgoing child by invalidating it, then binds the incoming child to
		/// Source.Rtf. If Source or Source.Rtf is null, the new child stays unbound until
		/// OnSourceChanged calls SetSource. Assigning null only invalidates the old child.
		/// </summary>
		private void OnRtfOptionsChanged(DXRichEditRtfDocumentImporterOptions oldValue, DXRichEditRtfDocumentImporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				RtfDocumentImporterOptions source = Source.Rtf;
				if (source != null)
					newValue.SetSource(source);
			}
		}
		private object OnRtfOptionsCoerceValue(DXRichEditRtfDocumentImporterOptions value) {
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Provides access to options specific for importing documents in RTF format. This is a dependency property.")]
		public DXRichEditRtfDocumentImporterOptions RtfOptions {
			get { return (DXRichEditRtfDocumentImporterOptions)GetValue(RtfOptionsProperty); }
			set { SetValue(RtfOptionsProperty, value); }
		}
		public static readonly DependencyProperty PlainTextOptionsProperty = DependencyProperty.Register("PlainTextOptions", typeof(DXRichEditPlainTextDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnPlainTextOptionsChanged((DXRichEditPlainTextDocumentImporterOptions)e.OldValue, (DXRichEditPlainTextDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnPlainTextOptionsCoerceValue((DXRichEditPlainTextDocumentImporterOptions)v)));
		/// <summary>
		/// Same swap as OnRtfOptionsChanged: the old child is invalidated, and the new one is bound
		/// to Source.PlainText when both are present.
		/// </summary>
		private void OnPlainTextOptionsChanged(DXRichEditPlainTextDocumentImporterOptions oldValue, DXRichEditPlainTextDocumentImporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				PlainTextDocumentImporterOptions source = Source.PlainText;
				if (source != null)
					newValue.SetSource(source);
			}
		}
		private object OnPlainTextOptionsCoerceValue(DXRichEditPlainTextDocumentImporterOptions value) {
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Provides access to options specific for importing documents in plain text format. This is a dependency property.")]
		public DXRichEditPlainTextDocumentImporterOptions PlainTextOptions {
			get { return (DXRichEditPlainTextDocumentImporterOptions)GetValue(PlainTextOptionsProperty); }
			set { SetValue(PlainTextOptionsProperty, value); }
		}
		public static readonly DependencyProperty HtmlOptionsProperty = DependencyProperty.Register("HtmlOptions", typeof(DXRichEditHtmlDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnHtmlOptionsChanged((DXRichEditHtmlDocumentImporterOptions)e.OldValue, (DXRichEditHtmlDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnHtmlOptionsCoerceValue((DXRichEditHtmlDocumentImporterOptions)v)));
		/// <summary>
		/// Same swap pattern, binding the new child to Source.Html.
		/// </summary>
		private void OnHtmlOptionsChanged(DXRichEditHtmlDocumentImporterOptions oldValue, DXRichEditHtmlDocumentImporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				HtmlDocumentImporterOptions source = Source.Html;
				if (source != null)
					newValue.SetSource(source);
			}
		}
		private object OnHtmlOptionsCoerceValue(DXRichEditHtmlDocumentImporterOptions value) {
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Provides access to options specific for importing documents in HTML format. This is a dependency property.")]
		public DXRichEditHtmlDocumentImporterOptions HtmlOptions {
			get { return (DXRichEditHtmlDocumentImporterOptions)GetValue(HtmlOptionsProperty); }
			set { SetValue(HtmlOptionsProperty, value); }
		}
		public static readonly DependencyProperty MhtOptionsProperty = DependencyProperty.Register("MhtOptions", typeof(DXRichEditMhtDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnMhtOptionsChanged((DXRichEditMhtDocumentImporterOptions)e.OldValue, (DXRichEditMhtDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnMhtOptionsCoerceValue((DXRichEditMhtDocumentImporterOptions)v)));
		/// <summary>
		/// Same swap pattern, binding the new child to Source.Mht.
		/// </summary>
		private void OnMhtOptionsChanged(DXRichEditMhtDocumentImporterOptions oldValue, DXRichEditMhtDocumentImporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				MhtDocumentImporterOptions source = Source.Mht;
				if (source != null)
					newValue.SetSource(source);
			}
		}
		private object OnMhtOptionsCoerceValue(DXRichEditMhtDocumentImporterOptions value) {
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Provides access to options specific for importing documents in Mht (Web Archive) format. This is a dependency property.")]
		public DXRichEditMhtDocumentImporterOptions MhtOptions {
			get { return (DXRichEditMhtDocumentImporterOptions)GetValue(MhtOptionsProperty); }
			set { SetValue(MhtOptionsProperty, value); }
		}
		public static readonly DependencyProperty OpenXmlOptionsProperty = DependencyProperty.Register("OpenXmlOptions", typeof(DXRichEditOpenXmlDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnOpenXmlOptionsChanged((DXRichEditOpenXmlDocumentImporterOptions)e.OldValue, (DXRichEditOpenXmlDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnOpenXmlOptionsCoerceValue((DXRichEditOpenXmlDocumentImporterOptions)v)));
		/// <summary>
		/// Same swap pattern, binding the new child to Source.OpenXml.
		/// </summary>
		private void OnOpenXmlOptionsChanged(DXRichEditOpenXmlDocumentImporterOptions oldValue, DXRichEditOpenXmlDocumentImporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				OpenXmlDocumentImporterOptions source = Source.OpenXml;
				if (source != null)
					newValue.SetSource(source);
			}
		}
		private object OnOpenXmlOptionsCoerceValue(DXRichEditOpenXmlDocumentImporterOptions value) {
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Provides access to options specific for importing documents in OpenXml format (default MS Office 2007 format or .docx). This is a dependency property.")]
		public DXRichEditOpenXmlDocumentImporterOptions OpenXmlOptions {
			get { return (DXRichEditOpenXmlDocumentImporterOptions)GetValue(OpenXmlOptionsProperty); }
			set { SetValue(OpenXmlOptionsProperty, value); }
		}
		public static readonly DependencyProperty OpenDocumentOptionsProperty = DependencyProperty.Register("OpenDocumentOptions", typeof(DXRichEditOpenDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnOpenDocumentOptionsChanged((DXRichEditOpenDocumentImporterOptions)e.OldValue, (DXRichEditOpenDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnOpenDocumentOptionsCoerceValue((DXRichEditOpenDocumentImporterOptions)v)));
		/// <summary>
		/// Same swap pattern, binding the new child to Source.OpenDocument.
		/// </summary>
		private void OnOpenDocumentOptionsChanged(DXRichEditOpenDocumentImporterOptions oldValue, DXRichEditOpenDocumentImporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				OpenDocumentImporterOptions source = Source.OpenDocument;
				if (source != null)
					newValue.SetSource(source);
			}
		}
		private object OnOpenDocumentOptionsCoerceValue(DXRichEditOpenDocumentImporterOptions value) {
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Provides access to options specific for importing documents in OpenDocument text (.odt) format. This is a dependency property.")]
		public DXRichEditOpenDocumentImporterOptions OpenDocumentOptions {
			get { return (DXRichEditOpenDocumentImporterOptions)GetValue(OpenDocumentOptionsProperty); }
			set { SetValue(OpenDocumentOptionsProperty, value); }
		}
		public static readonly DependencyProperty WordMLOptionsProperty = DependencyProperty.Register("WordMLOptions", typeof(DXRichEditWordMLDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnWordMLOptionsChanged((DXRichEditWordMLDocumentImporterOptions)e.OldValue, (DXRichEditWordMLDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnWordMLOptionsCoerceValue((DXRichEditWordMLDocumentImporterOptions)v)));
		/// <summary>
		/// Same swap pattern, binding the new child to Source.WordML.
		/// </summary>
		private void OnWordMLOptionsChanged(DXRichEditWordMLDocumentImporterOptions oldValue, DXRichEditWordMLDocumentImporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				WordMLDocumentImporterOptions source = Source.WordML;
				if (source != null)
					newValue.SetSource(source);
			}
		}
		private object OnWordMLOptionsCoerceValue(DXRichEditWordMLDocumentImporterOptions value) {
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Provides access to options specific for importing documents in WordML format.  This is a dependency property.")]
		public DXRichEditWordMLDocumentImporterOptions WordMLOptions {
			get { return (DXRichEditWordMLDocumentImporterOptions)GetValue(WordMLOptionsProperty); }
			set { SetValue(WordMLOptionsProperty, value); }
		}
		public static readonly DependencyProperty DocOptionsProperty = DependencyProperty.Register("DocOptions", typeof(DXRichEditDocDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnDocOptionsChanged((DXRichEditDocDocumentImporterOptions)e.OldValue, (DXRichEditDocDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnDocOptionsCoerceValue((DXRichEditDocDocumentImporterOptions)v)));
		/// <summary>
		/// Same swap pattern, binding the new child to Source.Doc.
		/// </summary>
		private void OnDocOptionsChanged(DXRichEditDocDocumentImporterOptions oldValue, DXRichEditDocDocumentImporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				DocDocumentImporterOptions source = Source.Doc;
				if (source != null)
					newValue.SetSource(source);
			}
		}
		private object OnDocOptionsCoerceValue(DXRichEditDocDocumentImporterOptions value) {
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Provides access to options specific for importing documents in Microsoft Word binary file format (MS Word 97 - 2003 .doc format). This is a dependency property.")]
		public DXRichEditDocDocumentImporterOptions DocOptions {
			get { return (DXRichEditDocDocumentImporterOptions)GetValue(DocOptionsProperty); }
			set { SetValue(DocOptionsProperty, value); }
		}
		/// <summary>
		/// Copies both scalar values into Source between BeginUpdate and EndUpdate, so Source
		/// receives them as one batch rather than two separate updates. The eight child wrappers
		/// are not written here; they are reached only through SetSource and Invalidate.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.FallbackFormat = FallbackFormat;
			Source.EncryptionPassword = EncryptionPassword;
			Source.EndUpdate();
		}
		/// <summary>
		/// Does the reverse of UpdateSourceProperties, reading both values from Source into the
		/// dependency properties through SetPropertyValue.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(FallbackFormatProperty, Source.FallbackFormat);
			SetPropertyValue(EncryptionPasswordProperty, Source.EncryptionPassword);
		}
		/// <summary>
		/// Lets the base class handle the new Source first, then rebinds every child to its
		/// matching sub-object of Source. Both Source and all eight children are dereferenced
		/// without checks; the constructor supplies the children.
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
		/// Invalidates this object, then each child in the same order in which OnSourceChanged
		/// binds them.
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
		void onSpecialPropertyChanged(object sender, System.EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Called when the Freezable is cloned. Going through the constructor gives the new
		/// instance its own fresh set of child wrappers before any values are copied onto it.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditDocumentImportOptions();
		}
	}
}
