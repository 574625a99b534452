/*
 * Exposes two rich edit option groups, copy/paste and mail merge, as WPF dependency properties
 * that mirror a wrapped options object named Source. Each property's coerce callback writes the
 * incoming value into Source through UpdateSourceProperty; when that call returns true, the value
 * the property keeps is whatever Source holds afterwards, otherwise the incoming value is kept
 * unchanged. UpdateSourceProperties pushes every property into Source inside one
 * BeginUpdate/EndUpdate bracket, and UpdateOwnProperties pulls the Source values back into the
 * dependency properties. Both directions come from the generic base class, which supplies Source
 * and decides when each is called.
 */
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using System;
using System.Windows;

namespace DevExpress.Xpf.RichEdit {
    /// <summary>
    /// Wraps the editor's copy/paste options; the type argument fixes what Source is, so every
    /// property here has a same-named member on that options type.
    /// </summary>
    public class DXRichEditCopyPasteOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.CopyPasteOptions> {
        #region InsertOptions
        /// <summary>
        /// Static changed callbacks only cast the sender and the old and new values and forward
        /// them to the instance handler, which is empty for every property in both classes.
        /// </summary>
        static void OnInsertOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditCopyPasteOptions)d).OnInsertOptionsChanged((DevExpress.XtraRichEdit.API.Native.InsertOptions)e.OldValue, (DevExpress.XtraRichEdit.API.Native.InsertOptions)e.NewValue);
        }
        /// <summary>
        /// Runs on each SetValue before the value is stored, so this is where the new value reaches
        /// Source.
        /// </summary>
        static object OnInsertOptionsCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditCopyPasteOptions)d).OnInsertOptionsCoerceValue((DevExpress.XtraRichEdit.API.Native.InsertOptions)v);
        }
        /// <summary>
        /// Default is MatchDestinationFormatting; the coerce callback is registered here, so a
        /// value set from code or a binding passes through OnInsertOptionsCoerceValue.
        /// </summary>
        public static readonly DependencyProperty InsertOptionsProperty =
            DependencyProperty.Register("InsertOptions", typeof(DevExpress.XtraRichEdit.API.Native.InsertOptions), typeof(DXRichEditCopyPasteOptions),
            new FrameworkPropertyMetadata(DevExpress.XtraRichEdit.API.Native.InsertOptions.MatchDestinationFormatting, new PropertyChangedCallback(OnInsertOptionsChanged), new CoerceValueCallback(OnInsertOptionsCoerceValue)));
        [System.ComponentModel.DescriptionAttribute("Gets or sets options specifying how formatting is applied to the last paragraph of a numbered list inserted into a document. This is a dependency property.")]
        public DevExpress.XtraRichEdit.API.Native.InsertOptions InsertOptions {
            get { return (DevExpress.XtraRichEdit.API.Native.InsertOptions)GetValue(InsertOptionsProperty); }
            set { SetValue(InsertOptionsProperty, value); }
        }
        void OnInsertOptionsChanged(DevExpress.XtraRichEdit.API.Native.InsertOptions oldValue, DevExpress.XtraRichEdit.API.Native.InsertOptions newValue) { }
        /// <summary>
        /// If UpdateSourceProperty returns true, the lambda's assignment has been handed to Source
        /// and the stored value is read back from Source.InsertOptions, so any adjustment Source
        /// makes to the value wins. If it returns false, the requested value is kept as is.
        /// </summary>
        object OnInsertOptionsCoerceValue(DevExpress.XtraRichEdit.API.Native.InsertOptions value) {
            return UpdateSourceProperty(() => Source.InsertOptions = value) ? Source.InsertOptions : value;
        }
        #endregion
        #region TabInsertOptions
        static void OnTabInsertOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditCopyPasteOptions)d).OnTabInsertOptionsChanged((DevExpress.XtraRichEdit.API.Native.InsertOptions)e.OldValue, (DevExpress.XtraRichEdit.API.Native.InsertOptions)e.NewValue);
        }
        static object OnTabInsertOptionsCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditCopyPasteOptions)d).OnTabInsertOptionsCoerceValue((DevExpress.XtraRichEdit.API.Native.InsertOptions)v);
        }
        /// <summary>
        /// Unlike InsertOptions, the default here is KeepSourceFormatting, so the two insert
        /// settings start with different values.
        /// </summary>
        public static readonly DependencyProperty TabInsertOptionsProperty =
            DependencyProperty.Register("TabInsertOptions", typeof(DevExpress.XtraRichEdit.API.Native.InsertOptions), typeof(DXRichEditCopyPasteOptions),
            new FrameworkPropertyMetadata(DevExpress.XtraRichEdit.API.Native.InsertOptions.KeepSourceFormatting, new PropertyChangedCallback(OnTabInsertOptionsChanged), new CoerceValueCallback(OnTabInsertOptionsCoerceValue)));
        /// <summary>
        /// Hidden from the property grid and from IntelliSense, but it is still a full dependency
        /// property that is copied to and from Source like the others.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DescriptionAttribute("Gets or sets how to set tab stops in the inserted paragraph.")]
        public DevExpress.XtraRichEdit.API.Native.InsertOptions TabInsertOptions {
            get { return (DevExpress.XtraRichEdit.API.Native.InsertOptions)GetValue(TabInsertOptionsProperty); }
            set { SetValue(TabInsertOptionsProperty, value); }
        }
        void OnTabInsertOptionsChanged(DevExpress.XtraRichEdit.API.Native.InsertOptions oldValue, DevExpress.XtraRichEdit.API.Native.InsertOptions newValue) { }
        /// <summary>
        /// Same round trip as InsertOptions: the value is written to Source.TabInsertOptions and
        /// read back only when UpdateSourceProperty reports true.
        /// </summary>
        object OnTabInsertOptionsCoerceValue(DevExpress.XtraRichEdit.API.Native.InsertOptions value) {
            return UpdateSourceProperty(() => Source.TabInsertOptions = value) ? Source.TabInsertOptions : value;
        }
        #endregion
        #region MaintainDocumentSectionSettings
        static void OnMaintainDocumentSectionSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditCopyPasteOptions)d).OnMaintainDocumentSectionSettingsChanged((bool)e.OldValue, (bool)e.NewValue);
        }
        static object OnMaintainDocumentSectionSettingsCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditCopyPasteOptions)d).OnMaintainDocumentSectionSettingsCoerceValue((bool)v);
        }
        /// <summary>
        /// Registered with default false; because the value type is bool, the casts in both static
        /// callbacks unbox directly and cannot receive null.
        /// </summary>
        public static readonly DependencyProperty MaintainDocumentSectionSettingsProperty =
            DependencyProperty.Register("MaintainDocumentSectionSettings", typeof(bool), typeof(DXRichEditCopyPasteOptions),
            new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnMaintainDocumentSectionSettingsChanged), new CoerceValueCallback(OnMaintainDocumentSectionSettingsCoerceValue)));
        [System.ComponentModel.DescriptionAttribute("Gets or sets whether to retain section settings of a blank document after appending RTF content. This is a dependency property.")]
        public bool MaintainDocumentSectionSettings {
            get { return (bool)GetValue(MaintainDocumentSectionSettingsProperty); }
            set { SetValue(MaintainDocumentSectionSettingsProperty, value); }
        }
        void OnMaintainDocumentSectionSettingsChanged(bool oldValue, bool newValue) { }
        object OnMaintainDocumentSectionSettingsCoerceValue(bool value) {
            return UpdateSourceProperty(() => Source.MaintainDocumentSectionSettings = value) ? Source.MaintainDocumentSectionSettings : value;
        }
        #endregion
        #region PasteUnstyledRtfMode
        static void OnPasteUnstyledRtfModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditCopyPasteOptions)d).OnPasteUnstyledRtfModeChanged((DevExpress.XtraRichEdit.PasteMode)e.OldValue, (DevExpress.XtraRichEdit.PasteMode)e.NewValue);
        }
        static object OnPasteUnstyledRtfModeCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditCopyPasteOptions)d).OnPasteUnstyledRtfModeCoerceValue((DevExpress.XtraRichEdit.PasteMode)v);
        }
        /// <summary>
        /// Default is PasteMode.Styled; like TabInsertOptions, this property is hidden from
        /// designers by the attributes below.
        /// </summary>
        public static readonly DependencyProperty PasteUnstyledRtfModeProperty =
            DependencyProperty.Register("PasteUnstyledRtfMode", typeof(DevExpress.XtraRichEdit.PasteMode), typeof(DXRichEditCopyPasteOptions),
            new FrameworkPropertyMetadata(DevExpress.XtraRichEdit.PasteMode.Styled, new PropertyChangedCallback(OnPasteUnstyledRtfModeChanged), new CoerceValueCallback(OnPasteUnstyledRtfModeCoerceValue)));
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DescriptionAttribute("Specifies how to apply formatting to a pasted RTF text which has no defined styles.")]
        public DevExpress.XtraRichEdit.PasteMode PasteUnstyledRtfMode {
            get { return (DevExpress.XtraRichEdit.PasteMode)GetValue(PasteUnstyledRtfModeProperty); }
            set { SetValue(PasteUnstyledRtfModeProperty, value); }
        }
        void OnPasteUnstyledRtfModeChanged(DevExpress.XtraRichEdit.PasteMode oldValue, DevExpress.XtraRichEdit.PasteMode newValue) { }
        object OnPasteUnstyledRtfModeCoerceValue(DevExpress.XtraRichEdit.PasteMode value) {
            return UpdateSourceProperty(() => Source.PasteUnstyledRtfMode = value) ? Source.PasteUnstyledRtfMode : value;
        }
        #endregion
        #region UpdateProperties
        /// <summary>
        /// Copies all four local values into Source in one batch. BeginUpdate comes first and
        /// EndUpdate last, so Source sees the whole set as a single update rather than four
        /// separate ones.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.InsertOptions = InsertOptions;
            Source.TabInsertOptions = TabInsertOptions;
            Source.MaintainDocumentSectionSettings = MaintainDocumentSectionSettings;
            Source.PasteUnstyledRtfMode = PasteUnstyledRtfMode;
            // Must run even though nothing follows it; leaving it out would leave Source inside
            // the BeginUpdate started above.
            Source.EndUpdate();
        }
        /// <summary>
        /// Reverse direction: each dependency property takes the current Source value through the
        /// base's SetPropertyValue, in the same order the properties are declared.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(InsertOptionsProperty, Source.InsertOptions);
            SetPropertyValue(TabInsertOptionsProperty, Source.TabInsertOptions);
            SetPropertyValue(MaintainDocumentSectionSettingsProperty, Source.MaintainDocumentSectionSettings);
            SetPropertyValue(PasteUnstyledRtfModeProperty, Source.PasteUnstyledRtfMode);
        }
        /// <summary>
        /// Forwards any event it is attached to into the base's RaiseSpecialPropertyChanged,
        /// ignoring sender and arguments.
        /// </summary>
        void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }
        #endregion
        public DXRichEditCopyPasteOptions() { }
        /// <summary>
        /// Freezable requires this override. WPF calls it when cloning the object, so it must
        /// return a new instance of this exact type, or a clone would lose the copy/paste
        /// properties.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditCopyPasteOptions();
        }
    }
    /// <summary>
    /// Same pattern as the copy/paste class, applied to the mail merge options: six round-tripped
    /// properties plus one read-only pass-through.
    /// </summary>
    public class DXRichEditMailMergeOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.RichEditMailMergeOptions> {
        [System.ComponentModel.DescriptionAttribute("Provides access to the separators (decimal and group) used in a numeric format switch. This is a dependency property.")]
        public DevExpress.XtraRichEdit.MailMergeCustomSeparators CustomSeparators {
            // Not a dependency property and has no setter; it returns the separators object
            // straight from Source, or null while Source is null, so callers must check for null
            // before using it.
            get { return Source == null ? null : Source.CustomSeparators; }
        }
        #region DataSource
        /// <summary>
        /// DataSource is typed as object, so the static callbacks pass the values through without
        /// any cast.
        /// </summary>
        static void OnDataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditMailMergeOptions)d).OnDataSourceChanged(e.OldValue, e.NewValue);
        }
        static object OnDataSourceCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditMailMergeOptions)d).OnDataSourceCoerceValue(v);
        }
        /// <summary>
        /// The default is null, meaning no data source until one is set or pulled from Source.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(object), typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnDataSourceChanged), new CoerceValueCallback(OnDataSourceCoerceValue)));
        [System.ComponentModel.DescriptionAttribute("Gets or sets the data source of a mail-merge document. This is a dependency property.")]
        public object DataSource {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }
        void OnDataSourceChanged(object oldValue, object newValue) { }
        /// <summary>
        /// Any object is accepted here; only Source decides what it keeps. When
        /// UpdateSourceProperty returns true, the property holds Source.DataSource after the
        /// assignment, which may differ from the object passed in.
        /// </summary>
        object OnDataSourceCoerceValue(object value) {
            return UpdateSourceProperty(() => Source.DataSource = value) ? Source.DataSource : value;
        }
        #endregion
        #region DataMember
        static void OnDataMemberChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditMailMergeOptions)d).OnDataMemberChanged((string)e.OldValue, (string)e.NewValue);
        }
        static object OnDataMemberCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditMailMergeOptions)d).OnDataMemberCoerceValue((string)v);
        }
        /// <summary>
        /// Defaults to an empty string rather than null. A null set later is still cast and passed
        /// through, because a cast to string accepts null.
        /// </summary>
        public static readonly DependencyProperty DataMemberProperty =
            DependencyProperty.Register("DataMember", typeof(string), typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata(string.Empty, new PropertyChangedCallback(OnDataMemberChanged), new CoerceValueCallback(OnDataMemberCoerceValue)));
        [System.ComponentModel.DescriptionAttribute("Gets or sets the member of a mail-merge document 's data source. This is a dependency property.")]
        public string DataMember {
            get { return (string)GetValue(DataMemberProperty); }
            set { SetValue(DataMemberProperty, value); }
        }
        void OnDataMemberChanged(string oldValue, string newValue) { }
        /// <summary>
        /// For example, setting DataMember to a table name while UpdateSourceProperty returns true
        /// stores whatever Source.DataMember reports afterwards, not necessarily the name as typed.
        /// </summary>
        object OnDataMemberCoerceValue(string value) {
            return UpdateSourceProperty(() => Source.DataMember = value) ? Source.DataMember : value;
        }
        #endregion
        #region FieldNameFormatString
        static void OnFieldNameFormatStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditMailMergeOptions)d).OnFieldNameFormatStringChanged((string)e.OldValue, (string)e.NewValue);
        }
        static object OnFieldNameFormatStringCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditMailMergeOptions)d).OnFieldNameFormatStringCoerceValue((string)v);
        }
        /// <summary>
        /// The default format holds a single {0} placeholder wrapped in guillemets, so a format
        /// with one argument puts the field name between them.
        /// </summary>
        public static readonly DependencyProperty FieldNameFormatStringProperty =
            DependencyProperty.Register("FieldNameFormatString", typeof(string), typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata("«{0}»", new PropertyChangedCallback(OnFieldNameFormatStringChanged), new CoerceValueCallback(OnFieldNameFormatStringCoerceValue)));
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DescriptionAttribute("Specifies the field format string. This is a dependency property.")]
        public string FieldNameFormatString {
            get { return (string)GetValue(FieldNameFormatStringProperty); }
            set { SetValue(FieldNameFormatStringProperty, value); }
        }
        void OnFieldNameFormatStringChanged(string oldValue, string newValue) { }
        /// <summary>
        /// Written to Source.FieldNameFormatString and read back under the same true/false rule as
        /// the other properties; the string's content is not checked here.
        /// </summary>
        object OnFieldNameFormatStringCoerceValue(string value) {
            return UpdateSourceProperty(() => Source.FieldNameFormatString = value) ? Source.FieldNameFormatString : value;
        }
        #endregion
        #region ViewMergedData
        static void OnViewMergedDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditMailMergeOptions)d).OnViewMergedDataChanged((bool)e.OldValue, (bool)e.NewValue);
        }
        static object OnViewMergedDataCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditMailMergeOptions)d).OnViewMergedDataCoerceValue((bool)v);
        }
        /// <summary>
        /// Defaults to false. The attached description says this switch chooses between showing
        /// field results and field codes.
        /// </summary>
        public static readonly DependencyProperty ViewMergedDataProperty =
            DependencyProperty.Register("ViewMergedData", typeof(bool), typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnViewMergedDataChanged), new CoerceValueCallback(OnViewMergedDataCoerceValue)));
        [System.ComponentModel.DescriptionAttribute("Specifies whether to display field results or field codes in a mail-merge document. This is a dependency property.")]
        public bool ViewMergedData {
            get { return (bool)GetValue(ViewMergedDataProperty); }
            set { SetValue(ViewMergedDataProperty, value); }
        }
        void OnViewMergedDataChanged(bool oldValue, bool newValue) { }
        object OnViewMergedDataCoerceValue(bool value) {
            return UpdateSourceProperty(() => Source.ViewMergedData = value) ? Source.ViewMergedData : value;
        }
        #endregion
        #region ActiveRecord
        static void OnActiveRecordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditMailMergeOptions)d).OnActiveRecordChanged((int)e.OldValue, (int)e.NewValue);
        }
        static object OnActiveRecordCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditMailMergeOptions)d).OnActiveRecordCoerceValue((int)v);
        }
        /// <summary>
        /// Registered as int with default 0. There is no range check in this class, so any limit on
        /// the record index comes only from what Source does on assignment.
        /// </summary>
        public static readonly DependencyProperty ActiveRecordProperty =
            DependencyProperty.Register("ActiveRecord", typeof(int), typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata(0, new PropertyChangedCallback(OnActiveRecordChanged), new CoerceValueCallback(OnActiveRecordCoerceValue)));
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Gets or sets the index of a data record displayed by fields in a mail-merge document. This is a dependency property.")]
        public int ActiveRecord {
            get { return (int)GetValue(ActiveRecordProperty); }
            set { SetValue(ActiveRecordProperty, value); }
        }
        void OnActiveRecordChanged(int oldValue, int newValue) { }
        /// <summary>
        /// Example: setting ActiveRecord to 5 runs Source.ActiveRecord = 5. If UpdateSourceProperty
        /// returns true and Source then reports 3, the dependency property stores 3; if it returns
        /// false, 5 is stored.
        /// </summary>
        object OnActiveRecordCoerceValue(int value) {
            return UpdateSourceProperty(() => Source.ActiveRecord = value) ? Source.ActiveRecord : value;
        }
        #endregion
        #region KeepLastParagraph
        static void OnKeepLastParagraphChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DXRichEditMailMergeOptions)d).OnKeepLastParagraphChanged((bool)e.OldValue, (bool)e.NewValue);
        }
        static object OnKeepLastParagraphCoerceValue(DependencyObject d, object v) {
            return ((DXRichEditMailMergeOptions)d).OnKeepLastParagraphCoerceValue((bool)v);
        }
        /// <summary>
        /// Defaults to false, like the other bool properties in both classes.
        /// </summary>
        public static readonly DependencyProperty KeepLastParagraphProperty =
            DependencyProperty.Register("KeepLastParagraph", typeof(bool), typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnKeepLastParagraphChanged), new CoerceValueCallback(OnKeepLastParagraphCoerceValue)));
        [System.ComponentModel.DescriptionAttribute("Specifies whether the last paragraph of the inserted document is kept in the resulting document. This is a dependency property.")]
        public bool KeepLastParagraph {
            get { return (bool)GetValue(KeepLastParagraphProperty); }
            set { SetValue(KeepLastParagraphProperty, value); }
        }
        void OnKeepLastParagraphChanged(bool oldValue, bool newValue) { }
        object OnKeepLastParagraphCoerceValue(bool value) {
            return UpdateSourceProperty(() => Source.KeepLastParagraph = value) ? Source.KeepLastParagraph : value;
        }
        #endregion
        #region UpdateProperties
        /// <summary>
        /// Pushes all six mail merge values into Source between BeginUpdate and EndUpdate.
        /// DataSource goes first and DataMember directly after it, in declaration order.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.DataSource = DataSource;
            Source.DataMember = DataMember;
            Source.FieldNameFormatString = FieldNameFormatString;
            Source.ViewMergedData = ViewMergedData;
            Source.ActiveRecord = ActiveRecord;
            Source.KeepLastParagraph = KeepLastParagraph;
            // Closes the batch opened above; every assignment between the two calls belongs to one
            // update of Source.
            Source.EndUpdate();
        }
        /// <summary>
        /// Pulls the six values back from Source. CustomSeparators is not included because it has
        /// no local storage and always reads Source directly.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(DataSourceProperty, Source.DataSource);
            SetPropertyValue(DataMemberProperty, Source.DataMember);
            SetPropertyValue(FieldNameFormatStringProperty, Source.FieldNameFormatString);
            SetPropertyValue(ViewMergedDataProperty, Source.ViewMergedData);
            SetPropertyValue(ActiveRecordProperty, Source.ActiveRecord);
            SetPropertyValue(KeepLastParagraphProperty, Source.KeepLastParagraph);
        }
        /// <summary>
        /// Same forwarder as in the copy/paste class: it turns any attached event into a call to
        /// RaiseSpecialPropertyChanged.
        /// </summary>
        void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }
        #endregion
        public DXRichEditMailMergeOptions() { }
        /// <summary>
        /// Returns a fresh mail merge options instance for Freezable cloning; WPF copies the
        /// property values onto it after creation.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditMailMergeOptions();
        }
    }
}
