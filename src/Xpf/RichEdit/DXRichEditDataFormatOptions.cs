/*
 * Exposes five DataFormatOptions settings as WPF dependency properties and keeps them in step with
 * a Source object of that type. Each coerce callback assigns the incoming value to Source through
 * UpdateSourceProperty. When that call returns true, the callback returns Source's value in place
 * of the request. UpdateSourceProperties pushes all values to Source in one BeginUpdate/EndUpdate
 * pair, and UpdateOwnProperties pulls them back with SetPropertyValue. None of these values need
 * type conversion.
 */
using DevExpress.XtraRichEdit;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Xpf.RichEdit {
    /// <summary>
    /// Closing the generic base over DataFormatOptions makes Source that type for the coerce
    /// callbacks and the bulk update methods.
    /// </summary>
    public class DXRichEditDataFormatOptions : DXRichEditOptionsBase<DataFormatOptions> {
        /// <summary>
        /// CreateInstanceCore uses this constructor, so a fresh instance starts from the registered
        /// defaults.
        /// </summary>
        public DXRichEditDataFormatOptions() {
        }
        #region AllowHtml
        /// <summary>
        /// AllowHtml defaults to false, while AllowPlainText and AllowRtf default to true. A new
        /// instance therefore starts with only AllowHtml turned off.
        /// </summary>
        public static readonly DependencyProperty AllowHtmlProperty =
            DependencyProperty.Register("AllowHtml", typeof(bool), typeof(DXRichEditDataFormatOptions),
                new FrameworkPropertyMetadata(false,
                new PropertyChangedCallback((d, e) => ((DXRichEditDataFormatOptions)d).OnAllowHtmlChanged((bool)e.OldValue, (bool)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditDataFormatOptions)d).OnAllowHtmlCoerceValue((bool)v))));
        void OnAllowHtmlChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Coercion writes the value into Source. If UpdateSourceProperty returns true,
        /// Source.AllowHtml becomes the stored value, so Source decides the result. Otherwise the
        /// requested value is kept.
        /// </summary>
        object OnAllowHtmlCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.AllowHtml = value)) {
                return Source.AllowHtml;
            }
            return value;
        }
        [DescriptionAttribute("Gets or sets whether the copied document range is available for pasting in HTML format.")]
        public bool AllowHtml {
            get { return (bool)GetValue(AllowHtmlProperty); }
            set { SetValue(AllowHtmlProperty, value); }
        }
        #endregion
        #region AllowPlainText
        /// <summary>
        /// Defaults to true, and the coerce callback below copies each change into
        /// Source.AllowPlainText.
        /// </summary>
        public static readonly DependencyProperty AllowPlainTextProperty =
            DependencyProperty.Register("AllowPlainText", typeof(bool), typeof(DXRichEditDataFormatOptions),
                new FrameworkPropertyMetadata(true,
                new PropertyChangedCallback((d, e) => ((DXRichEditDataFormatOptions)d).OnAllowPlainTextChanged((bool)e.OldValue, (bool)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditDataFormatOptions)d).OnAllowPlainTextCoerceValue((bool)v))));
        void OnAllowPlainTextChanged(bool oldValue, bool newValue) {
        }
        object OnAllowPlainTextCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.AllowPlainText = value)) {
                return Source.AllowPlainText;
            }
            return value;
        }
        [DescriptionAttribute("Gets or sets whether to place plain text data in the Clipboard.")]
        public bool AllowPlainText {
            get { return (bool)GetValue(AllowPlainTextProperty); }
            set { SetValue(AllowPlainTextProperty, value); }
        }
        #endregion
        #region AllowRtf
        /// <summary>
        /// Defaults to true, and a change reaches Source.AllowRtf through the coerce callback.
        /// </summary>
        public static readonly DependencyProperty AllowRtfProperty =
            DependencyProperty.Register("AllowRtf", typeof(bool), typeof(DXRichEditDataFormatOptions),
                new FrameworkPropertyMetadata(true,
                new PropertyChangedCallback((d, e) => ((DXRichEditDataFormatOptions)d).OnAllowRtfChanged((bool)e.OldValue, (bool)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditDataFormatOptions)d).OnAllowRtfCoerceValue((bool)v))));
        void OnAllowRtfChanged(bool oldValue, bool newValue) {
        }
        object OnAllowRtfCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.AllowRtf = value)) {
                return Source.AllowRtf;
            }
            return value;
        }
        [DescriptionAttribute("Gets or sets whether to place RTF content in the Clipboard.")]
        public bool AllowRtf {
            get { return (bool)GetValue(AllowRtfProperty); }
            set { SetValue(AllowRtfProperty, value); }
        }
        #endregion
        #region HtmlImageSourceType
        /// <summary>
        /// The default is the enum's zero value. Coercion pushes each change into
        /// Source.HtmlImageSourceType and reads the value back when UpdateSourceProperty returns
        /// true.
        /// </summary>
        public static readonly DependencyProperty HtmlImageSourceTypeProperty =
            DependencyProperty.Register("HtmlImageSourceType", typeof(HtmlImageSourceType), typeof(DXRichEditDataFormatOptions),
                new FrameworkPropertyMetadata(default(HtmlImageSourceType),
                new PropertyChangedCallback((d, e) => ((DXRichEditDataFormatOptions)d).OnHtmlImageSourceTypeChanged((HtmlImageSourceType)e.OldValue, (HtmlImageSourceType)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditDataFormatOptions)d).OnHtmlImageSourceTypeCoerceValue((HtmlImageSourceType)v))));
        void OnHtmlImageSourceTypeChanged(HtmlImageSourceType oldValue, HtmlImageSourceType newValue) {
        }
        object OnHtmlImageSourceTypeCoerceValue(HtmlImageSourceType value) {
            if(UpdateSourceProperty(() => Source.HtmlImageSourceType = value)) {
                return Source.HtmlImageSourceType;
            }
            return value;
        }
        [DescriptionAttribute("Specifies how images are included in the HTML content of the Clipboard.")]
        public HtmlImageSourceType HtmlImageSourceType {
            get { return (HtmlImageSourceType)GetValue(HtmlImageSourceTypeProperty); }
            set { SetValue(HtmlImageSourceTypeProperty, value); }
        }
        #endregion
        #region HtmlImagePath
        /// <summary>
        /// This is the only reference-type property here. The string casts pass a null value
        /// through unchanged, so a null assigned to the property is handed to Source as is.
        /// </summary>
        public static readonly DependencyProperty HtmlImagePathProperty =
            DependencyProperty.Register("HtmlImagePath", typeof(string), typeof(DXRichEditDataFormatOptions),
                new FrameworkPropertyMetadata(string.Empty,
                new PropertyChangedCallback((d, e) => ((DXRichEditDataFormatOptions)d).OnHtmlImagePathChanged((string)e.OldValue, (string)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditDataFormatOptions)d).OnHtmlImagePathCoerceValue((string)v))));
        void OnHtmlImagePathChanged(string oldValue, string newValue) {
        }
        /// <summary>
        /// When UpdateSourceProperty returns true, the stored path is whatever Source.HtmlImagePath
        /// holds after the assignment, which may differ from the string passed in.
        /// </summary>
        object OnHtmlImagePathCoerceValue(string value) {
            if(UpdateSourceProperty(() => Source.HtmlImagePath = value)) {
                return Source.HtmlImagePath;
            }
            return value;
        }
        [DescriptionAttribute("Gets or sets a path to the image files linked as pictures in the copied-and-pasted document content.")]
        public string HtmlImagePath {
            get { return (string)GetValue(HtmlImagePathProperty); }
            set { SetValue(HtmlImagePathProperty, value); }
        }
        #endregion
        /// <summary>
        /// Assigns all five values to Source between BeginUpdate and EndUpdate, so they land as one
        /// update. The getters return already coerced values, and each property is copied as is.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.AllowHtml = AllowHtml;
            Source.AllowPlainText = AllowPlainText;
            Source.AllowRtf = AllowRtf;
            Source.HtmlImageSourceType = HtmlImageSourceType;
            Source.HtmlImagePath = HtmlImagePath;
            Source.EndUpdate();
        }
        /// <summary>
        /// Copies Source's five values back into the dependency properties through
        /// SetPropertyValue. This is the inverse of UpdateSourceProperties, and any property added
        /// to one method needs a matching line in the other.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(AllowHtmlProperty, Source.AllowHtml);
            SetPropertyValue(AllowPlainTextProperty, Source.AllowPlainText);
            SetPropertyValue(AllowRtfProperty, Source.AllowRtf);
            SetPropertyValue(HtmlImageSourceTypeProperty, Source.HtmlImageSourceType);
            SetPropertyValue(HtmlImagePathProperty, Source.HtmlImagePath);
        }
        /// <summary>
        /// Freezable cloning calls this to create an instance of the derived type, and then copies
        /// the current property values onto it.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditDataFormatOptions();
        }
    }
}
