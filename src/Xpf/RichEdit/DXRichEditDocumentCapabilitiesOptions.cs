/*
 * Exposes a rich-edit document's capability settings as WPF dependency properties that stay in
 * step with a DocumentCapabilitiesOptions object reached through the base class's Source. Each of
 * the 24 capabilities follows one pattern: a writable DocumentCapability property whose coerce
 * callback pushes the new value into Source and may take Source's value back, plus a read-only
 * bool twin that the change callback recomputes through IsAllowed. UpdateSourceProperties copies
 * all 24 values into Source inside one BeginUpdate/EndUpdate pair, and UpdateOwnProperties copies
 * them the other way. Numbering settings live in a nested DXRichEditNumberingOptions object, which
 * is linked to Source.Numbering whenever the source or the nested object changes.
 */
#pragma warning disable 1591

namespace DevExpress.Xpf.RichEdit {
    using System;
    using System.ComponentModel;
    using System.Windows;
    using DevExpress.Utils.Controls;
    using DevExpress.XtraRichEdit;

    /// <summary>
    /// The generic argument fixes Source as DocumentCapabilitiesOptions, which is why the coerce
    /// callbacks and both bulk update methods can assign Source.ParagraphFrames and the rest
    /// directly. Adding a capability takes pieces that must stay in step: the registered property,
    /// the private key and its public field, the changed and coerce callbacks, both CLR wrappers,
    /// and one line in each of UpdateSourceProperties and UpdateOwnProperties.
    /// </summary>
    public class DXRichEditDocumentCapabilitiesOptions : DXRichEditOptionsBase<DocumentCapabilitiesOptions> {
        /// <summary>
        /// Collapses a DocumentCapability into the bool held by every *Allowed property: Default
        /// and Enabled both count as allowed, and any other member of the enum counts as not
        /// allowed. It is static because the read-only keys call it inside static field
        /// initializers to compute their metadata defaults, before any instance exists.
        /// </summary>
        static bool IsAllowed(DocumentCapability option) {
            return option == DocumentCapability.Default || option == DocumentCapability.Enabled;
        }
        /// <summary>
        /// Template for all 24 capability properties, registered with DocumentCapability.Default.
        /// WPF runs the coerce callback before it stores a value, and it runs the changed callback
        /// only when the coerced effective value differs from the old one. So each assignment first
        /// pushes the value into Source and then, only if the result changed, refreshes
        /// ParagraphFramesAllowed.
        /// </summary>
        public static readonly DependencyProperty ParagraphFramesProperty = DependencyProperty.Register("ParagraphFrames",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphFramesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphFramesCoerceValue((DocumentCapability)v)
            )
        );
        /// <summary>
        /// The key is private, so only this class can write ParagraphFramesAllowed. Its metadata
        /// default is IsAllowed applied to the default read from ParagraphFramesProperty. The
        /// initializer must therefore stay below ParagraphFramesProperty: static initializers run
        /// in textual order, and moving it up would hand a still-null field to GetDefaultValue.
        /// </summary>
        static readonly DependencyPropertyKey ParagraphFramesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphFramesAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphFramesProperty)))
        );
        /// <summary>
        /// Public identifier for bindings and GetValue. WPF throws if SetValue is called with this
        /// identifier on a read-only property, so writes have to go through the private key.
        /// </summary>
        public static readonly DependencyProperty ParagraphFramesAllowedProperty = ParagraphFramesAllowedPropertyKey.DependencyProperty;

        /// <summary>
        /// Gives every instance its own DXRichEditNumberingOptions. The registered default is null,
        /// and a reference-type default would be one object shared by all instances anyway.
        /// SetCurrentValue stores the object without changing the property's value source, so a
        /// style or binding can still supply NumberingOptions later.
        /// </summary>
        public DXRichEditDocumentCapabilitiesOptions() {
            // This assignment runs OnNumberingOptionsChanged with a null old value, so at this
            // point there is nothing to invalidate.
            SetCurrentValue(NumberingOptionsProperty, new DXRichEditNumberingOptions());
        }
        /// <summary>
        /// Runs after coercion has settled the value, so ParagraphFramesAllowed reflects the value
        /// actually stored. That value may be what Source reported rather than what the caller
        /// asked for.
        /// </summary>
        void OnParagraphFramesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.ParagraphFramesAllowed = IsAllowed(newValue);
        }
        /// <summary>
        /// UpdateSourceProperty receives the assignment as a delegate rather than as a value. When
        /// it returns true, the property takes Source.ParagraphFrames as read back after the write,
        /// so any change Source made to the value wins. When it returns false, the requested value
        /// is stored unchanged and Source is not read. The result is returned as object because WPF
        /// coerce callbacks return object.
        /// </summary>
        object OnParagraphFramesCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.ParagraphFrames = value) ? Source.ParagraphFrames : value;
        }
        /// <summary>
        /// The CLR wrapper only forwards to GetValue and SetValue. XAML and bindings go straight to
        /// ParagraphFramesProperty and skip this wrapper, so any extra logic belongs in the
        /// callbacks, not here.
        /// </summary>
        [Description("Gets or sets the document's capability to contain frames.")]
        public DocumentCapability ParagraphFrames { get { return (DocumentCapability)GetValue(ParagraphFramesProperty); } set { SetValue(ParagraphFramesProperty, value); } }

        /// <summary>
        /// Same pattern, against Source.CharacterFormatting. Example: going from Default to Enabled
        /// runs the coerce callback, which assigns Enabled to Source, and then the changed
        /// callback. That callback recomputes CharacterFormattingAllowed as true, which it already
        /// was, so the bool raises no change of its own.
        /// </summary>
        public static readonly DependencyProperty CharacterFormattingProperty = DependencyProperty.Register("CharacterFormatting",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCharacterFormattingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCharacterFormattingCoerceValue((DocumentCapability)v)
            )
        );
        /// <summary>
        /// Must stay below CharacterFormattingProperty, because its metadata default reads that
        /// field during static initialization.
        /// </summary>
        static readonly DependencyPropertyKey CharacterFormattingAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CharacterFormattingAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CharacterFormattingProperty)))
        );
        public static readonly DependencyProperty CharacterFormattingAllowedProperty = CharacterFormattingAllowedPropertyKey.DependencyProperty;
        void OnCharacterFormattingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.CharacterFormattingAllowed = IsAllowed(newValue);
        }
        /// <summary>
        /// The lambda captures value, so Source.CharacterFormatting is assigned only if
        /// UpdateSourceProperty invokes the delegate.
        /// </summary>
        object OnCharacterFormattingCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.CharacterFormatting = value) ? Source.CharacterFormatting : value;
        }
        [Description("Gets or sets the document's capability to change character formatting.")]
        public DocumentCapability CharacterFormatting { get { return (DocumentCapability)GetValue(CharacterFormattingProperty); } set { SetValue(CharacterFormattingProperty, value); } }

        /// <summary>
        /// This is where the bool flips. Moving from Default to any value other than Default or
        /// Enabled, and keeping that value through coercion, makes OnParagraphFormattingChanged set
        /// ParagraphFormattingAllowed from true to false, which raises its own change notification.
        /// </summary>
        public static readonly DependencyProperty ParagraphFormattingProperty = DependencyProperty.Register("ParagraphFormatting",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphFormattingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphFormattingCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey ParagraphFormattingAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphFormattingAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphFormattingProperty)))
        );
        public static readonly DependencyProperty ParagraphFormattingAllowedProperty = ParagraphFormattingAllowedPropertyKey.DependencyProperty;
        void OnParagraphFormattingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.ParagraphFormattingAllowed = IsAllowed(newValue);
        }
        /// <summary>
        /// When UpdateSourceProperty returns true, the stored value is whatever
        /// Source.ParagraphFormatting reports after the write, not necessarily the value that was
        /// passed in.
        /// </summary>
        object OnParagraphFormattingCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.ParagraphFormatting = value) ? Source.ParagraphFormatting : value;
        }
        [Description("Gets or sets the document's capability to change paragraph formatting.")]
        public DocumentCapability ParagraphFormatting { get { return (DocumentCapability)GetValue(ParagraphFormattingProperty); } set { SetValue(ParagraphFormattingProperty, value); } }

        /// <summary>
        /// If Source reads back the old value after the assignment, coercion yields an unchanged
        /// effective value. OnInlinePicturesChanged then does not run, and InlinePicturesAllowed
        /// stays as it was even though Source was written.
        /// </summary>
        public static readonly DependencyProperty InlinePicturesProperty = DependencyProperty.Register("InlinePictures",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnInlinePicturesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnInlinePicturesCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey InlinePicturesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("InlinePicturesAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(InlinePicturesProperty)))
        );
        public static readonly DependencyProperty InlinePicturesAllowedProperty = InlinePicturesAllowedPropertyKey.DependencyProperty;
        void OnInlinePicturesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.InlinePicturesAllowed = IsAllowed(newValue);
        }
        object OnInlinePicturesCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.InlinePictures = value) ? Source.InlinePictures : value;
        }
        [Description("Gets or sets the document's capability to load, insert, modify and export the inline pictures.")]
        public DocumentCapability InlinePictures { get { return (DocumentCapability)GetValue(InlinePicturesProperty); } set { SetValue(InlinePicturesProperty, value); } }

        /// <summary>
        /// ClearValue on this property makes WPF coerce the fallback value, which is the registered
        /// Default when nothing else supplies one. So Source.Paragraphs is assigned again when a
        /// local value is removed.
        /// </summary>
        public static readonly DependencyProperty ParagraphsProperty = DependencyProperty.Register("Paragraphs",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphsCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey ParagraphsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphsAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphsProperty)))
        );
        public static readonly DependencyProperty ParagraphsAllowedProperty = ParagraphsAllowedPropertyKey.DependencyProperty;
        void OnParagraphsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.ParagraphsAllowed = IsAllowed(newValue);
        }
        object OnParagraphsCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.Paragraphs = value) ? Source.Paragraphs : value;
        }
        [Description("Gets or sets the document's capability to insert paragraph breaks.")]
        public DocumentCapability Paragraphs { get { return (DocumentCapability)GetValue(ParagraphsProperty); } set { SetValue(ParagraphsProperty, value); } }

        /// <summary>
        /// CharacterStyle and ParagraphStyle are independent of CharacterFormatting and
        /// ParagraphFormatting here: no callback reads another capability, so changing a formatting
        /// value leaves the style values and flags as they are.
        /// </summary>
        public static readonly DependencyProperty CharacterStyleProperty = DependencyProperty.Register("CharacterStyle",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCharacterStyleChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCharacterStyleCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey CharacterStyleAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CharacterStyleAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CharacterStyleProperty)))
        );
        public static readonly DependencyProperty CharacterStyleAllowedProperty = CharacterStyleAllowedPropertyKey.DependencyProperty;
        void OnCharacterStyleChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.CharacterStyleAllowed = IsAllowed(newValue);
        }
        object OnCharacterStyleCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.CharacterStyle = value) ? Source.CharacterStyle : value;
        }
        [Description("Gets or sets the document's capability to apply styles to a character.")]
        public DocumentCapability CharacterStyle { get { return (DocumentCapability)GetValue(CharacterStyleProperty); } set { SetValue(CharacterStyleProperty, value); } }

        /// <summary>
        /// Calling CoerceValue on ParagraphStyleProperty reruns OnParagraphStyleCoerceValue with
        /// the current base value. That pushes the value into Source.ParagraphStyle again and picks
        /// up whatever Source reports.
        /// </summary>
        public static readonly DependencyProperty ParagraphStyleProperty = DependencyProperty.Register("ParagraphStyle",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphStyleChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphStyleCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey ParagraphStyleAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphStyleAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphStyleProperty)))
        );
        public static readonly DependencyProperty ParagraphStyleAllowedProperty = ParagraphStyleAllowedPropertyKey.DependencyProperty;
        void OnParagraphStyleChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.ParagraphStyleAllowed = IsAllowed(newValue);
        }
        object OnParagraphStyleCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.ParagraphStyle = value) ? Source.ParagraphStyle : value;
        }
        [Description("Gets or sets the document's capability to apply styles to a paragraph.")]
        public DocumentCapability ParagraphStyle { get { return (DocumentCapability)GetValue(ParagraphStyleProperty); } set { SetValue(ParagraphStyleProperty, value); } }

        /// <summary>
        /// TableStyle has no link to Tables in this class; TableStyleAllowed depends only on
        /// TableStyle's own coerced value.
        /// </summary>
        public static readonly DependencyProperty TableStyleProperty = DependencyProperty.Register("TableStyle",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTableStyleChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTableStyleCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey TableStyleAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TableStyleAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TableStyleProperty)))
        );
        public static readonly DependencyProperty TableStyleAllowedProperty = TableStyleAllowedPropertyKey.DependencyProperty;
        void OnTableStyleChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.TableStyleAllowed = IsAllowed(newValue);
        }
        object OnTableStyleCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.TableStyle = value) ? Source.TableStyle : value;
        }
        [Description("Gets or sets the document's capability to apply styles to a table.")]
        public DocumentCapability TableStyle { get { return (DocumentCapability)GetValue(TableStyleProperty); } set { SetValue(TableStyleProperty, value); } }

        /// <summary>
        /// Whichever value wins WPF precedence, whether local, style or binding, is the one that
        /// gets coerced and written to Source.Hyperlinks.
        /// </summary>
        public static readonly DependencyProperty HyperlinksProperty = DependencyProperty.Register("Hyperlinks",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnHyperlinksChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnHyperlinksCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey HyperlinksAllowedPropertyKey = DependencyProperty.RegisterReadOnly("HyperlinksAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(HyperlinksProperty)))
        );
        public static readonly DependencyProperty HyperlinksAllowedProperty = HyperlinksAllowedPropertyKey.DependencyProperty;
        void OnHyperlinksChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.HyperlinksAllowed = IsAllowed(newValue);
        }
        object OnHyperlinksCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.Hyperlinks = value) ? Source.Hyperlinks : value;
        }
        [Description("Gets ore sets the document's capability to load, insert, modify and export the hyperlinks.")]
        public DocumentCapability Hyperlinks { get { return (DocumentCapability)GetValue(HyperlinksProperty); } set { SetValue(HyperlinksProperty, value); } }

        /// <summary>
        /// As with every capability, the changed callback ignores oldValue, because the bool
        /// depends only on the new value.
        /// </summary>
        public static readonly DependencyProperty BookmarksProperty = DependencyProperty.Register("Bookmarks",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnBookmarksChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnBookmarksCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey BookmarksAllowedPropertyKey = DependencyProperty.RegisterReadOnly("BookmarksAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(BookmarksProperty)))
        );
        public static readonly DependencyProperty BookmarksAllowedProperty = BookmarksAllowedPropertyKey.DependencyProperty;
        void OnBookmarksChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.BookmarksAllowed = IsAllowed(newValue);
        }
        object OnBookmarksCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.Bookmarks = value) ? Source.Bookmarks : value;
        }
        [Description("Gets or sets the document's capability to load, insert, modify and export bookmarks.")]
        public DocumentCapability Bookmarks { get { return (DocumentCapability)GetValue(BookmarksProperty); } set { SetValue(BookmarksProperty, value); } }

        /// <summary>
        /// ParagraphTabs and TabSymbol map to separate Source members and separate flags, and this
        /// class enforces no relation between them.
        /// </summary>
        public static readonly DependencyProperty ParagraphTabsProperty = DependencyProperty.Register("ParagraphTabs",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphTabsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphTabsCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey ParagraphTabsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphTabsAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphTabsProperty)))
        );
        public static readonly DependencyProperty ParagraphTabsAllowedProperty = ParagraphTabsAllowedPropertyKey.DependencyProperty;
        void OnParagraphTabsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.ParagraphTabsAllowed = IsAllowed(newValue);
        }
        object OnParagraphTabsCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.ParagraphTabs = value) ? Source.ParagraphTabs : value;
        }
        [Description("Gets or sets the document's capability to set paragraph tabs.")]
        public DocumentCapability ParagraphTabs { get { return (DocumentCapability)GetValue(ParagraphTabsProperty); } set { SetValue(ParagraphTabsProperty, value); } }

        public static readonly DependencyProperty TabSymbolProperty = DependencyProperty.Register("TabSymbol",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTabSymbolChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTabSymbolCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey TabSymbolAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TabSymbolAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TabSymbolProperty)))
        );
        public static readonly DependencyProperty TabSymbolAllowedProperty = TabSymbolAllowedPropertyKey.DependencyProperty;
        void OnTabSymbolChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.TabSymbolAllowed = IsAllowed(newValue);
        }
        object OnTabSymbolCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.TabSymbol = value) ? Source.TabSymbol : value;
        }
        [Description("Gets or sets the document's capability to insert tabs.")]
        public DocumentCapability TabSymbol { get { return (DocumentCapability)GetValue(TabSymbolProperty); } set { SetValue(TabSymbolProperty, value); } }

        /// <summary>
        /// Undo gets no special handling: the same coerce-then-change sequence writes Source.Undo
        /// and updates UndoAllowed.
        /// </summary>
        public static readonly DependencyProperty UndoProperty = DependencyProperty.Register("Undo",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnUndoChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnUndoCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey UndoAllowedPropertyKey = DependencyProperty.RegisterReadOnly("UndoAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(UndoProperty)))
        );
        public static readonly DependencyProperty UndoAllowedProperty = UndoAllowedPropertyKey.DependencyProperty;
        void OnUndoChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.UndoAllowed = IsAllowed(newValue);
        }
        object OnUndoCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.Undo = value) ? Source.Undo : value;
        }
        [Description("Gets or sets the availability of the Undo/Redo feature.")]
        public DocumentCapability Undo { get { return (DocumentCapability)GetValue(UndoProperty); } set { SetValue(UndoProperty, value); } }

        /// <summary>
        /// Sections and HeadersFooters are synced independently; setting one never coerces or
        /// touches the other.
        /// </summary>
        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register("Sections",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnSectionsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnSectionsCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey SectionsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("SectionsAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(SectionsProperty)))
        );
        public static readonly DependencyProperty SectionsAllowedProperty = SectionsAllowedPropertyKey.DependencyProperty;
        void OnSectionsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.SectionsAllowed = IsAllowed(newValue);
        }
        object OnSectionsCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.Sections = value) ? Source.Sections : value;
        }
        [Description("Gets or sets the document's capability to handle the document sections.")]
        public DocumentCapability Sections { get { return (DocumentCapability)GetValue(SectionsProperty); } set { SetValue(SectionsProperty, value); } }

        public static readonly DependencyProperty HeadersFootersProperty = DependencyProperty.Register("HeadersFooters",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnHeadersFootersChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnHeadersFootersCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey HeadersFootersAllowedPropertyKey = DependencyProperty.RegisterReadOnly("HeadersFootersAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(HeadersFootersProperty)))
        );
        public static readonly DependencyProperty HeadersFootersAllowedProperty = HeadersFootersAllowedPropertyKey.DependencyProperty;
        void OnHeadersFootersChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.HeadersFootersAllowed = IsAllowed(newValue);
        }
        object OnHeadersFootersCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.HeadersFooters = value) ? Source.HeadersFooters : value;
        }
        [Description("Gets or sets the document's capability to load, insert, modify and export headers and footers.")]
        public DocumentCapability HeadersFooters { get { return (DocumentCapability)GetValue(HeadersFootersProperty); } set { SetValue(HeadersFootersProperty, value); } }

        /// <summary>
        /// When TablesAllowed turns false, nothing cascades to TableStyleAllowed or to any other
        /// flag.
        /// </summary>
        public static readonly DependencyProperty TablesProperty = DependencyProperty.Register("Tables",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTablesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTablesCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey TablesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TablesAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TablesProperty)))
        );
        public static readonly DependencyProperty TablesAllowedProperty = TablesAllowedPropertyKey.DependencyProperty;
        void OnTablesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.TablesAllowed = IsAllowed(newValue);
        }
        object OnTablesCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.Tables = value) ? Source.Tables : value;
        }
        [Description("Gets or sets the document's capability to load, insert, modify and export tables.")]
        public DocumentCapability Tables { get { return (DocumentCapability)GetValue(TablesProperty); } set { SetValue(TablesProperty, value); } }

        /// <summary>
        /// FootNotes and EndNotes are separate capabilities with separate flags, and each is pushed
        /// only to its own Source member.
        /// </summary>
        public static readonly DependencyProperty FootNotesProperty = DependencyProperty.Register("FootNotes",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFootNotesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFootNotesCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey FootNotesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("FootNotesAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(FootNotesProperty)))
        );
        public static readonly DependencyProperty FootNotesAllowedProperty = FootNotesAllowedPropertyKey.DependencyProperty;
        void OnFootNotesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.FootNotesAllowed = IsAllowed(newValue); 
        }
        object OnFootNotesCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.FootNotes = value) ? Source.FootNotes : value;
        }
        [Description("Gets or sets the document's capability to contain footnotes (notes placed at the end of a document).")]
        public DocumentCapability FootNotes { get { return (DocumentCapability)GetValue(FootNotesProperty); } set { SetValue(FootNotesProperty, value); } }

        public static readonly DependencyProperty EndNotesProperty = DependencyProperty.Register("EndNotes",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnEndNotesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnEndNotesCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey EndNotesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("EndNotesAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(EndNotesProperty)))
        );
        public static readonly DependencyProperty EndNotesAllowedProperty = EndNotesAllowedPropertyKey.DependencyProperty;
        void OnEndNotesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.EndNotesAllowed = IsAllowed(newValue);
        }
        object OnEndNotesCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.EndNotes = value) ? Source.EndNotes : value;
        }
        [Description("Gets or sets the document's capability to contain endnotes (notes placed at the end of the text).")]
        public DocumentCapability EndNotes { get { return (DocumentCapability)GetValue(EndNotesProperty); } set { SetValue(EndNotesProperty, value); } }

        /// <summary>
        /// FloatingObjects, InlineShapes and InlinePictures are unrelated entries here, each
        /// coerced against its own Source member.
        /// </summary>
        public static readonly DependencyProperty FloatingObjectsProperty = DependencyProperty.Register("FloatingObjects",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFloatingObjectsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFloatingObjectsCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey FloatingObjectsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("FloatingObjectsAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(FloatingObjectsProperty)))
        );
        public static readonly DependencyProperty FloatingObjectsAllowedProperty = FloatingObjectsAllowedPropertyKey.DependencyProperty;
        void OnFloatingObjectsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.FloatingObjectsAllowed = IsAllowed(newValue);
        }
        object OnFloatingObjectsCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.FloatingObjects = value) ? Source.FloatingObjects : value;
        }
        [Description("Gets or sets the document's capability to load, insert, modify and export floating objects.")]
        public DocumentCapability FloatingObjects { get { return (DocumentCapability)GetValue(FloatingObjectsProperty); } set { SetValue(FloatingObjectsProperty, value); } }

        public static readonly DependencyProperty CommentsProperty = DependencyProperty.Register("Comments",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCommentsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCommentsCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey CommentsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CommentsAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CommentsProperty)))
        );
        public static readonly DependencyProperty CommentsAllowedProperty = CommentsAllowedPropertyKey.DependencyProperty;
        void OnCommentsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.CommentsAllowed = IsAllowed(newValue);
        }
        object OnCommentsCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.Comments = value) ? Source.Comments : value;
        }
        [Description("Gets or sets the document's capability to load, insert, modify and export comments.")]
        public DocumentCapability Comments { get { return (DocumentCapability)GetValue(CommentsProperty); } set { SetValue(CommentsProperty, value); } }

        /// <summary>
        /// FieldsAllowed is derived the same way as the other flags: true for Default and Enabled,
        /// false for everything else.
        /// </summary>
        public static readonly DependencyProperty FieldsProperty = DependencyProperty.Register("Fields",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFieldsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFieldsCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey FieldsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("FieldsAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(FieldsProperty)))
        );
        public static readonly DependencyProperty FieldsAllowedProperty = FieldsAllowedPropertyKey.DependencyProperty;
        void OnFieldsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.FieldsAllowed = IsAllowed(newValue);
        }
        object OnFieldsCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.Fields = value) ? Source.Fields : value;
        }
        [Description("Gets or sets the document's capability to load, modify and export fields.")]
        public DocumentCapability Fields { get { return (DocumentCapability)GetValue(FieldsProperty); } set { SetValue(FieldsProperty, value); } }

        public static readonly DependencyProperty InlineShapesProperty = DependencyProperty.Register("InlineShapes",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnInlineShapesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnInlineShapesCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey InlineShapesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("InlineShapesAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(InlineShapesProperty)))
        );
        public static readonly DependencyProperty InlineShapesAllowedProperty = InlineShapesAllowedPropertyKey.DependencyProperty;
        void OnInlineShapesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.InlineShapesAllowed = IsAllowed(newValue);
        }
        object OnInlineShapesCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.InlineShapes = value) ? Source.InlineShapes : value;
        }
        [Description("Gets or sets the document capability to handle inline shapes (objects in the document's text layer).")]
        public DocumentCapability InlineShapes { get { return (DocumentCapability)GetValue(InlineShapesProperty); } set { SetValue(InlineShapesProperty, value); } }

        /// <summary>
        /// TrackChanges and ParagraphBorders are the last two capabilities, and they are also last
        /// in both bulk copy methods. A new capability needs entries there as well as a block like
        /// this one.
        /// </summary>
        public static readonly DependencyProperty TrackChangesProperty = DependencyProperty.Register("TrackChanges",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTrackChangesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTrackChangesCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey TrackChangesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TrackChangesAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TrackChangesProperty)))
        );
        public static readonly DependencyProperty TrackChangesAllowedProperty = TrackChangesAllowedPropertyKey.DependencyProperty;
        void OnTrackChangesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.TrackChangesAllowed = IsAllowed(newValue);
        }
        object OnTrackChangesCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.TrackChanges = value) ? Source.TrackChanges : value;
        }
        [Description("Gets or sets whether the Track Changes feature is available. This is a dependency property.")]
        public DocumentCapability TrackChanges { get { return (DocumentCapability)GetValue(TrackChangesProperty); } set { SetValue(TrackChangesProperty, value); } }

        public static readonly DependencyProperty ParagraphBordersProperty = DependencyProperty.Register("ParagraphBorders",
            typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(DocumentCapability.Default,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphBordersChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphBordersCoerceValue((DocumentCapability)v)
            )
        );
        static readonly DependencyPropertyKey ParagraphBordersAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphBordersAllowed",
            typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphBordersProperty)))
        );
        public static readonly DependencyProperty ParagraphBordersAllowedProperty = ParagraphBordersAllowedPropertyKey.DependencyProperty;
        void OnParagraphBordersChanged(DocumentCapability oldValue, DocumentCapability newValue) {
            this.ParagraphBordersAllowed = IsAllowed(newValue);
        }
        object OnParagraphBordersCoerceValue(DocumentCapability value) {
            return UpdateSourceProperty(() => Source.ParagraphBorders = value) ? Source.ParagraphBorders : value;
        }
        [Description("Gets or sets whether paragraph borders are available. This is a dependency property.")]
        public DocumentCapability ParagraphBorders { get { return (DocumentCapability)GetValue(ParagraphBordersProperty); } set { SetValue(ParagraphBordersProperty, value); } }

        /// <summary>
        /// Browsable(false) hides the derived flags from design-time property browsers. The private
        /// setters write through the keys, so only the changed callbacks above update these values.
        /// </summary>
        [Browsable(false)]
        public bool ParagraphFramesAllowed { get { return (bool)GetValue(ParagraphFramesAllowedProperty); } private set { SetValue(ParagraphFramesAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool CharacterFormattingAllowed { get { return (bool)GetValue(CharacterFormattingAllowedProperty); } private set { SetValue(CharacterFormattingAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool ParagraphFormattingAllowed { get { return (bool)GetValue(ParagraphFormattingAllowedProperty); } private set { SetValue(ParagraphFormattingAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool InlinePicturesAllowed { get { return (bool)GetValue(InlinePicturesAllowedProperty); } private set { SetValue(InlinePicturesAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool ParagraphsAllowed { get { return (bool)GetValue(ParagraphsAllowedProperty); } private set { SetValue(ParagraphsAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool CharacterStyleAllowed { get { return (bool)GetValue(CharacterStyleAllowedProperty); } private set { SetValue(CharacterStyleAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool ParagraphStyleAllowed { get { return (bool)GetValue(ParagraphStyleAllowedProperty); } private set { SetValue(ParagraphStyleAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool TableStyleAllowed { get { return (bool)GetValue(TableStyleAllowedProperty); } private set { SetValue(TableStyleAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool HyperlinksAllowed { get { return (bool)GetValue(HyperlinksAllowedProperty); } private set { SetValue(HyperlinksAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool BookmarksAllowed { get { return (bool)GetValue(BookmarksAllowedProperty); } private set { SetValue(BookmarksAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool ParagraphTabsAllowed { get { return (bool)GetValue(ParagraphTabsAllowedProperty); } private set { SetValue(ParagraphTabsAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool TabSymbolAllowed { get { return (bool)GetValue(TabSymbolAllowedProperty); } private set { SetValue(TabSymbolAllowedPropertyKey, value); } }
        /// <summary>
        /// None of these flags has a coerce or change callback of its own, and none is ever written
        /// to Source. Each is derived state recomputed from its DocumentCapability twin.
        /// </summary>
        [Browsable(false)]
        public bool UndoAllowed { get { return (bool)GetValue(UndoAllowedProperty); } private set { SetValue(UndoAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool SectionsAllowed { get { return (bool)GetValue(SectionsAllowedProperty); } private set { SetValue(SectionsAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool HeadersFootersAllowed { get { return (bool)GetValue(HeadersFootersAllowedProperty); } private set { SetValue(HeadersFootersAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool TablesAllowed { get { return (bool)GetValue(TablesAllowedProperty); } private set { SetValue(TablesAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool FootNotesAllowed { get { return (bool)GetValue(FootNotesAllowedProperty); } private set { SetValue(FootNotesAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool EndNotesAllowed { get { return (bool)GetValue(EndNotesAllowedProperty); } private set { SetValue(EndNotesAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool FloatingObjectsAllowed { get { return (bool)GetValue(FloatingObjectsAllowedProperty); } private set { SetValue(FloatingObjectsAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool CommentsAllowed { get { return (bool)GetValue(CommentsAllowedProperty); } private set { SetValue(CommentsAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool FieldsAllowed { get { return (bool)GetValue(FieldsAllowedProperty); } private set { SetValue(FieldsAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool InlineShapesAllowed { get { return (bool)GetValue(InlineShapesAllowedProperty); } private set { SetValue(InlineShapesAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool TrackChangesAllowed { get { return (bool)GetValue(TrackChangesAllowedProperty); } private set { SetValue(TrackChangesAllowedPropertyKey, value); } }
        [Browsable(false)]
        public bool ParagraphBordersAllowed { get { return (bool)GetValue(ParagraphBordersAllowedProperty); } private set { SetValue(ParagraphBordersAllowedPropertyKey, value); } }

        /// <summary>
        /// Registered with a null default; the constructor supplies the real instance. Unlike the
        /// capability properties, its coerce callback never touches Source, and it has no line in
        /// either bulk update method, because the nested object is tied to Source.Numbering through
        /// SetSource instead.
        /// </summary>
        public static readonly DependencyProperty NumberingOptionsProperty = DependencyProperty.Register("NumberingOptions",
            typeof(DXRichEditNumberingOptions), typeof(DXRichEditDocumentCapabilitiesOptions),
            new FrameworkPropertyMetadata(null,
                (d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnNumberingOptionsChanged((DXRichEditNumberingOptions)e.OldValue, (DXRichEditNumberingOptions)e.NewValue),
                (d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnNumberingOptionsCoerceValue((DXRichEditNumberingOptions)v)
            )
        );
        /// <summary>
        /// Handles a replaced numbering object by detaching the old one and linking the new one.
        /// Assigning null only invalidates the previous object.
        /// </summary>
        void OnNumberingOptionsChanged(DXRichEditNumberingOptions oldValue, DXRichEditNumberingOptions newValue) {
            // Invalidate the replaced options so that the detached object is no longer treated as
            // live.
            if (oldValue != null) oldValue.Invalidate();
            // Links the new object only when both Source and Source.Numbering exist. While Source
            // is still null, OnSourceChanged makes the link later.
            if (newValue != null && Source != null)
                if (Source.Numbering != null)
                    newValue.SetSource(Source.Numbering);
        }
        /// <summary>
        /// Returns the value unchanged; nothing is rejected or substituted, including null.
        /// </summary>
        object OnNumberingOptionsCoerceValue(DXRichEditNumberingOptions value) {
            return value;
        }
        [Description("Provides access to options specifying the document's capability to work with bulleted and numbered lists.")]
        public DXRichEditNumberingOptions NumberingOptions { get { return (DXRichEditNumberingOptions)GetValue(NumberingOptionsProperty); } set { SetValue(NumberingOptionsProperty, value); } }

        /// <summary>
        /// Pushes all 24 capability values into Source in one pass. NumberingOptions is not copied
        /// here, since it is linked to Source.Numbering rather than assigned.
        /// </summary>
        protected override void UpdateSourceProperties() {
            // BeginUpdate here and EndUpdate at the end bracket the assignments as one update on
            // Source, so the two calls must stay paired.
            Source.BeginUpdate();
            Source.ParagraphFrames = ParagraphFrames;
            Source.CharacterFormatting = CharacterFormatting;
            Source.ParagraphFormatting = ParagraphFormatting;
            Source.InlinePictures = InlinePictures;
            Source.Paragraphs = Paragraphs;
            Source.CharacterStyle = CharacterStyle;
            Source.ParagraphStyle = ParagraphStyle;
            Source.TableStyle = TableStyle;
            Source.Hyperlinks = Hyperlinks;
            Source.Bookmarks = Bookmarks;
            Source.ParagraphTabs = ParagraphTabs;
            Source.TabSymbol = TabSymbol;
            Source.Undo = Undo;
            Source.Sections = Sections;
            Source.HeadersFooters = HeadersFooters;
            Source.Tables = Tables;
            Source.FootNotes = FootNotes;
            Source.EndNotes = EndNotes;
            Source.FloatingObjects = FloatingObjects;
            Source.Comments = Comments;
            Source.Fields = Fields;
            Source.InlineShapes = InlineShapes;
            Source.TrackChanges = TrackChanges;
            Source.ParagraphBorders = ParagraphBorders;
            Source.EndUpdate();
        }
        /// <summary>
        /// Works in the reverse direction of UpdateSourceProperties: it reads each of the same 24
        /// values from Source and passes it to SetPropertyValue with the matching property. Both
        /// lists must name the same members, or a capability would sync in one direction only.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(ParagraphFramesProperty, Source.ParagraphFrames);
            SetPropertyValue(CharacterFormattingProperty, Source.CharacterFormatting);
            SetPropertyValue(ParagraphFormattingProperty, Source.ParagraphFormatting);
            SetPropertyValue(InlinePicturesProperty, Source.InlinePictures);
            SetPropertyValue(ParagraphsProperty, Source.Paragraphs);
            SetPropertyValue(CharacterStyleProperty, Source.CharacterStyle);
            SetPropertyValue(ParagraphStyleProperty, Source.ParagraphStyle);
            SetPropertyValue(TableStyleProperty, Source.TableStyle);
            SetPropertyValue(HyperlinksProperty, Source.Hyperlinks);
            SetPropertyValue(BookmarksProperty, Source.Bookmarks);
            SetPropertyValue(ParagraphTabsProperty, Source.ParagraphTabs);
            SetPropertyValue(TabSymbolProperty, Source.TabSymbol);
            SetPropertyValue(UndoProperty, Source.Undo);
            SetPropertyValue(SectionsProperty, Source.Sections);
            SetPropertyValue(HeadersFootersProperty, Source.HeadersFooters);
            SetPropertyValue(TablesProperty, Source.Tables);
            SetPropertyValue(FootNotesProperty, Source.FootNotes);
            SetPropertyValue(EndNotesProperty, Source.EndNotes);
            SetPropertyValue(FloatingObjectsProperty, Source.FloatingObjects);
            SetPropertyValue(CommentsProperty, Source.Comments);
            SetPropertyValue(FieldsProperty, Source.Fields);
            SetPropertyValue(InlineShapesProperty, Source.InlineShapes);
            SetPropertyValue(TrackChangesProperty, Source.TrackChanges);
            SetPropertyValue(ParagraphBordersProperty, Source.ParagraphBorders);
        }
        /// <summary>
        /// Base handling runs first, then the nested numbering options are pointed at the new
        /// Source.Numbering.
        /// </summary>
        protected override void OnSourceChanged() {
            base.OnSourceChanged();
            // Expects NumberingOptions and Source to be non-null here. The constructor's
            // assignment covers NumberingOptions unless it is later set to null.
            NumberingOptions.SetSource(Source.Numbering);
        }
        /// <summary>
        /// Invalidates the base state and then the nested numbering options, so the nested object
        /// is invalidated along with this one.
        /// </summary>
        internal protected override void Invalidate() {
            base.Invalidate();
            NumberingOptions.Invalidate();
        }
        /// <summary>
        /// Matches the EventHandler signature and forwards to RaiseSpecialPropertyChanged, ignoring
        /// the sender and the arguments.
        /// </summary>
        void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }
        /// <summary>
        /// Freezable needs this factory for Clone and related copies. It goes through the public
        /// constructor, so a new copy gets its own DXRichEditNumberingOptions before any values are
        /// copied onto it.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditDocumentCapabilitiesOptions();
        }
    }
}
