/*
 * Exposes the HTML importer's settings as WPF dependency properties on a Freezable wrapper whose
 * Source is a HtmlDocumentImporterOptions object. Each property's coerce handler assigns the
 * requested value to Source. When UpdateSourceProperty reports true, the handler returns what
 * Source holds afterwards, so the dependency property ends up mirroring Source.
 * UpdateSourceProperties pushes all eight values into Source in one BeginUpdate/EndUpdate bracket,
 * and UpdateOwnProperties copies them back the other way. The registrations at the end supply each
 * property's default and wire its change and coerce callbacks.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using DevExpress.Office;
using DevExpress.Office.Utils;

using DevExpress.XtraRichEdit;
using System.ComponentModel;
using DevExpress.Utils;
namespace DevExpress.Xpf.RichEdit {
    /// <summary>
    /// The generic argument fixes the static type of Source, so Source.Encoding and the other
    /// members below resolve against the HTML importer options without casts, except where noted.
    /// </summary>
    public class DXRichEditHtmlDocumentImporterOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.Import.HtmlDocumentImporterOptions> {
        public DXRichEditHtmlDocumentImporterOptions() {
        }
        #region Encoding  
        void OnEncodingChanged(Encoding oldValue, Encoding newValue) {
        }
        /// <summary>
        /// WPF runs this on every SetValue of Encoding, before the change callback. The lambda
        /// assigns the value to Source; if UpdateSourceProperty returns true, the property keeps
        /// Source.Encoding as read back, so a value Source replaces on assignment is the one stored
        /// here. If it returns false, the requested value is kept as set.
        /// </summary>
        object OnEncodingCoerceValue(Encoding value) {
            if(UpdateSourceProperty(() => Source.Encoding = value))
                return Source.Encoding;
            return value;
        }
        /// <summary>
        /// The XAML parser uses this converter to turn an attribute string into an Encoding
        /// instance for this property.
        /// </summary>
        [TypeConverter(typeof(DevExpress.Office.Design.EncodingConverter))]
        [Description("Gets or sets the encoding used to interpret characters in the document. This is a dependency property.")]
        public Encoding Encoding {
            // The effective value is UTF8 until something sets it, per the metadata registered
            // below.
            get { return (Encoding)GetValue(EncodingProperty); }
            set { SetValue(EncodingProperty, value); }
        }
        #endregion

        #region AutoDetectEncoding  
        void OnAutoDetectEncodingChanged(bool oldValue, bool newValue) {
        }
        object OnAutoDetectEncodingCoerceValue(bool value) {
            // The bool travels the same path as Encoding: it is assigned to Source first, and the
            // read-back replaces it only when UpdateSourceProperty reports true.
            if(UpdateSourceProperty(() => Source.AutoDetectEncoding = value))
                return Source.AutoDetectEncoding;
            return value;
        }
        [Description("Gets or sets whether to enable the auto-detection of the charset of the HTML file. This is a dependency property.")]
        public bool AutoDetectEncoding {
            get { return (bool)GetValue(AutoDetectEncodingProperty); }
            set { SetValue(AutoDetectEncodingProperty, value); }
        }
        #endregion

        #region ReplaceSpaceWithNonBreakingSpaceInsidePre  
        void OnReplaceSpaceWithNonBreakingSpaceInsidePreChanged(bool oldValue, bool newValue) {
        }
        object OnReplaceSpaceWithNonBreakingSpaceInsidePreCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.ReplaceSpaceWithNonBreakingSpaceInsidePre = value))
                return Source.ReplaceSpaceWithNonBreakingSpaceInsidePre;
            return value;
        }
        [Description("Gets or sets whether to replace all white space characters inside the \"pre\" tag with non-breaking spaces. This is a dependency property.")]
        public bool ReplaceSpaceWithNonBreakingSpaceInsidePre {
            get { return (bool)GetValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty); }
            set { SetValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty, value); }
        }
        #endregion

        #region IgnoreMetaCharset  
        void OnIgnoreMetaCharsetChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreMetaCharsetCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.IgnoreMetaCharset = value))
                return Source.IgnoreMetaCharset;
            return value;
        }
        [Description("Gets or sets whether to ignore the character encoding specified in the META element. This is a dependency property.")]
        public bool IgnoreMetaCharset {
            get { return (bool)GetValue(IgnoreMetaCharsetProperty); }
            set { SetValue(IgnoreMetaCharsetProperty, value); }
        }
        #endregion

        #region IgnoreFloatProperty  
        void OnIgnoreFloatPropertyChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreFloatPropertyCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.IgnoreFloatProperty = value))
                return Source.IgnoreFloatProperty;
            return value;
        }
        [Description("Specifies whether to ignore the \"float\" setting of HTML elements in the imported document. This is a dependency property.")]
        public bool IgnoreFloatProperty {
            get { return (bool)GetValue(IgnoreFloatPropertyProperty); }
            set { SetValue(IgnoreFloatPropertyProperty, value); }
        }
        #endregion

        #region AsyncImageLoading  
        void OnAsyncImageLoadingChanged(bool oldValue, bool newValue) {
        }
        object OnAsyncImageLoadingCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.AsyncImageLoading = value))
                return Source.AsyncImageLoading;
            return value;
        }
        [Description("Gets or sets whether images are loaded synchronously or asynchronously when importing an HTML document. This is a dependency property.")]
        public bool AsyncImageLoading {
            get { return (bool)GetValue(AsyncImageLoadingProperty); }
            set { SetValue(AsyncImageLoadingProperty, value); }
        }
        #endregion

        #region FontScalingDpiValue  
        void OnFontScalingDpiValueChanged(int oldValue, int newValue) {
        }
        object OnFontScalingDpiValueCoerceValue(int value) {
            // Example: setting 144 assigns 144 to Source.FontScalingDpiValue. When
            // UpdateSourceProperty returns true, the property stores whatever Source returns,
            // which is 144 if Source keeps it. When it returns false, 144 is stored without
            // reading Source back.
            if(UpdateSourceProperty(() => Source.FontScalingDpiValue = value))
                return Source.FontScalingDpiValue;
            return value;
        }
        [Description("Gets or sets the DPI value that will be used to scale fonts on high DPI settings. This is a dependency property.")]
        public int FontScalingDpiValue {
            get { return (int)GetValue(FontScalingDpiValueProperty); }
            set { SetValue(FontScalingDpiValueProperty, value); }
        }
        #endregion

        #region SourceUri  
        void OnSourceUriChanged(string oldValue, string newValue) {
        }
        object OnSourceUriCoerceValue(string value) {
            // SourceUri is reached through a cast of Source to DocumentImporterOptions for both
            // the write and the read-back; apart from that cast, the flow matches the other coerce
            // handlers.
            if(UpdateSourceProperty(() => ((DevExpress.XtraRichEdit.Import.DocumentImporterOptions)(Source)).SourceUri = value))
                return ((DevExpress.XtraRichEdit.Import.DocumentImporterOptions)(Source)).SourceUri;
            return value;
        }
        [Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
        public string SourceUri {
            get { return (string)GetValue(SourceUriProperty); }
            set { SetValue(SourceUriProperty, value); }
        }
        #endregion

        /// <summary>
        /// Writes every current effective value into Source at once. The eight assignments sit
        /// between BeginUpdate and EndUpdate on Source's BaseOptions base, so Source receives them
        /// as one batched update rather than eight separate ones.
        /// </summary>
        protected override void UpdateSourceProperties() {
            ((DevExpress.Utils.Controls.BaseOptions)(Source)).BeginUpdate();
            Source.Encoding = Encoding;
            Source.AutoDetectEncoding = AutoDetectEncoding;
            Source.ReplaceSpaceWithNonBreakingSpaceInsidePre = ReplaceSpaceWithNonBreakingSpaceInsidePre;
            Source.IgnoreMetaCharset = IgnoreMetaCharset;
            Source.IgnoreFloatProperty = IgnoreFloatProperty;
            Source.AsyncImageLoading = AsyncImageLoading;
            Source.FontScalingDpiValue = FontScalingDpiValue;
            ((DevExpress.XtraRichEdit.Import.DocumentImporterOptions)(Source)).SourceUri = SourceUri;
            ((DevExpress.Utils.Controls.BaseOptions)(Source)).EndUpdate();
        }

        /// <summary>
        /// Reverse direction of UpdateSourceProperties: reads each of the same eight values from
        /// Source into its dependency property through SetPropertyValue. A property added to one of
        /// the two methods needs a matching line in the other, or the two sides drift apart.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(EncodingProperty, Source.Encoding);
            SetPropertyValue(AutoDetectEncodingProperty, Source.AutoDetectEncoding);
            SetPropertyValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty, Source.ReplaceSpaceWithNonBreakingSpaceInsidePre);
            SetPropertyValue(IgnoreMetaCharsetProperty, Source.IgnoreMetaCharset);
            SetPropertyValue(IgnoreFloatPropertyProperty, Source.IgnoreFloatProperty);
            SetPropertyValue(AsyncImageLoadingProperty, Source.AsyncImageLoading);
            SetPropertyValue(FontScalingDpiValueProperty, Source.FontScalingDpiValue);
            SetPropertyValue(SourceUriProperty, ((DevExpress.XtraRichEdit.Import.DocumentImporterOptions)(Source)).SourceUri);
        }
        /// <summary>
        /// The Freezable machinery calls this to obtain the blank instance that Clone and similar
        /// copies fill in. It must return this concrete type so copies carry all eight properties.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditHtmlDocumentImporterOptions();
        }
        /// <summary>
        /// The first lambda is the change callback and the second is the coerce callback. WPF runs
        /// coercion before the change notification, so each new value has already passed through
        /// Source when OnEncodingChanged is called.
        /// </summary>
        public static readonly DependencyProperty EncodingProperty =
            DependencyProperty.Register("Encoding", typeof(Encoding), typeof(DXRichEditHtmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(System.Text.Encoding.UTF8,
                (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnEncodingChanged((Encoding)e.OldValue, (Encoding)e.NewValue),
                (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnEncodingCoerceValue((Encoding)v)));
            
        /// <summary>
        /// AutoDetectEncoding starts true, as does AsyncImageLoading below;
        /// ReplaceSpaceWithNonBreakingSpaceInsidePre, IgnoreMetaCharset and IgnoreFloatProperty
        /// start false.
        /// </summary>
        public static readonly DependencyProperty AutoDetectEncodingProperty =
            DependencyProperty.Register("AutoDetectEncoding", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnAutoDetectEncodingChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnAutoDetectEncodingCoerceValue((bool)v)));
            
        public static readonly DependencyProperty ReplaceSpaceWithNonBreakingSpaceInsidePreProperty =
            DependencyProperty.Register("ReplaceSpaceWithNonBreakingSpaceInsidePre", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(false,
                (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnReplaceSpaceWithNonBreakingSpaceInsidePreChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnReplaceSpaceWithNonBreakingSpaceInsidePreCoerceValue((bool)v)));
            
        public static readonly DependencyProperty IgnoreMetaCharsetProperty =
            DependencyProperty.Register("IgnoreMetaCharset", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(false,
                (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnIgnoreMetaCharsetChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnIgnoreMetaCharsetCoerceValue((bool)v)));
            
        public static readonly DependencyProperty IgnoreFloatPropertyProperty =
            DependencyProperty.Register("IgnoreFloatProperty", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(false,
                (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnIgnoreFloatPropertyChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnIgnoreFloatPropertyCoerceValue((bool)v)));
            
        public static readonly DependencyProperty AsyncImageLoadingProperty =
            DependencyProperty.Register("AsyncImageLoading", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnAsyncImageLoadingChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnAsyncImageLoadingCoerceValue((bool)v)));
            
        /// <summary>
        /// FontScalingDpiValue starts at -1; the coerce handler hands this int to Source like any
        /// other value, with no range check on this side.
        /// </summary>
        public static readonly DependencyProperty FontScalingDpiValueProperty =
            DependencyProperty.Register("FontScalingDpiValue", typeof(int), typeof(DXRichEditHtmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(-1,
                (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnFontScalingDpiValueChanged((int)e.OldValue, (int)e.NewValue),
                (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnFontScalingDpiValueCoerceValue((int)v)));
            
        /// <summary>
        /// SourceUri defaults to string.Empty here, and its casts in the coerce handler and in both
        /// sync methods go through DocumentImporterOptions.
        /// </summary>
        public static readonly DependencyProperty SourceUriProperty =
            DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditHtmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(string.Empty,
                (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
                (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
            }
}
