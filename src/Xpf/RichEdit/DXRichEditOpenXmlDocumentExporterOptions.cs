/*
 * Exposes the settings of an OpenXmlDocumentExporterOptions object, held in the base class's
 * Source, as WPF dependency properties that can be bound in XAML. Each property is registered with
 * a default value, an empty change handler and a coerce callback. The coerce callback writes the
 * incoming value into Source and may replace it with what Source then reports.
 * UpdateSourceProperties copies every value from this object into Source in one batch, and
 * UpdateOwnProperties copies them back from Source. CreateInstanceCore lets the Freezable
 * machinery clone the object as this derived type.
 */
using DevExpress.XtraRichEdit.Export;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Xpf.RichEdit {
    /// <summary>
    /// Represents a set of options that control how a document is converted to the open XML format.
    /// </summary>
    public class DXRichEditOpenXmlDocumentExporterOptions : DXRichEditOptionsBase<OpenXmlDocumentExporterOptions> {
        /// <summary>
        /// Leaves every property at its registered default. This constructor is also what
        /// CreateInstanceCore calls when WPF clones or copies the object.
        /// </summary>
        public DXRichEditOpenXmlDocumentExporterOptions() {
        }
        #region AlternateImageFolder
        /// <summary>
        /// Registered with default false, unlike the other boolean options in this class, which
        /// default to true. The second lambda is the coerce callback, so every SetValue on this
        /// property passes through OnAlternateImageFolderCoerceValue.
        /// </summary>
        public static readonly DependencyProperty AlternateImageFolderProperty = DependencyProperty.Register("AlternateImageFolder", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
            new FrameworkPropertyMetadata(false,
                (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnAlternateImageFolderChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnAlternateImageFolderCoerceValue((bool)v)));
        /// <summary>
        /// Has an empty body. Keeping Source in step is left to the coerce callback, which runs
        /// before this handler and writes the new value into Source.
        /// </summary>
        void OnAlternateImageFolderChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Writes the value into Source through UpdateSourceProperty. For example, setting true
        /// assigns Source.AlternateImageFolder = true. If UpdateSourceProperty then returns true,
        /// the value read back from Source is stored, so Source decides the effective value. If it
        /// returns false, the incoming true is stored unchanged.
        /// </summary>
        object OnAlternateImageFolderCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.AlternateImageFolder = value))
                return Source.AlternateImageFolder;
            return value;
        }
        /// <summary>
        /// Gets or sets whether an alternate image folder is used. This is a dependency property.
        /// </summary>
        [Description("Specifies the directory in which the RichEdit control should save document images.")]
        public bool AlternateImageFolder {
            // Reads the coerced value held by the dependency property system, not Source directly.
            // The two match only after the coerce callback or UpdateOwnProperties has run.
            get { return (bool)GetValue(AlternateImageFolderProperty); }
            set { SetValue(AlternateImageFolderProperty, value); }
        }
        #endregion
        #region LimitBookmarkNameTo40Chars
        /// <summary>
        /// Defaults to true. It follows the same pattern as AlternateImageFolder: an empty change
        /// handler plus a coerce callback that pushes the value to
        /// Source.LimitBookmarkNameTo40Chars.
        /// </summary>
        public static readonly DependencyProperty LimitBookmarkNameTo40CharsProperty = DependencyProperty.Register("LimitBookmarkNameTo40Chars", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitBookmarkNameTo40CharsChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitBookmarkNameTo40CharsCoerceValue((bool)v)));
        void OnLimitBookmarkNameTo40CharsChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Returns Source's copy when UpdateSourceProperty reports true. Otherwise it keeps the
        /// requested value, so the dependency property can hold a value Source did not take.
        /// </summary>
        object OnLimitBookmarkNameTo40CharsCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.LimitBookmarkNameTo40Chars = value))
                return Source.LimitBookmarkNameTo40Chars;
            return value;
        }
        /// <summary>
        /// Gets or sets whether bookmark names longer than 40 characters should be automatically renamed in the exported file. This is a dependency property.
        /// </summary>
        [Description("Gets or sets whether bookmark names longer than 40 characters should be automatically renamed in the exported file.")]
        public bool LimitBookmarkNameTo40Chars {
            get { return (bool)GetValue(LimitBookmarkNameTo40CharsProperty); }
            set { SetValue(LimitBookmarkNameTo40CharsProperty, value); }
        }
        #endregion
        #region LimitStyleNameTo253Chars
        /// <summary>
        /// Defaults to true. Its coerce callback mirrors the value into
        /// Source.LimitStyleNameTo253Chars.
        /// </summary>
        public static readonly DependencyProperty LimitStyleNameTo253CharsProperty = DependencyProperty.Register("LimitStyleNameTo253Chars", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitStyleNameTo253CharsChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitStyleNameTo253CharsCoerceValue((bool)v)));
        void OnLimitStyleNameTo253CharsChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Uses the same write-then-read-back rule as the other coerce callbacks, applied to
        /// Source.LimitStyleNameTo253Chars.
        /// </summary>
        object OnLimitStyleNameTo253CharsCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.LimitStyleNameTo253Chars = value))
                return Source.LimitStyleNameTo253Chars;
            return value;
        }
        /// <summary>
        /// Gets or sets whether a style with a name longer than 253 characters should be automatically renamed in the exported file. This is a dependency property.
        /// </summary>
        [Description("Gets or sets whether a style with a name longer than 253 characters should be automatically renamed in the exported file.")]
        public bool LimitStyleNameTo253Chars {
            get { return (bool)GetValue(LimitStyleNameTo253CharsProperty); }
            set { SetValue(LimitStyleNameTo253CharsProperty, value); }
        }
        #endregion
        #region LimitFontNameTo31Chars
        /// <summary>
        /// Defaults to true. Its coerce callback mirrors the value into
        /// Source.LimitFontNameTo31Chars.
        /// </summary>
        public static readonly DependencyProperty LimitFontNameTo31CharsProperty = DependencyProperty.Register("LimitFontNameTo31Chars", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitFontNameTo31CharsChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitFontNameTo31CharsCoerceValue((bool)v)));
        void OnLimitFontNameTo31CharsChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Uses the same write-then-read-back rule, applied to Source.LimitFontNameTo31Chars.
        /// </summary>
        object OnLimitFontNameTo31CharsCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.LimitFontNameTo31Chars = value))
                return Source.LimitFontNameTo31Chars;
            return value;
        }
        /// <summary>
        /// Gets or sets whether font names longer than 31 characters should be truncated in the exported file. This is a dependency property.
        /// </summary>
        [Description("Gets or sets whether font names longer than 31 characters should be truncated in the exported file.")]
        public bool LimitFontNameTo31Chars {
            get { return (bool)GetValue(LimitFontNameTo31CharsProperty); }
            set { SetValue(LimitFontNameTo31CharsProperty, value); }
        }
        #endregion
        #region ExportCompatibilitySettings
        /// <summary>
        /// Defaults to true. Its coerce callback mirrors the value into
        /// Source.ExportCompatibilitySettings.
        /// </summary>
        public static readonly DependencyProperty ExportCompatibilitySettingsProperty = DependencyProperty.Register("ExportCompatibilitySettings", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnExportCompatibilitySettingsChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnExportCompatibilitySettingsCoerceValue((bool)v)));
        void OnExportCompatibilitySettingsChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Uses the same write-then-read-back rule, applied to Source.ExportCompatibilitySettings.
        /// </summary>
        object OnExportCompatibilitySettingsCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.ExportCompatibilitySettings = value))
                return Source.ExportCompatibilitySettings;
            return value;
        }
        /// <summary>
        /// Gets or sets whether to export the document compatibility settings. This is a dependency property.
        /// </summary>
        [Description("Gets or sets whether to export the document compatibility settings.")]
        public bool ExportCompatibilitySettings {
            get { return (bool)GetValue(ExportCompatibilitySettingsProperty); }
            set { SetValue(ExportCompatibilitySettingsProperty, value); }
        }
        #endregion
        #region AllowAlternateStyleNames
        /// <summary>
        /// Defaults to true. Its coerce callback mirrors the value into
        /// Source.AllowAlternateStyleNames.
        /// </summary>
        public static readonly DependencyProperty AllowAlternateStyleNamesProperty = DependencyProperty.Register("AllowAlternateStyleNames", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnAllowAlternateStyleNamesChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnAllowAlternateStyleNamesCoerceValue((bool)v)));
        void OnAllowAlternateStyleNamesChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Uses the same write-then-read-back rule, applied to Source.AllowAlternateStyleNames.
        /// </summary>
        object OnAllowAlternateStyleNamesCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.AllowAlternateStyleNames = value))
                return Source.AllowAlternateStyleNames;
            return value;
        }
        /// <summary>
        /// Gets or sets whether the alternate names (aliases) for built-in styles are allowed in the exported file. This is a dependency property.
        /// </summary>
        [Description("Gets or sets whether the alternate names (aliases) for built-in styles are allowed in the exported file.")]
        public bool AllowAlternateStyleNames {
            get { return (bool)GetValue(AllowAlternateStyleNamesProperty); }
            set { SetValue(AllowAlternateStyleNamesProperty, value); }
        }
        #endregion
        #region ExportedDocumentProperties
        /// <summary>
        /// Is the only property here typed as DocumentPropertyNames rather than bool or string. Its
        /// default is DocumentPropertyNames.All, and the callbacks cast the boxed values back to
        /// that type.
        /// </summary>
        public static readonly DependencyProperty ExportedDocumentPropertiesProperty = DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditOpenXmlDocumentExporterOptions),
            new FrameworkPropertyMetadata(DocumentPropertyNames.All,
                (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v)));
        void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
        }
        /// <summary>
        /// Passes the DocumentPropertyNames value to Source.ExportedDocumentProperties. When
        /// UpdateSourceProperty returns true, whatever Source holds afterwards becomes the stored
        /// value.
        /// </summary>
        object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
            if(UpdateSourceProperty(() => Source.ExportedDocumentProperties = value))
                return Source.ExportedDocumentProperties;
            return value;
        }
        /// <summary>
        /// Gets or sets the document properties being exported. This is a dependency property.
        /// </summary>
        [Description("Gets or sets the document properties being exported.")]
        public DocumentPropertyNames ExportedDocumentProperties {
            get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
            set { SetValue(ExportedDocumentPropertiesProperty, value); }
        }
        #endregion
        #region TargetUri
        /// <summary>
        /// Defaults to string.Empty rather than null. A null set later is passed through to the
        /// coerce callback as null.
        /// </summary>
        public static readonly DependencyProperty TargetUriProperty = DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditOpenXmlDocumentExporterOptions),
            new FrameworkPropertyMetadata(string.Empty,
                (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v)));
        void OnTargetUriChanged(string oldValue, string newValue) {
        }
        /// <summary>
        /// Hands the string to Source.TargetUri unchanged, so Source sees any null or empty value
        /// exactly as given. Source's read-back value wins only when UpdateSourceProperty returns
        /// true.
        /// </summary>
        object OnTargetUriCoerceValue(string value) {
            if(UpdateSourceProperty(() => Source.TargetUri = value))
                return Source.TargetUri;
            return value;
        }
        /// <summary>
        /// Gets or sets the URI of the document being exported. This is a dependency property.
        /// </summary>
        [Description("Gets or sets the URI of the document being exported.")]
        public string TargetUri {
            get { return (string)GetValue(TargetUriProperty); }
            set { SetValue(TargetUriProperty, value); }
        }
        #endregion
        /// <summary>
        /// Pushes all eight values into Source between BeginUpdate and EndUpdate, so Source
        /// receives them as one grouped update. A property added to this class must also be
        /// assigned here, or Source will not receive its value through this path.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.AlternateImageFolder = AlternateImageFolder;
            Source.LimitBookmarkNameTo40Chars = LimitBookmarkNameTo40Chars;
            Source.LimitStyleNameTo253Chars = LimitStyleNameTo253Chars;
            Source.LimitFontNameTo31Chars = LimitFontNameTo31Chars;
            Source.ExportCompatibilitySettings = ExportCompatibilitySettings;
            Source.AllowAlternateStyleNames = AllowAlternateStyleNames;
            Source.ExportedDocumentProperties = ExportedDocumentProperties;
            Source.TargetUri = TargetUri;
            Source.EndUpdate();
        }
        /// <summary>
        /// Runs the reverse direction, pulling each of the eight values from Source into the
        /// matching dependency property. A property added to this class needs a line here as well.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(AlternateImageFolderProperty, Source.AlternateImageFolder);
            SetPropertyValue(LimitBookmarkNameTo40CharsProperty, Source.LimitBookmarkNameTo40Chars);
            SetPropertyValue(LimitStyleNameTo253CharsProperty, Source.LimitStyleNameTo253Chars);
            SetPropertyValue(LimitFontNameTo31CharsProperty, Source.LimitFontNameTo31Chars);
            SetPropertyValue(ExportCompatibilitySettingsProperty, Source.ExportCompatibilitySettings);
            SetPropertyValue(AllowAlternateStyleNamesProperty, Source.AllowAlternateStyleNames);
            SetPropertyValue(ExportedDocumentPropertiesProperty, Source.ExportedDocumentProperties);
            SetPropertyValue(TargetUriProperty, Source.TargetUri);
        }
        /// <summary>
        /// Freezable cloning calls this override to obtain a blank instance of this exact type
        /// before copying property values onto it. Without it, clones would not be
        /// DXRichEditOpenXmlDocumentExporterOptions.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditOpenXmlDocumentExporterOptions();
        }
    }
}
