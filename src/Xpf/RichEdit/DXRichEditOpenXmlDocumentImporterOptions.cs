using System;
using System.Windows;
using System.ComponentModel;
using DevExpress.XtraRichEdit.Import;

namespace DevExpress.Xpf.RichEdit {
    /// <summary>
    /// Represents a set of options that control how documents in the open XML format(OOXML - DOCX and WordProcessingML-XML) are imported.
    /// </summary>
    public class DXRichEditOpenXmlDocumentImporterOptions : DXRichEditOptionsBase<OpenXmlDocumentImporterOptions> {
        /// <summary>
        /// UpdateFieldOptions is registered with a null default, so each instance creates its own
        /// options object here. A reference-type default in the metadata would be shared by every
        /// instance. SetCurrentValue is used instead of SetValue so that a later binding or local
        /// value is not blocked. OnSourceChanged and Invalidate dereference this object, so it must
        /// not be null when they run.
        /// </summary>
        public DXRichEditOpenXmlDocumentImporterOptions() {
            SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
        }
        #region IgnoreDeletedText
        /// <summary>
        /// This and the next three properties use the same write-then-read-back coerce rule as the
        /// exporter options. The default is false, so deleted tracked-change text is loaded.
        /// </summary>
        public static readonly DependencyProperty IgnoreDeletedTextProperty = DependencyProperty.Register("IgnoreDeletedText", typeof(bool), typeof(DXRichEditOpenXmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(false,
                (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreDeletedTextChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreDeletedTextCoerceValue((bool)v)));
        void OnIgnoreDeletedTextChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreDeletedTextCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.IgnoreDeletedText = value))
                return Source.IgnoreDeletedText;
            return value;
        }
        /// <summary>
        /// This member supports the internal infrastructure and is not intended to be used directly from your code. Gets or sets whether to ignore the text deleted using the MS Word Track Changes feature while loading a document in OpenXML format. This is a dependency property.
        /// </summary>
        [Description("Gets or sets whether to ignore the text deleted using the MS Word Track Changes feature while loading a document in OpenXML format. This is a dependency property.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool IgnoreDeletedText {
            get { return (bool)GetValue(IgnoreDeletedTextProperty); }
            set { SetValue(IgnoreDeletedTextProperty, value); }
        }
        #endregion
        #region IgnoreInsertedText
        /// <summary>
        /// The default is false, so inserted tracked-change text is loaded.
        /// </summary>
        public static readonly DependencyProperty IgnoreInsertedTextProperty = DependencyProperty.Register("IgnoreInsertedText", typeof(bool), typeof(DXRichEditOpenXmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(false,
                (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreInsertedTextChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreInsertedTextCoerceValue((bool)v)));
        void OnIgnoreInsertedTextChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreInsertedTextCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.IgnoreInsertedText = value))
                return Source.IgnoreInsertedText;
            return value;
        }
        /// <summary>
        /// This member supports the internal infrastructure and is not intended to be used directly from your code.
        /// Gets or sets whether to ignore the text inserted using the MS Word Track Changes feature while loading a document in OpenXML format. This is a dependency property.
        /// </summary>
        [Description("Gets or sets whether to ignore the text inserted using the MS Word Track Changes feature while loading a document in OpenXML format. This is a dependency property.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool IgnoreInsertedText {
            get { return (bool)GetValue(IgnoreInsertedTextProperty); }
            set { SetValue(IgnoreInsertedTextProperty, value); }
        }
        #endregion
        #region IgnoreParseErrors
        /// <summary>
        /// The default is false, so parse errors are not ignored unless this is set.
        /// </summary>
        public static readonly DependencyProperty IgnoreParseErrorsProperty = DependencyProperty.Register("IgnoreParseErrors", typeof(bool), typeof(DXRichEditOpenXmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(false,
                (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreParseErrorsChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreParseErrorsCoerceValue((bool)v)));
        void OnIgnoreParseErrorsChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreParseErrorsCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.IgnoreParseErrors = value))
                return Source.IgnoreParseErrors;
            return value;
        }
        /// <summary>
        /// Gets or sets whether to ignore invalid constructions while parsing a file in OpenXML format. This is a dependency property.
        /// </summary>
        [Description("Gets or sets whether to ignore invalid constructions while parsing a file in OpenXML format. This is a dependency property.")]
        public bool IgnoreParseErrors {
            get { return (bool)GetValue(IgnoreParseErrorsProperty); }
            set { SetValue(IgnoreParseErrorsProperty, value); }
        }
        #endregion
        #region SourceUri
        /// <summary>
        /// The default is an empty string. The value is forwarded to Source on every set through
        /// the coerce callback.
        /// </summary>
        public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditOpenXmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(string.Empty,
                (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
        void OnSourceUriChanged(string oldValue, string newValue) {
        }
        object OnSourceUriCoerceValue(string value) {
            if(UpdateSourceProperty(() => Source.SourceUri = value))
                return Source.SourceUri;
            return value;
        }
        /// <summary>
        /// Gets or sets the base URI for the external content of the document. This is a dependency property.
        /// </summary>
        [Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
        public string SourceUri {
            get { return (string)GetValue(SourceUriProperty); }
            set { SetValue(SourceUriProperty, value); }
        }
        #endregion
        #region UpdateFieldOptions
        /// <summary>
        /// Unlike the other properties, this one is not copied by value to Source. The nested
        /// options object is attached to Source.UpdateField instead, which is why it is absent from
        /// UpdateSourceProperties and UpdateOwnProperties.
        /// </summary>
        public static readonly DependencyProperty UpdateFieldOptionsProperty = DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditOpenXmlDocumentImporterOptions),
            new FrameworkPropertyMetadata(null,
                (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue),
                (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
        /// <summary>
        /// When the object is replaced, the old one is invalidated and the new one is bound to the
        /// current Source.UpdateField. Either may be null: a null old value is skipped, and a null
        /// new value or a missing Source leaves the new object unbound until OnSourceChanged runs.
        /// </summary>
        void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
            if(oldValue != null)
                oldValue.Invalidate();
            if(newValue != null && Source != null) {
                UpdateFieldOptions fieldOptions = Source.UpdateField;
                if(fieldOptions != null)
                    newValue.SetSource(fieldOptions);
            }
        }
        /// <summary>
        /// No coercion is applied because the object is attached in the changed callback rather
        /// than written into Source.
        /// </summary>
        object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
            return value;
        }
        /// <summary>
        /// Provides access to options that specify whether a certain document field is updated during import. This is a dependency property.
        /// </summary>
        [Description("Provides access to options that specify whether a certain document field is updated during import. This is a dependency property.")]
        public DXRichEditUpdateFieldOptions UpdateFieldOptions {
            get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); }
            set { SetValue(UpdateFieldOptionsProperty, value); }
        }
        #endregion
        /// <summary>
        /// Only the four scalar properties are pushed here. UpdateFieldOptions follows Source
        /// through SetSource in OnSourceChanged.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.IgnoreDeletedText = IgnoreDeletedText;
            Source.IgnoreInsertedText = IgnoreInsertedText;
            Source.IgnoreParseErrors = IgnoreParseErrors;
            Source.SourceUri = SourceUri;
            Source.EndUpdate();
        }
        protected override void UpdateOwnProperties() {
            SetPropertyValue(IgnoreDeletedTextProperty, Source.IgnoreDeletedText);
            SetPropertyValue(IgnoreInsertedTextProperty, Source.IgnoreInsertedText);
            SetPropertyValue(IgnoreParseErrorsProperty, Source.IgnoreParseErrors);
            SetPropertyValue(SourceUriProperty, Source.SourceUri);
        }
        /// <summary>
        /// The base class runs first, then the nested field options are re-bound to the new
        /// Source's UpdateField object. This requires UpdateFieldOptions to be non-null, which the
        /// constructor guarantees unless it is later replaced with null.
        /// </summary>
        protected override void OnSourceChanged() {
            base.OnSourceChanged();
            UpdateFieldOptions.SetSource(Source.UpdateField);
        }
        /// <summary>
        /// Invalidation cascades to the nested field options so they do not keep acting on a stale
        /// Source.
        /// </summary>
        protected internal override void Invalidate() {
            base.Invalidate();
            UpdateFieldOptions.Invalidate();
        }
        void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }
        /// <summary>
        /// The clone gets a fresh UpdateFieldOptions object from the constructor and does not share
        /// this instance's object.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditOpenXmlDocumentImporterOptions();
        }
    }
}
