/*
 * Exposes eight per-format export option wrappers (RTF, plain text, HTML, MHT, OpenXml,
 * OpenDocument, WordML and Doc) as WPF dependency properties, each tied to the matching sub-object
 * of the `Source` options object. The constructor gives every property a fresh wrapper. Each
 * change callback calls `Invalidate` on the replaced wrapper and points the new one at the
 * matching `Source` part. `OnSourceChanged` re-points all eight wrappers when the source object
 * changes, and `Invalidate` passes down to all eight. `CreateInstanceCore` supplies the blank
 * instance that `Freezable` cloning fills in.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit.Import;
using DevExpress.XtraRichEdit.Export;
namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The generic argument fixes the type of `Source`, whose `Rtf`, `PlainText`, `Html`, `Mht`,
	/// `OpenXml`, `OpenDocument`, `WordML` and `Doc` members feed the eight wrappers below.
	/// </summary>
	public class DXRichEditDocumentExportOptions : DXRichEditOptionsBase<RichEditDocumentExportOptions> {
		public DXRichEditDocumentExportOptions() {
			// `SetCurrentValue` changes the effective value without creating a local value, so a
			// later binding or style on these properties can still supply its own wrapper. Each
			// call still runs the change callback: the old value is the registered default of
			// null, so nothing is invalidated, and `SetSource` runs only if `Source` is already
			// non-null at this point.
			SetCurrentValue(RtfOptionsProperty, new DXRichEditRtfDocumentExporterOptions());
			SetCurrentValue(PlainTextOptionsProperty, new DXRichEditPlainTextDocumentExporterOptions());
			SetCurrentValue(HtmlOptionsProperty, new DXRichEditHtmlDocumentExporterOptions());
			SetCurrentValue(MhtOptionsProperty, new DXRichEditMhtDocumentExporterOptions());
			SetCurrentValue(OpenXmlOptionsProperty, new DXRichEditOpenXmlDocumentExporterOptions());
			SetCurrentValue(OpenDocumentOptionsProperty, new DXRichEditOpenDocumentExporterOptions());
			SetCurrentValue(WordMLOptionsProperty, new DXRichEditWordMLDocumentExporterOptions());
			SetCurrentValue(DocOptionsProperty, new DXRichEditDocDocumentExporterOptions());
		}
		/// <summary>
		/// Registered with a null default, a change callback that rewires the wrapper, and a coerce
		/// callback. The same three-part registration is repeated for every format below.
		/// </summary>
		public static readonly DependencyProperty RtfOptionsProperty =
			DependencyProperty.Register("RtfOptions", typeof(DXRichEditRtfDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnRtfOptionsChanged((DXRichEditRtfDocumentExporterOptions)e.OldValue, (DXRichEditRtfDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnRtfOptionsCoerceValue((DXRichEditRtfDocumentExporterOptions)v)));
		/// <summary>
		/// Calls `Invalidate` on the replaced wrapper first, then attaches the new one to
		/// `Source.Rtf`. If `Source` or `Source.Rtf` is null, the new wrapper stays unattached
		/// until `OnSourceChanged` runs. Setting the property to null only invalidates the old
		/// wrapper.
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
		/// <summary>
		/// Pass-through coercion: any value, null included, is kept as given.
		/// </summary>
		object OnRtfOptionsCoerceValue(DXRichEditRtfDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options for export to RTF format. This is a dependency property.")]
		public DXRichEditRtfDocumentExporterOptions RtfOptions {
			get { return (DXRichEditRtfDocumentExporterOptions)GetValue(RtfOptionsProperty); }
			// `SetValue` stores a local value, which takes precedence over the constructor's
			// current value and triggers `OnRtfOptionsChanged` when the wrapper instance differs.
			set { SetValue(RtfOptionsProperty, value); }
		}
		public static readonly DependencyProperty PlainTextOptionsProperty =
			DependencyProperty.Register("PlainTextOptions", typeof(DXRichEditPlainTextDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnPlainTextOptionsChanged((DXRichEditPlainTextDocumentExporterOptions)e.OldValue, (DXRichEditPlainTextDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnPlainTextOptionsCoerceValue((DXRichEditPlainTextDocumentExporterOptions)v)));
		/// <summary>
		/// Same steps as the RTF handler, but the new wrapper is attached to `Source.PlainText`.
		/// </summary>
		void OnPlainTextOptionsChanged(DXRichEditPlainTextDocumentExporterOptions oldValue, DXRichEditPlainTextDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				PlainTextDocumentExporterOptions sourceOptions = Source.PlainText;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// Returns the value unchanged, like every coerce callback in this class.
		/// </summary>
		object OnPlainTextOptionsCoerceValue(DXRichEditPlainTextDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to plain text format. This is a dependency property.")]
		public DXRichEditPlainTextDocumentExporterOptions PlainTextOptions {
			get { return (DXRichEditPlainTextDocumentExporterOptions)GetValue(PlainTextOptionsProperty); }
			// Assigning a new wrapper here invalidates the previous one through the change
			// callback.
			set { SetValue(PlainTextOptionsProperty, value); }
		}
		public static readonly DependencyProperty HtmlOptionsProperty =
			DependencyProperty.Register("HtmlOptions", typeof(DXRichEditHtmlDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnHtmlOptionsChanged((DXRichEditHtmlDocumentExporterOptions)e.OldValue, (DXRichEditHtmlDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnHtmlOptionsCoerceValue((DXRichEditHtmlDocumentExporterOptions)v)));
		/// <summary>
		/// Same steps as the RTF handler, but the new wrapper is attached to `Source.Html`.
		/// </summary>
		void OnHtmlOptionsChanged(DXRichEditHtmlDocumentExporterOptions oldValue, DXRichEditHtmlDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				HtmlDocumentExporterOptions sourceOptions = Source.Html;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// Returns the value unchanged.
		/// </summary>
		object OnHtmlOptionsCoerceValue(DXRichEditHtmlDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific to exporting to HTML format. This is a dependency property.")]
		public DXRichEditHtmlDocumentExporterOptions HtmlOptions {
			get { return (DXRichEditHtmlDocumentExporterOptions)GetValue(HtmlOptionsProperty); }
			// Assigning a new wrapper here invalidates the previous one through the change
			// callback.
			set { SetValue(HtmlOptionsProperty, value); }
		}
		public static readonly DependencyProperty MhtOptionsProperty =
			DependencyProperty.Register("MhtOptions", typeof(DXRichEditMhtDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnMhtOptionsChanged((DXRichEditMhtDocumentExporterOptions)e.OldValue, (DXRichEditMhtDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnMhtOptionsCoerceValue((DXRichEditMhtDocumentExporterOptions)v)));
		/// <summary>
		/// Same steps as the RTF handler, but the new wrapper is attached to `Source.Mht`.
		/// </summary>
		void OnMhtOptionsChanged(DXRichEditMhtDocumentExporterOptions oldValue, DXRichEditMhtDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				MhtDocumentExporterOptions sourceOptions = Source.Mht;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// Returns the value unchanged.
		/// </summary>
		object OnMhtOptionsCoerceValue(DXRichEditMhtDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific to exporting to Mht (\"Web Archive\") format. This is a dependency property.")]
		public DXRichEditMhtDocumentExporterOptions MhtOptions {
			get { return (DXRichEditMhtDocumentExporterOptions)GetValue(MhtOptionsProperty); }
			// Assigning a new wrapper here invalidates the previous one through the change
			// callback.
			set { SetValue(MhtOptionsProperty, value); }
		}
		public static readonly DependencyProperty OpenXmlOptionsProperty =
			DependencyProperty.Register("OpenXmlOptions", typeof(DXRichEditOpenXmlDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnOpenXmlOptionsChanged((DXRichEditOpenXmlDocumentExporterOptions)e.OldValue, (DXRichEditOpenXmlDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnOpenXmlOptionsCoerceValue((DXRichEditOpenXmlDocumentExporterOptions)v)));
		/// <summary>
		/// Same steps as the RTF handler, but the new wrapper is attached to `Source.OpenXml`.
		/// </summary>
		void OnOpenXmlOptionsChanged(DXRichEditOpenXmlDocumentExporterOptions oldValue, DXRichEditOpenXmlDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				OpenXmlDocumentExporterOptions sourceOptions = Source.OpenXml;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// Returns the value unchanged.
		/// </summary>
		object OnOpenXmlOptionsCoerceValue(DXRichEditOpenXmlDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to Open XML (default MS Office 2007 format or .docx) format. This is a dependency property.")]
		public DXRichEditOpenXmlDocumentExporterOptions OpenXmlOptions {
			get { return (DXRichEditOpenXmlDocumentExporterOptions)GetValue(OpenXmlOptionsProperty); }
			// Assigning a new wrapper here invalidates the previous one through the change
			// callback.
			set { SetValue(OpenXmlOptionsProperty, value); }
		}
		public static readonly DependencyProperty OpenDocumentOptionsProperty =
			DependencyProperty.Register("OpenDocumentOptions", typeof(DXRichEditOpenDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnOpenDocumentOptionsChanged((DXRichEditOpenDocumentExporterOptions)e.OldValue, (DXRichEditOpenDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnOpenDocumentOptionsCoerceValue((DXRichEditOpenDocumentExporterOptions)v)));
		/// <summary>
		/// Same steps as the RTF handler, but the new wrapper is attached to `Source.OpenDocument`.
		/// </summary>
		void OnOpenDocumentOptionsChanged(DXRichEditOpenDocumentExporterOptions oldValue, DXRichEditOpenDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				OpenDocumentExporterOptions sourceOptions = Source.OpenDocument;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// Returns the value unchanged.
		/// </summary>
		object OnOpenDocumentOptionsCoerceValue(DXRichEditOpenDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to OpenDocument (.odt) format. This is a dependency property.")]
		public DXRichEditOpenDocumentExporterOptions OpenDocumentOptions {
			get { return (DXRichEditOpenDocumentExporterOptions)GetValue(OpenDocumentOptionsProperty); }
			// Assigning a new wrapper here invalidates the previous one through the change
			// callback.
			set { SetValue(OpenDocumentOptionsProperty, value); }
		}
		public static readonly DependencyProperty WordMLOptionsProperty =
			DependencyProperty.Register("WordMLOptions", typeof(DXRichEditWordMLDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnWordMLOptionsChanged((DXRichEditWordMLDocumentExporterOptions)e.OldValue, (DXRichEditWordMLDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnWordMLOptionsCoerceValue((DXRichEditWordMLDocumentExporterOptions)v)));
		/// <summary>
		/// Same steps as the RTF handler, but the new wrapper is attached to `Source.WordML`.
		/// </summary>
		void OnWordMLOptionsChanged(DXRichEditWordMLDocumentExporterOptions oldValue, DXRichEditWordMLDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				WordMLDocumentExporterOptions sourceOptions = Source.WordML;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// Returns the value unchanged.
		/// </summary>
		object OnWordMLOptionsCoerceValue(DXRichEditWordMLDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to WordML (MS Office 2003 WordprocessingML) format. This is a dependency property.")]
		public DXRichEditWordMLDocumentExporterOptions WordMLOptions {
			get { return (DXRichEditWordMLDocumentExporterOptions)GetValue(WordMLOptionsProperty); }
			// Assigning a new wrapper here invalidates the previous one through the change
			// callback.
			set { SetValue(WordMLOptionsProperty, value); }
		}
		public static readonly DependencyProperty DocOptionsProperty =
			DependencyProperty.Register("DocOptions", typeof(DXRichEditDocDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocumentExportOptions)d).OnDocOptionsChanged((DXRichEditDocDocumentExporterOptions)e.OldValue, (DXRichEditDocDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnDocOptionsCoerceValue((DXRichEditDocDocumentExporterOptions)v)));
		/// <summary>
		/// Same steps as the RTF handler, but the new wrapper is attached to `Source.Doc`.
		/// </summary>
		void OnDocOptionsChanged(DXRichEditDocDocumentExporterOptions oldValue, DXRichEditDocDocumentExporterOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				DocDocumentExporterOptions sourceOptions = Source.Doc;
				if(sourceOptions != null)
					newValue.SetSource(sourceOptions);
			}
		}
		/// <summary>
		/// Returns the value unchanged.
		/// </summary>
		object OnDocOptionsCoerceValue(DXRichEditDocDocumentExporterOptions value) {
			return value;
		}
		[Description("Provides access to options specific for export to DOC (MS Word 97-2003) format. This is a dependency property.")]
		public DXRichEditDocDocumentExporterOptions DocOptions {
			get { return (DXRichEditDocDocumentExporterOptions)GetValue(DocOptionsProperty); }
			// Assigning a new wrapper here invalidates the previous one through the change
			// callback.
			set { SetValue(DocOptionsProperty, value); }
		}
		/// <summary>
		/// Left empty: this class holds no option values of its own to push into `Source`. All of
		/// its state is the eight wrapper properties, and each wrapper is linked to `Source`
		/// individually.
		/// </summary>
		protected override void UpdateSourceProperties() {
		}
		/// <summary>
		/// Left empty for the same reason: there is no own property to refresh from `Source`; the
		/// wrappers take their values through `SetSource`.
		/// </summary>
		protected override void UpdateOwnProperties() {
		}
		/// <summary>
		/// Runs the base handling first, then points each current wrapper at the matching part of
		/// the new `Source`. This covers wrappers that were assigned while `Source` was still null
		/// and were left unattached by the change callbacks. Every property is dereferenced, so
		/// each must hold a wrapper when the source changes.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			// Calls are independent, so the order of the eight formats does not matter.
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
		/// Invalidates the base state first, then each of the eight wrappers, so a single call
		/// reaches every format. Like `OnSourceChanged`, it dereferences each property directly.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			// Each wrapper's `Invalidate` is the same call the change callbacks make on a wrapper
			// that is being replaced.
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
		/// `Freezable` cloning asks for a blank instance here and then copies dependency property
		/// values onto it. Because the constructor runs, the new instance briefly holds its own
		/// fresh wrappers before the copied values replace them.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocumentExportOptions();
		}
	}
}
