/*
 * Mirrors the MHT import settings of a rich-edit importer options object (Source) as WPF
 * dependency properties, so they can be set from XAML or through bindings. Each property's coerce
 * callback forwards the new value to Source through UpdateSourceProperty. When that call returns
 * true, the property adopts the value Source holds afterwards. UpdateSourceProperties pushes all
 * seven current values into Source in one pass, and UpdateOwnProperties copies them back the other
 * way. CreateInstanceCore lets Freezable cloning produce this same type.
 */
using System.ComponentModel;
using System.Text;
using System.Windows;
using DevExpress.Office.Design;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit.Import;
namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// Every read or write of an option casts Source to HtmlDocumentImporterOptions, because all
	/// seven settings are reached through that type.
	/// </summary>
	public class DXRichEditMhtDocumentImporterOptions : DXRichEditOptionsBase<MhtDocumentImporterOptions> {
		/// <summary>
		/// The default is EmptyEncoding.Instance rather than null. The coerce callback casts the
		/// incoming value to Encoding before forwarding it to Source.
		/// </summary>
		public static readonly DependencyProperty EncodingProperty = DependencyProperty.Register("Encoding", typeof(Encoding), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(EmptyEncoding.Instance,
				(d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnEncodingChanged((Encoding)e.OldValue, (Encoding)e.NewValue),
				(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnEncodingCoerceValue((Encoding)v)));
		/// <summary>
		/// Defaults to true. Like every option here, it is forwarded to Source on each coerce, not
		/// only when the value differs.
		/// </summary>
		public static readonly DependencyProperty AutoDetectEncodingProperty = DependencyProperty.Register("AutoDetectEncoding", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnAutoDetectEncodingChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnAutoDetectEncodingCoerceValue((bool)v)));
		public static readonly DependencyProperty ReplaceSpaceWithNonBreakingSpaceInsidePreProperty = DependencyProperty.Register("ReplaceSpaceWithNonBreakingSpaceInsidePre", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(false,
				(d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnReplaceSpaceWithNonBreakingSpaceInsidePreChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnReplaceSpaceWithNonBreakingSpaceInsidePreCoerceValue((bool)v)));
		public static readonly DependencyProperty IgnoreMetaCharsetProperty = DependencyProperty.Register("IgnoreMetaCharset", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(false,
				(d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnIgnoreMetaCharsetChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnIgnoreMetaCharsetCoerceValue((bool)v)));
		public static readonly DependencyProperty IgnoreFloatPropertyProperty = DependencyProperty.Register("IgnoreFloatProperty", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(false,
				(d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnIgnoreFloatPropertyChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnIgnoreFloatPropertyCoerceValue((bool)v)));
		public static readonly DependencyProperty AsyncImageLoadingProperty = DependencyProperty.Register("AsyncImageLoading", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnAsyncImageLoadingChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnAsyncImageLoadingCoerceValue((bool)v)));
		/// <summary>
		/// Defaults to -1. No range check is made in this class: any int, negatives included, goes
		/// straight to Source.
		/// </summary>
		public static readonly DependencyProperty FontScalingDpiValueProperty = DependencyProperty.Register("FontScalingDpiValue", typeof(int), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(-1,
				(d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnFontScalingDpiValueChanged((int)e.OldValue, (int)e.NewValue),
				(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnFontScalingDpiValueCoerceValue((int)v)));
		public DXRichEditMhtDocumentImporterOptions() {
		}
		void OnEncodingChanged(Encoding oldValue, Encoding newValue) {
		}
		/// <summary>
		/// Example: setting Encoding to UTF8 runs this callback, and the lambda assigns UTF8 to
		/// Source.Encoding. If UpdateSourceProperty reports true, the Encoding then stored on
		/// Source becomes the effective value, even if it differs from the one requested.
		/// </summary>
		object OnEncodingCoerceValue(Encoding value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)this.Source).Encoding = value))
				return (Encoding)((HtmlDocumentImporterOptions)this.Source).Encoding;
			// Reached when UpdateSourceProperty returns false. The requested value is kept as is
			// and Source is not read back.
			return value;
		}
		/// <summary>
		/// WPF uses the attached EncodingConverter when a value for this property has to be
		/// converted, for example from attribute text in XAML.
		/// </summary>
		[
		TypeConverter(typeof(EncodingConverter)),
		Description("Gets or sets the encoding used to interpret characters in the document. This is a dependency property.")
		]
		public Encoding Encoding {
			get { return (Encoding)GetValue(EncodingProperty); }
			set { SetValue(EncodingProperty, value); }
		}
		void OnAutoDetectEncodingChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Follows the same forward-then-read-back pattern. Setting false assigns false to
		/// Source.AutoDetectEncoding, and if UpdateSourceProperty returned true, Source's
		/// AutoDetectEncoding becomes the effective value.
		/// </summary>
		object OnAutoDetectEncodingCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)this.Source).AutoDetectEncoding = value))
				return ((HtmlDocumentImporterOptions)this.Source).AutoDetectEncoding;
			return value;
		}
		[Description("Gets or sets whether to enable the auto-detection of the charset of the MHT file. This is a dependency property.")]
		public bool AutoDetectEncoding {
			get { return (bool)GetValue(AutoDetectEncodingProperty); }
			set { SetValue(AutoDetectEncodingProperty, value); }
		}
		void OnReplaceSpaceWithNonBreakingSpaceInsidePreChanged(bool oldValue, bool newValue) {
		}
		object OnReplaceSpaceWithNonBreakingSpaceInsidePreCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)this.Source).ReplaceSpaceWithNonBreakingSpaceInsidePre = value))
				return ((HtmlDocumentImporterOptions)this.Source).ReplaceSpaceWithNonBreakingSpaceInsidePre;
			return value;
		}
		[Description("Gets or sets whether to replace all white space characters inside the \"pre\" tag with non-breaking spaces. This is a dependency property.")]
		public bool ReplaceSpaceWithNonBreakingSpaceInsidePre {
			get { return (bool)GetValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty); }
			set { SetValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty, value); }
		}
		void OnIgnoreMetaCharsetChanged(bool oldValue, bool newValue) {
		}
		object OnIgnoreMetaCharsetCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)this.Source).IgnoreMetaCharset = value))
				return ((HtmlDocumentImporterOptions)this.Source).IgnoreMetaCharset;
			return value;
		}
		[Description("Gets or sets whether to ignore the character encoding specified in the META element. This is a dependency property.")]
		public bool IgnoreMetaCharset {
			get { return (bool)GetValue(IgnoreMetaCharsetProperty); }
			set { SetValue(IgnoreMetaCharsetProperty, value); }
		}
		void OnIgnoreFloatPropertyChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// The read-back means the dependency property and Source agree after every successful
		/// forward, so later getters reflect Source's view of the option.
		/// </summary>
		object OnIgnoreFloatPropertyCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)this.Source).IgnoreFloatProperty = value))
				return ((HtmlDocumentImporterOptions)this.Source).IgnoreFloatProperty;
			return value;
		}
		[Description("Specifies whether to ignore the \"float\" setting of MHT elements in the imported document. This is a dependency property.")]
		public bool IgnoreFloatProperty {
			get { return (bool)GetValue(IgnoreFloatPropertyProperty); }
			set { SetValue(IgnoreFloatPropertyProperty, value); }
		}
		void OnAsyncImageLoadingChanged(bool oldValue, bool newValue) {
		}
		object OnAsyncImageLoadingCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)this.Source).AsyncImageLoading = value))
				return ((HtmlDocumentImporterOptions)this.Source).AsyncImageLoading;
			return value;
		}
		[Description("Gets or sets whether images are loaded synchronously or asynchronously when importing an MHT document. This is a dependency property.")]
		public bool AsyncImageLoading {
			get { return (bool)GetValue(AsyncImageLoadingProperty); }
			set { SetValue(AsyncImageLoadingProperty, value); }
		}
		void OnFontScalingDpiValueChanged(int oldValue, int newValue) {
		}
		/// <summary>
		/// Whatever Source stores after this assignment decides the effective value, so an
		/// adjustment made by Source on assignment shows up here.
		/// </summary>
		object OnFontScalingDpiValueCoerceValue(int value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)this.Source).FontScalingDpiValue = value))
				return ((HtmlDocumentImporterOptions)this.Source).FontScalingDpiValue;
			return value;
		}
		[Description("Gets or sets the DPI value that will be used to scale fonts on high DPI settings. This is a dependency property.")]
		public int FontScalingDpiValue {
			get { return (int)GetValue(FontScalingDpiValueProperty); }
			set { SetValue(FontScalingDpiValueProperty, value); }
		}
		/// <summary>
		/// Pushes all seven current dependency-property values into Source at once, unlike the
		/// coerce callbacks, which forward one value at a time.
		/// </summary>
		protected override void UpdateSourceProperties() {
			// The writes sit between BeginUpdate and EndUpdate. Any new option's assignment
			// belongs inside this pair, and the pair must stay balanced.
			Source.BeginUpdate();
			((HtmlDocumentImporterOptions)this.Source).Encoding = this.Encoding;
			((HtmlDocumentImporterOptions)this.Source).AutoDetectEncoding = this.AutoDetectEncoding;
			((HtmlDocumentImporterOptions)this.Source).ReplaceSpaceWithNonBreakingSpaceInsidePre = this.ReplaceSpaceWithNonBreakingSpaceInsidePre;
			((HtmlDocumentImporterOptions)this.Source).IgnoreMetaCharset = this.IgnoreMetaCharset;
			((HtmlDocumentImporterOptions)this.Source).IgnoreFloatProperty = this.IgnoreFloatProperty;
			((HtmlDocumentImporterOptions)this.Source).AsyncImageLoading = this.AsyncImageLoading;
			((HtmlDocumentImporterOptions)this.Source).FontScalingDpiValue = this.FontScalingDpiValue;
			Source.EndUpdate();
		}
		/// <summary>
		/// This is the reverse of UpdateSourceProperties: it reads each option from Source and
		/// stores it through SetPropertyValue. A new option therefore needs a line here as well as
		/// its registration, coerce callback and line in UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(EncodingProperty, ((HtmlDocumentImporterOptions)this.Source).Encoding);
			SetPropertyValue(AutoDetectEncodingProperty, ((HtmlDocumentImporterOptions)this.Source).AutoDetectEncoding);
			SetPropertyValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty, ((HtmlDocumentImporterOptions)this.Source).ReplaceSpaceWithNonBreakingSpaceInsidePre);
			SetPropertyValue(IgnoreMetaCharsetProperty, ((HtmlDocumentImporterOptions)this.Source).IgnoreMetaCharset);
			SetPropertyValue(IgnoreFloatPropertyProperty, ((HtmlDocumentImporterOptions)this.Source).IgnoreFloatProperty);
			SetPropertyValue(AsyncImageLoadingProperty, ((HtmlDocumentImporterOptions)this.Source).AsyncImageLoading);
			SetPropertyValue(FontScalingDpiValueProperty, ((HtmlDocumentImporterOptions)this.Source).FontScalingDpiValue);
		}
		/// <summary>
		/// Freezable cloning creates the copy through this override, so it must return this
		/// concrete type for clones to keep it.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditMhtDocumentImporterOptions();
		}
	}
}
