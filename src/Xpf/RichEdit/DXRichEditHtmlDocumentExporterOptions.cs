/*
 * Exposes the options of an HtmlDocumentExporterOptions instance, held in Source, as WPF
 * dependency properties so they can be set, styled and bound from XAML. Each option's coerce
 * callback writes the requested value into Source straight away. When UpdateSourceProperty reports
 * the write as applied, the callback takes back whatever Source then holds, so Source's own setter
 * decides the effective value. UpdateSourceProperties pushes every dependency property value into
 * Source in one bracketed batch. UpdateOwnProperties pulls every Source value back into the
 * dependency properties. Each option follows the same pattern in six places: a changed handler, a
 * coerce handler, the CLR wrapper, the static registration, and one line in each of the two bulk
 * copy methods.
 */
namespace DevExpress.Xpf.RichEdit {
    using System.Text;
    using System.Windows;
    using DevExpress.Office.Design;
    using DevExpress.XtraRichEdit.Export;
    using DevExpress.XtraRichEdit.Export.Html;
    using System.ComponentModel;
    using DevExpress.Utils;

    /// <summary>
    /// Wraps HtmlDocumentExporterOptions through the generic options base, which supplies Source,
    /// UpdateSourceProperty, SetPropertyValue and the two bulk-copy hooks overridden below. The
    /// base is a Freezable, as the CreateInstanceCore override shows, so cloning goes through that
    /// override.
    /// </summary>
    public class DXRichEditHtmlDocumentExporterOptions : DXRichEditOptionsBase<HtmlDocumentExporterOptions> {
        /// <summary>
        /// Invoked by the changed lambda in HtmlNumberingListExportFormatProperty only after
        /// coercion has produced a value that differs from the old one. The body is empty, so all
        /// synchronization with Source happens in the coerce step. The same holds for every other
        /// On...Changed handler in this class.
        /// </summary>
        private void OnHtmlNumberingListExportFormatChanged(HtmlNumberingListExportFormat oldValue, HtmlNumberingListExportFormat newValue) {
        }
        /// <summary>
        /// Receives the candidate value WPF is about to make effective and returns the value that
        /// actually becomes effective. The lambda assigns the candidate to Source. If
        /// UpdateSourceProperty returns true, the value read back from Source is returned, so an
        /// assignment that Source's setter adjusts shows up here rather than the raw request. If it
        /// returns false, the candidate is kept unchanged and Source may hold something else. Every
        /// other On...CoerceValue method repeats this shape for its own option.
        /// </summary>
        object OnHtmlNumberingListExportFormatCoerceValue(HtmlNumberingListExportFormat value) {
            // The assignment is handed over as a lambda so that UpdateSourceProperty controls
            // whether and when it runs. The branch taken depends only on its bool result.
            if (UpdateSourceProperty(() => { Source.HtmlNumberingListExportFormat = value; })) {
                // Reading Source back, instead of returning value, gives Source's setter the last
                // word. GetValue on the wrapper then reports what Source really holds.
                return Source.HtmlNumberingListExportFormat;
            }
            // Reached when UpdateSourceProperty returns false. The request becomes effective as
            // is, and Source is not read.
            return value;
        }
        [
        Description("Gets or sets how lists are represented in the resulting document. This is a dependency property."),
        ]
        public HtmlNumberingListExportFormat HtmlNumberingListExportFormat {
            // GetValue returns the boxed effective value, which is the coerced result and not
            // necessarily the last value assigned. The cast holds because WPF only stores values
            // of the registered type.
            get { return (HtmlNumberingListExportFormat)GetValue(HtmlNumberingListExportFormatProperty); }
            // SetValue is what triggers the coerce callback above. Assigning
            // Source.HtmlNumberingListExportFormat directly instead would leave this property
            // unchanged unless UpdateOwnProperties copies it back.
            set { SetValue(HtmlNumberingListExportFormatProperty, value); }
        }
        private void OnCssPropertiesExportTypeChanged(CssPropertiesExportType oldValue, CssPropertiesExportType newValue) {
        }
        /// <summary>
        /// Same write-then-read-back coercion as OnHtmlNumberingListExportFormatCoerceValue,
        /// targeting Source.CssPropertiesExportType. Until something sets it, the effective value
        /// is the registered default CssPropertiesExportType.Style.
        /// </summary>
        object OnCssPropertiesExportTypeCoerceValue(CssPropertiesExportType value) {
            if (UpdateSourceProperty(() => { Source.CssPropertiesExportType = value; })) {
                return Source.CssPropertiesExportType;
            }
            return value;
        }
        [
        Description("Gets or sets how the style sheet properties are exported. This is a dependency property."),
        ]
        public CssPropertiesExportType CssPropertiesExportType {
            get { return (CssPropertiesExportType)GetValue(CssPropertiesExportTypeProperty); }
            set { SetValue(CssPropertiesExportTypeProperty, value); }
        }
        private void OnUriExportTypeChanged(UriExportType oldValue, UriExportType newValue) {
        }
        /// <summary>
        /// Source.UriExportType is updated at the moment this property is set, not when an export
        /// starts. UpdateSourceProperties, when called, writes the same value again along with all
        /// the others.
        /// </summary>
        object OnUriExportTypeCoerceValue(UriExportType value) {
            if (UpdateSourceProperty(() => { Source.UriExportType = value; })) {
                return Source.UriExportType;
            }
            return value;
        }
        [
        Description("Gets or sets how the links to external content are saved in the exported document. This is a dependency property."),
        ]
        public UriExportType UriExportType {
            get { return (UriExportType)GetValue(UriExportTypeProperty); }
            set { SetValue(UriExportTypeProperty, value); }
        }
        private void OnExportRootTagChanged(ExportRootTag oldValue, ExportRootTag newValue) {
        }
        object OnExportRootTagCoerceValue(ExportRootTag value) {
            if (UpdateSourceProperty(() => { Source.ExportRootTag = value; })) {
                return Source.ExportRootTag;
            }
            return value;
        }
        [
        Description("Gets or sets the root tag of the HTML document to start the export. This is a dependency property.")
        ]
        public ExportRootTag ExportRootTag {
            get { return (ExportRootTag)GetValue(ExportRootTagProperty); }
            set { SetValue(ExportRootTagProperty, value); }
        }
        private void OnExportImageSizeChanged(ExportImageSize oldValue, ExportImageSize newValue) {
        }
        /// <summary>
        /// Follows the same coercion pattern. The enum value returned from Source is boxed as
        /// ExportImageSize, which matches the registered type, so WPF accepts it as the effective
        /// value.
        /// </summary>
        object OnExportImageSizeCoerceValue(ExportImageSize value) {
            if (UpdateSourceProperty(() => { Source.ExportImageSize = value; })) {
                return Source.ExportImageSize;
            }
            return value;
        }
        [
        Description("Gets or sets how the current image size is preserved in the resulting HTML output. This is a dependency property."),
        ]
        public ExportImageSize ExportImageSize {
            get { return (ExportImageSize)GetValue(ExportImageSizeProperty); }
            set { SetValue(ExportImageSizeProperty, value); }
        }
        private void OnKeepExternalImageSizeChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Setting the same bool twice still runs this coercion and writes Source each time. WPF
        /// raises the changed callback only when the coerced result differs from the previous
        /// effective value.
        /// </summary>
        object OnKeepExternalImageSizeCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.KeepExternalImageSize = value; })) {
                return Source.KeepExternalImageSize;
            }
            return value;
        }
        [
        Description("Gets or sets whether to fix incorrect export of images in metafile formats. This is a dependency property."),
        ]
        public bool KeepExternalImageSize {
            // Unboxes to bool. With the registered default false, this returns false until a value
            // is set or UpdateOwnProperties pulls one from Source.
            get { return (bool)GetValue(KeepExternalImageSizeProperty); }
            set { SetValue(KeepExternalImageSizeProperty, value); }
        }
        private void OnKeepLineSpacingChanged(bool oldValue, bool newValue) {
        }
        object OnKeepLineSpacingCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.KeepLineSpacing = value; })) {
                return Source.KeepLineSpacing;
            }
            return value;
        }
        [
        Description("Gets or sets whether the Paragraph.LineSpacing setting is exported in HTML. This is a dependency property."),
        ]
        public bool KeepLineSpacing {
            get { return (bool)GetValue(KeepLineSpacingProperty); }
            set { SetValue(KeepLineSpacingProperty, value); }
        }
        private void OnEncodingChanged(Encoding oldValue, Encoding newValue) {
        }
        /// <summary>
        /// Encoding is a reference type, so null can arrive here through SetValue. It is passed to
        /// Source unchanged, and when UpdateSourceProperty returns true, whatever Source keeps is
        /// returned in its place.
        /// </summary>
        object OnEncodingCoerceValue(Encoding value) {
            if (UpdateSourceProperty(() => { Source.Encoding = value; })) {
                return Source.Encoding;
            }
            return value;
        }
        /// <summary>
        /// The TypeConverter attribute lets a XAML attribute string for this property be converted
        /// to an Encoding through EncodingConverter, instead of requiring an Encoding object
        /// element.
        /// </summary>
        [
        Description("Gets or sets the character encoding used in an exported document. This is a dependency property."),
        TypeConverter(typeof(EncodingConverter)),
        ]
        public Encoding Encoding {
            // Returns the Encoding object itself, not a copy. With no value set, this is the
            // shared Encoding.UTF8 default from the registration.
            get { return (Encoding)GetValue(EncodingProperty); }
            set { SetValue(EncodingProperty, value); }
        }
        private void OnEmbedImagesChanged(bool oldValue, bool newValue) {
        }
        object OnEmbedImagesCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.EmbedImages = value; })) {
                return Source.EmbedImages;
            }
            return value;
        }
        [
        Description("Gets or sets whether the images are embedded in an HTML document. This is a dependency property."),
        ]
        public bool EmbedImages {
            get { return (bool)GetValue(EmbedImagesProperty); }
            set { SetValue(EmbedImagesProperty, value); }
        }
        private void OnDefaultCharacterPropertiesExportToCssChanged(bool oldValue, bool newValue) {
        }
        object OnDefaultCharacterPropertiesExportToCssCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.DefaultCharacterPropertiesExportToCss = value; })) {
                return Source.DefaultCharacterPropertiesExportToCss;
            }
            return value;
        }
        [
        Description("Specifies whether the Document.DefaultCharacterProperties formatting is exported in an HTML style sheet. This is a dependency property."),
        ]
        public bool DefaultCharacterPropertiesExportToCss {
            get { return (bool)GetValue(DefaultCharacterPropertiesExportToCssProperty); }
            set { SetValue(DefaultCharacterPropertiesExportToCssProperty, value); }
        }
        private void OnTabMarkerChanged(string oldValue, string newValue) {
        }
        /// <summary>
        /// Any string, including null or a multi-character string, is passed through to
        /// Source.TabMarker unchecked. The read-back makes Source's stored value the effective one
        /// when UpdateSourceProperty returns true.
        /// </summary>
        object OnTabMarkerCoerceValue(string value) {
            if (UpdateSourceProperty(() => { Source.TabMarker = value; })) {
                return Source.TabMarker;
            }
            return value;
        }
        [
        Description("Gets or sets a character or a string used to replace a tab symbol when exporting a document in HTML format. This is a dependency property."),
        ]
        public string TabMarker {
            get { return (string)GetValue(TabMarkerProperty); }
            set { SetValue(TabMarkerProperty, value); }
        }
        private void OnFontUnitChanged(HtmlFontUnit oldValue, HtmlFontUnit newValue) {
        }
        /// <summary>
        /// Same pattern for the HtmlFontUnit enum. No check that the value is a defined member
        /// happens here; any such check would have to come from Source's setter.
        /// </summary>
        object OnFontUnitCoerceValue(HtmlFontUnit value) {
            if (UpdateSourceProperty(() => { Source.FontUnit = value; })) {
                return Source.FontUnit;
            }
            return value;
        }
        [
        Description("Gets or sets the measurement unit to set the font size when exporting to HTML. This is a dependency property."),
        ]
        public HtmlFontUnit FontUnit {
            get { return (HtmlFontUnit)GetValue(FontUnitProperty); }
            set { SetValue(FontUnitProperty, value); }
        }
        private void OnUnderlineTocHyperlinksChanged(bool oldValue, bool newValue) {
        }
        object OnUnderlineTocHyperlinksCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.UnderlineTocHyperlinks = value; })) {
                return Source.UnderlineTocHyperlinks;
            }
            return value;
        }
        [
        Description("Gets or sets whether the Table of Contents entries are underlined in a document exported to HTML format. This is a dependency property."),
        ]
        public bool UnderlineTocHyperlinks {
            get { return (bool)GetValue(UnderlineTocHyperlinksProperty); }
            set { SetValue(UnderlineTocHyperlinksProperty, value); }
        }
        private void OnOverrideImageResolutionChanged(int oldValue, int newValue) {
        }
        /// <summary>
        /// For example, SetValue(OverrideImageResolutionProperty, 150) calls this with 150. The
        /// lambda assigns Source.OverrideImageResolution = 150, and if UpdateSourceProperty returns
        /// true, the result is Source.OverrideImageResolution, which is 150 unless Source's setter
        /// changed it. If the previous effective value was the default 96, the changed callback
        /// then fires with 96 and 150. No range is checked here, so zero or negative values reach
        /// Source unchanged.
        /// </summary>
        object OnOverrideImageResolutionCoerceValue(int value) {
            if (UpdateSourceProperty(() => { Source.OverrideImageResolution = value; })) {
                return Source.OverrideImageResolution;
            }
            return value;
        }
        [
        Description("Gets or sets the graphics resolution used to save images when a document is exported in HTML format. This is a dependency property."),
        ]
        public int OverrideImageResolution {
            get { return (int)GetValue(OverrideImageResolutionProperty); }
            set { SetValue(OverrideImageResolutionProperty, value); }
        }
        private void OnFootNoteNumberStringFormatChanged(string oldValue, string newValue) {
        }
        /// <summary>
        /// The footnote format string is forwarded as is, with no validation of placeholders. A
        /// malformed format would only surface wherever Source or the exporter uses it.
        /// </summary>
        object OnFootNoteNumberStringFormatCoerceValue(string value) {
            if (UpdateSourceProperty(() => { Source.FootNoteNumberStringFormat = value; })) {
                return Source.FootNoteNumberStringFormat;
            }
            return value;
        }
        [
        Description("Gets or sets the format string that specifies how the footnote number is transformed into a string to construct the name of the footnote reference in an exported document. This is a dependency property."),
        ]
        public string FootNoteNumberStringFormat {
            get { return (string)GetValue(FootNoteNumberStringFormatProperty); }
            set { SetValue(FootNoteNumberStringFormatProperty, value); }
        }
        private void OnEndNoteNumberStringFormatChanged(string oldValue, string newValue) {
        }
        object OnEndNoteNumberStringFormatCoerceValue(string value) {
            if (UpdateSourceProperty(() => { Source.EndNoteNumberStringFormat = value; })) {
                return Source.EndNoteNumberStringFormat;
            }
            return value;
        }
        [
        Description("Gets or sets the format string that specifies how the endnote number is transformed into a string to construct the name of the endnote reference in exported document. This is a dependency property."),
        ]
        public string EndNoteNumberStringFormat {
            get { return (string)GetValue(EndNoteNumberStringFormatProperty); }
            set { SetValue(EndNoteNumberStringFormatProperty, value); }
        }
        private void OnFootNoteNamePrefixChanged(string oldValue, string newValue) {
        }
        /// <summary>
        /// String options such as this prefix follow the same pattern. Null can reach Source here,
        /// since string is a reference type and nothing in this method substitutes a value.
        /// </summary>
        object OnFootNoteNamePrefixCoerceValue(string value) {
            if (UpdateSourceProperty(() => { Source.FootNoteNamePrefix = value; })) {
                return Source.FootNoteNamePrefix;
            }
            return value;
        }
        [
        Description("Gets or sets the string used to construct the name of the footnote reference in an exported document. This is a dependency property."),
        ]
        public string FootNoteNamePrefix {
            get { return (string)GetValue(FootNoteNamePrefixProperty); }
            set { SetValue(FootNoteNamePrefixProperty, value); }
        }
        private void OnUseHtml5Changed(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// As with every bool option here, the coerced result comes from Source.UseHtml5 when
        /// UpdateSourceProperty returns true, so the wrapper reports Source's state rather than the
        /// last request.
        /// </summary>
        object OnUseHtml5CoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.UseHtml5 = value; })) {
                return Source.UseHtml5;
            }
            return value;
        }
        [
        Description("Gets or sets whether the exported HTML document conforms to the HTML5 specification. This is a dependency property."),
        ]
        public bool UseHtml5 {
            get { return (bool)GetValue(UseHtml5Property); }
            set { SetValue(UseHtml5Property, value); }
        }
        private void OnIgnoreParagraphOutlineLevelChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// IgnoreParagraphOutlineLevel starts false in its registration. The first set to true is
        /// therefore the first change that reaches Source through this callback, unless
        /// UpdateSourceProperties ran earlier.
        /// </summary>
        object OnIgnoreParagraphOutlineLevelCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.IgnoreParagraphOutlineLevel = value; })) {
                return Source.IgnoreParagraphOutlineLevel;
            }
            return value;
        }
        [
        Description("Gets or sets whether paragraphs with different Paragraph.OutlineLevel values are exported as text enclosed in the <P> tag. This is a dependency property."),
        ]
        public bool IgnoreParagraphOutlineLevel {
            get { return (bool)GetValue(IgnoreParagraphOutlineLevelProperty); }
            set { SetValue(IgnoreParagraphOutlineLevelProperty, value); }
        }
        private void OnUseFontSubstitutionChanged(bool oldValue, bool newValue) {
        }
        object OnUseFontSubstitutionCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.UseFontSubstitution = value; })) {
                return Source.UseFontSubstitution;
            }
            return value;
        }
        [
        Description("Gets or sets whether missing fonts are substituted. This is a dependency property."),
        ]
        public bool UseFontSubstitution {
            get { return (bool)GetValue(UseFontSubstitutionProperty); }
            set { SetValue(UseFontSubstitutionProperty, value); }
        }
        private void OnExportListItemStyleChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// ExportListItemStyle and IgnoreHangingIndentOnNumberingList both default to true. Setting
        /// either to false runs this write-then-read-back path and then raises the empty changed
        /// handler.
        /// </summary>
        object OnExportListItemStyleCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.ExportListItemStyle = value; })) {
                return Source.ExportListItemStyle;
            }
            return value;
        }
        [
        Description("Gets or sets whether to disable implicitly writing font settings into <li> tags when exporting a document to the HTML format."),
        ]
        public bool ExportListItemStyle {
            get { return (bool)GetValue(ExportListItemStyleProperty); }
            set { SetValue(ExportListItemStyleProperty, value); }
        }
        private void OnIgnoreHangingIndentOnNumberingListChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreHangingIndentOnNumberingListCoerceValue(bool value) {
            if (UpdateSourceProperty(() => { Source.IgnoreHangingIndentOnNumberingList = value; })) {
                return Source.IgnoreHangingIndentOnNumberingList;
            }
            return value;
        }
        [
        Description("Gets or sets whether to ignore the paragraph's hanging indent value when exporting the numbering and bulleted lists to HTML as plain text."),
        ]
        public bool IgnoreHangingIndentOnNumberingList {
            get { return (bool)GetValue(IgnoreHangingIndentOnNumberingListProperty); }
            set { SetValue(IgnoreHangingIndentOnNumberingListProperty, value); }
        }
        private void OnEndNoteNamePrefixChanged(string oldValue, string newValue) {
        }
        object OnEndNoteNamePrefixCoerceValue(string value) {
            if (UpdateSourceProperty(() => { Source.EndNoteNamePrefix = value; })) {
                return Source.EndNoteNamePrefix;
            }
            return value;
        }
        [
        Description("Gets or sets the string used to construct the name or the endnote reference in an exported document. This is a dependency property."),
        ]
        public string EndNoteNamePrefix {
            get { return (string)GetValue(EndNoteNamePrefixProperty); }
            set { SetValue(EndNoteNamePrefixProperty, value); }
        }
        private void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
        }
        /// <summary>
        /// The DocumentPropertyNames value is forwarded whole. Whatever combination is requested,
        /// Source receives the same value and, on a true result, supplies the effective one.
        /// </summary>
        object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
            if (UpdateSourceProperty(() => { Source.ExportedDocumentProperties = value; })) {
                return Source.ExportedDocumentProperties;
            }
            return value;
        }
        [
        Description("Gets or sets the document properties being exported. This is a dependency property."),
        ]
        public DocumentPropertyNames ExportedDocumentProperties {
            get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
            set { SetValue(ExportedDocumentPropertiesProperty, value); }
        }
        private void OnTargetUriChanged(string oldValue, string newValue) {
        }
        /// <summary>
        /// TargetUri is handled as a plain string. Nothing here parses or validates it as a URI
        /// before it is assigned to Source.TargetUri.
        /// </summary>
        object OnTargetUriCoerceValue(string value) {
            if (UpdateSourceProperty(() => { Source.TargetUri = value; })) {
                return Source.TargetUri;
            }
            return value;
        }
        [
        Description("Gets or sets the URI of the document being exported. This is a dependency property."),
        ]
        public string TargetUri {
            get { return (string)GetValue(TargetUriProperty); }
            set { SetValue(TargetUriProperty, value); }
        }
        /// <summary>
        /// Pushes all 25 dependency property values into Source in registration order. This is the
        /// bulk counterpart to the per-option coerce callbacks. It overrides a base hook, so the
        /// base class decides when it runs.
        /// </summary>
        protected override void UpdateSourceProperties() {
            // The 25 assignments are bracketed by Source.BeginUpdate and Source.EndUpdate. These
            // calls must stay paired, and any new option must be assigned between them.
            Source.BeginUpdate();
            // These writes go to Source directly rather than through SetValue, so no coerce
            // callback runs and nothing is read back. If Source adjusts a value, the dependency
            // property keeps the unadjusted one until UpdateOwnProperties runs. Swapping two
            // options of the same type, such as two bool options, would still compile, so each
            // line must pair matching names.
            this.Source.HtmlNumberingListExportFormat=this.HtmlNumberingListExportFormat;
            this.Source.CssPropertiesExportType=this.CssPropertiesExportType;
            this.Source.UriExportType=this.UriExportType;
            this.Source.ExportRootTag=this.ExportRootTag;
            this.Source.ExportImageSize=this.ExportImageSize;
            this.Source.KeepExternalImageSize=this.KeepExternalImageSize;
            this.Source.KeepLineSpacing=this.KeepLineSpacing;
            // Assigns the Encoding reference itself, so Source and this object hold the same
            // Encoding instance after this line.
            this.Source.Encoding=this.Encoding;
            this.Source.EmbedImages=this.EmbedImages;
            this.Source.DefaultCharacterPropertiesExportToCss=this.DefaultCharacterPropertiesExportToCss;
            this.Source.TabMarker=this.TabMarker;
            this.Source.FontUnit=this.FontUnit;
            this.Source.UnderlineTocHyperlinks=this.UnderlineTocHyperlinks;
            this.Source.OverrideImageResolution=this.OverrideImageResolution;
            this.Source.FootNoteNumberStringFormat=this.FootNoteNumberStringFormat;
            this.Source.EndNoteNumberStringFormat=this.EndNoteNumberStringFormat;
            this.Source.FootNoteNamePrefix=this.FootNoteNamePrefix;
            this.Source.UseHtml5=this.UseHtml5;
            this.Source.IgnoreParagraphOutlineLevel=this.IgnoreParagraphOutlineLevel;
            this.Source.UseFontSubstitution=this.UseFontSubstitution;
            this.Source.ExportListItemStyle=this.ExportListItemStyle;
            this.Source.IgnoreHangingIndentOnNumberingList=this.IgnoreHangingIndentOnNumberingList;
            this.Source.EndNoteNamePrefix=this.EndNoteNamePrefix;
            this.Source.ExportedDocumentProperties=this.ExportedDocumentProperties;
            this.Source.TargetUri=this.TargetUri;
            // Closes the bracket opened by BeginUpdate, after all 25 values are in place.
            Source.EndUpdate();
        }
        /// <summary>
        /// Reverse direction of UpdateSourceProperties. Each dependency property is set from the
        /// matching Source value through SetPropertyValue, in the same order, without a
        /// BeginUpdate/EndUpdate bracket. The list must stay in step with the push method: an
        /// option added to only one of the two would be copied in one direction only.
        /// </summary>
        protected override void UpdateOwnProperties() {
            // Each call pairs a DependencyProperty identifier with the Source getter of the same
            // option. A mismatched pair would copy one option's value into another.
            this.SetPropertyValue(HtmlNumberingListExportFormatProperty,this.Source.HtmlNumberingListExportFormat);
            this.SetPropertyValue(CssPropertiesExportTypeProperty,this.Source.CssPropertiesExportType);
            this.SetPropertyValue(UriExportTypeProperty,this.Source.UriExportType);
            this.SetPropertyValue(ExportRootTagProperty,this.Source.ExportRootTag);
            this.SetPropertyValue(ExportImageSizeProperty,this.Source.ExportImageSize);
            this.SetPropertyValue(KeepExternalImageSizeProperty,this.Source.KeepExternalImageSize);
            this.SetPropertyValue(KeepLineSpacingProperty,this.Source.KeepLineSpacing);
            this.SetPropertyValue(EncodingProperty,this.Source.Encoding);
            this.SetPropertyValue(EmbedImagesProperty,this.Source.EmbedImages);
            this.SetPropertyValue(DefaultCharacterPropertiesExportToCssProperty,this.Source.DefaultCharacterPropertiesExportToCss);
            this.SetPropertyValue(TabMarkerProperty,this.Source.TabMarker);
            this.SetPropertyValue(FontUnitProperty,this.Source.FontUnit);
            this.SetPropertyValue(UnderlineTocHyperlinksProperty,this.Source.UnderlineTocHyperlinks);
            this.SetPropertyValue(OverrideImageResolutionProperty,this.Source.OverrideImageResolution);
            this.SetPropertyValue(FootNoteNumberStringFormatProperty,this.Source.FootNoteNumberStringFormat);
            this.SetPropertyValue(EndNoteNumberStringFormatProperty,this.Source.EndNoteNumberStringFormat);
            this.SetPropertyValue(FootNoteNamePrefixProperty,this.Source.FootNoteNamePrefix);
            this.SetPropertyValue(UseHtml5Property,this.Source.UseHtml5);
            this.SetPropertyValue(IgnoreParagraphOutlineLevelProperty,this.Source.IgnoreParagraphOutlineLevel);
            this.SetPropertyValue(UseFontSubstitutionProperty,this.Source.UseFontSubstitution);
            this.SetPropertyValue(ExportListItemStyleProperty,this.Source.ExportListItemStyle);
            this.SetPropertyValue(IgnoreHangingIndentOnNumberingListProperty,this.Source.IgnoreHangingIndentOnNumberingList);
            this.SetPropertyValue(EndNoteNamePrefixProperty,this.Source.EndNoteNamePrefix);
            this.SetPropertyValue(ExportedDocumentPropertiesProperty,this.Source.ExportedDocumentProperties);
            // Last of the 25 pulls. It matches the final assignment in UpdateSourceProperties.
            this.SetPropertyValue(TargetUriProperty,this.Source.TargetUri);
        }
        /// <summary>
        /// Freezable cloning calls CreateInstanceCore to obtain a new instance of the concrete
        /// type, then copies property values into it. Returning this exact type ensures a clone is
        /// again a DXRichEditHtmlDocumentExporterOptions carrying these 25 properties.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditHtmlDocumentExporterOptions();
        }
        /// <summary>
        /// Registers the option with a default value, a changed callback and a coerce callback.
        /// Each lambda casts the DependencyObject to this class and the boxed values to the
        /// option's type before forwarding to the instance handlers above. A default alone does not
        /// trigger coercion, so Source only receives defaults through UpdateSourceProperties or an
        /// explicit set. Static fields initialize in textual order before the first instance
        /// exists.
        /// </summary>
        public static readonly DependencyProperty HtmlNumberingListExportFormatProperty = DependencyProperty.Register("HtmlNumberingListExportFormat", typeof(HtmlNumberingListExportFormat), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(HtmlNumberingListExportFormat.HtmlFormat, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnHtmlNumberingListExportFormatChanged((HtmlNumberingListExportFormat)e.OldValue, (HtmlNumberingListExportFormat)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnHtmlNumberingListExportFormatCoerceValue((HtmlNumberingListExportFormat)v); }));
        public static readonly DependencyProperty CssPropertiesExportTypeProperty = DependencyProperty.Register("CssPropertiesExportType", typeof(CssPropertiesExportType), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(CssPropertiesExportType.Style, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnCssPropertiesExportTypeChanged((CssPropertiesExportType)e.OldValue, (CssPropertiesExportType)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnCssPropertiesExportTypeCoerceValue((CssPropertiesExportType)v); }));
        public static readonly DependencyProperty UriExportTypeProperty = DependencyProperty.Register("UriExportType", typeof(UriExportType), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(UriExportType.Relative, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnUriExportTypeChanged((UriExportType)e.OldValue, (UriExportType)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnUriExportTypeCoerceValue((UriExportType)v); }));
        public static readonly DependencyProperty ExportRootTagProperty = DependencyProperty.Register("ExportRootTag", typeof(ExportRootTag), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(ExportRootTag.Html, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnExportRootTagChanged((ExportRootTag)e.OldValue, (ExportRootTag)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnExportRootTagCoerceValue((ExportRootTag)v); }));
        public static readonly DependencyProperty ExportImageSizeProperty = DependencyProperty.Register("ExportImageSize", typeof(ExportImageSize), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(ExportImageSize.Auto, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnExportImageSizeChanged((ExportImageSize)e.OldValue, (ExportImageSize)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnExportImageSizeCoerceValue((ExportImageSize)v); }));
        /// <summary>
        /// Bool options do not share one default. KeepExternalImageSize, EmbedImages, UseHtml5 and
        /// IgnoreParagraphOutlineLevel start false, while the other six bool options start true.
        /// Code that resets options should read these registrations rather than assume false.
        /// </summary>
        public static readonly DependencyProperty KeepExternalImageSizeProperty = DependencyProperty.Register("KeepExternalImageSize", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(false, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnKeepExternalImageSizeChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnKeepExternalImageSizeCoerceValue((bool)v); }));
        public static readonly DependencyProperty KeepLineSpacingProperty = DependencyProperty.Register("KeepLineSpacing", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnKeepLineSpacingChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnKeepLineSpacingCoerceValue((bool)v); }));
        /// <summary>
        /// The default object is Encoding.UTF8. A metadata default is one object shared by every
        /// instance of this class that has not set its own value.
        /// </summary>
        public static readonly DependencyProperty EncodingProperty = DependencyProperty.Register("Encoding", typeof(Encoding), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(Encoding.UTF8, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnEncodingChanged((Encoding)e.OldValue, (Encoding)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnEncodingCoerceValue((Encoding)v); }));
        public static readonly DependencyProperty EmbedImagesProperty = DependencyProperty.Register("EmbedImages", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(false, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnEmbedImagesChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnEmbedImagesCoerceValue((bool)v); }));
        public static readonly DependencyProperty DefaultCharacterPropertiesExportToCssProperty = DependencyProperty.Register("DefaultCharacterPropertiesExportToCss", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnDefaultCharacterPropertiesExportToCssChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnDefaultCharacterPropertiesExportToCssCoerceValue((bool)v); }));
        /// <summary>
        /// The default marker is the tab character, written with the escape \x0009, so an unset
        /// TabMarker is a one-character string holding a tab.
        /// </summary>
        public static readonly DependencyProperty TabMarkerProperty = DependencyProperty.Register("TabMarker", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata("\x0009", (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnTabMarkerChanged((string)e.OldValue, (string)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnTabMarkerCoerceValue((string)v); }));
        public static readonly DependencyProperty FontUnitProperty = DependencyProperty.Register("FontUnit", typeof(HtmlFontUnit), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(HtmlFontUnit.Point, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnFontUnitChanged((HtmlFontUnit)e.OldValue, (HtmlFontUnit)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnFontUnitCoerceValue((HtmlFontUnit)v); }));
        public static readonly DependencyProperty UnderlineTocHyperlinksProperty = DependencyProperty.Register("UnderlineTocHyperlinks", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnUnderlineTocHyperlinksChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnUnderlineTocHyperlinksCoerceValue((bool)v); }));
        /// <summary>
        /// The default 96 is an int literal, matching typeof(int). Register rejects a default whose
        /// type differs from the registered type, so a literal such as 96.0 here would throw during
        /// static initialization.
        /// </summary>
        public static readonly DependencyProperty OverrideImageResolutionProperty = DependencyProperty.Register("OverrideImageResolution", typeof(int), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(96, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnOverrideImageResolutionChanged((int)e.OldValue, (int)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnOverrideImageResolutionCoerceValue((int)v); }));
        /// <summary>
        /// String options default to string.Empty rather than null, so the wrappers return a
        /// non-null string until null is explicitly assigned.
        /// </summary>
        public static readonly DependencyProperty FootNoteNumberStringFormatProperty = DependencyProperty.Register("FootNoteNumberStringFormat", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnFootNoteNumberStringFormatChanged((string)e.OldValue, (string)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnFootNoteNumberStringFormatCoerceValue((string)v); }));
        public static readonly DependencyProperty EndNoteNumberStringFormatProperty = DependencyProperty.Register("EndNoteNumberStringFormat", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnEndNoteNumberStringFormatChanged((string)e.OldValue, (string)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnEndNoteNumberStringFormatCoerceValue((string)v); }));
        public static readonly DependencyProperty FootNoteNamePrefixProperty = DependencyProperty.Register("FootNoteNamePrefix", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnFootNoteNamePrefixChanged((string)e.OldValue, (string)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnFootNoteNamePrefixCoerceValue((string)v); }));
        public static readonly DependencyProperty UseHtml5Property = DependencyProperty.Register("UseHtml5", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(false, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnUseHtml5Changed((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnUseHtml5CoerceValue((bool)v); }));
        public static readonly DependencyProperty IgnoreParagraphOutlineLevelProperty = DependencyProperty.Register("IgnoreParagraphOutlineLevel", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(false, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnIgnoreParagraphOutlineLevelChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnIgnoreParagraphOutlineLevelCoerceValue((bool)v); }));
        public static readonly DependencyProperty UseFontSubstitutionProperty = DependencyProperty.Register("UseFontSubstitution", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnUseFontSubstitutionChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnUseFontSubstitutionCoerceValue((bool)v); }));
        public static readonly DependencyProperty ExportListItemStyleProperty = DependencyProperty.Register("ExportListItemStyle", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnExportListItemStyleChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnExportListItemStyleCoerceValue((bool)v); }));
        public static readonly DependencyProperty IgnoreHangingIndentOnNumberingListProperty = DependencyProperty.Register("IgnoreHangingIndentOnNumberingList", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnIgnoreHangingIndentOnNumberingListChanged((bool)e.OldValue, (bool)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnIgnoreHangingIndentOnNumberingListCoerceValue((bool)v); }));
        public static readonly DependencyProperty EndNoteNamePrefixProperty = DependencyProperty.Register("EndNoteNamePrefix", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnEndNoteNamePrefixChanged((string)e.OldValue, (string)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnEndNoteNamePrefixCoerceValue((string)v); }));
        /// <summary>
        /// The enum default is stored boxed as DocumentPropertyNames. The coerce lambda's direct
        /// cast relies on WPF having already checked that an incoming value is of that type.
        /// </summary>
        public static readonly DependencyProperty ExportedDocumentPropertiesProperty = DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(DocumentPropertyNames.All, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v); }));
        /// <summary>
        /// Last of the 25 registrations, matching the final line in both bulk copy methods. A new
        /// option's registration belongs here, alongside its handlers, wrapper and the two
        /// bulk-copy lines.
        /// </summary>
        public static readonly DependencyProperty TargetUriProperty = DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (DependencyObject d, DependencyPropertyChangedEventArgs e) => { ((DXRichEditHtmlDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue); }, (DependencyObject d, object v) => { return ((DXRichEditHtmlDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v); }));
    }
}
