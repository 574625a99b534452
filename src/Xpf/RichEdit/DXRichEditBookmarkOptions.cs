/*
 * Exposes bookmark settings as WPF dependency properties and keeps them in step with a Source
 * object of type BookmarkOptions. Each property's coerce callback writes the incoming value into
 * Source through UpdateSourceProperty. When that call returns true, the callback replaces the
 * value with what Source holds afterwards, so Source decides the stored value.
 * UpdateSourceProperties pushes all six current values to Source inside one BeginUpdate/EndUpdate
 * pair, and UpdateOwnProperties copies Source's values back into the dependency properties. Color
 * is converted between the WPF media color and the drawing color that Source uses, in both
 * directions.
 */
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.RichEdit {
    /// <summary>
    /// Closing the generic base over BookmarkOptions fixes the type of Source, which every coerce
    /// callback and both bulk update methods read and write.
    /// </summary>
    public class DXRichEditBookmarkOptions : DXRichEditOptionsBase<BookmarkOptions> {
        /// <summary>
        /// CreateInstanceCore calls this parameterless constructor, so a new instance starts with
        /// the registered defaults until values are copied into it.
        /// </summary>
        public DXRichEditBookmarkOptions() {
        }
        #region Visibility
        /// <summary>
        /// Default is Auto. WPF runs the coerce callback on every SetValue, whether it comes from
        /// code, a binding or a style, so coercion is the point where a change reaches Source.
        /// </summary>
        public static readonly DependencyProperty VisibilityProperty =
            DependencyProperty.Register("Visibility", typeof(RichEditBookmarkVisibility), typeof(DXRichEditBookmarkOptions),
                new FrameworkPropertyMetadata(RichEditBookmarkVisibility.Auto,
                new PropertyChangedCallback((d, e) => ((DXRichEditBookmarkOptions)d).OnVisibilityChanged((RichEditBookmarkVisibility)e.OldValue, (RichEditBookmarkVisibility)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditBookmarkOptions)d).OnVisibilityCoerceValue((RichEditBookmarkVisibility)v))));
        void OnVisibilityChanged(RichEditBookmarkVisibility oldValue, RichEditBookmarkVisibility newValue) {
        }
        /// <summary>
        /// The lambda assigns the requested value to Source. If UpdateSourceProperty returns true,
        /// the result is read back from Source, so any value Source adjusts on assignment is the
        /// one the dependency property stores. If it returns false, the requested value is returned
        /// unchanged.
        /// </summary>
        object OnVisibilityCoerceValue(RichEditBookmarkVisibility value) {
            if(UpdateSourceProperty(() => Source.Visibility = value)) {
                // Returning Source's value rather than the argument makes the property reflect
                // Source's state after the assignment, not the request.
                return Source.Visibility;
            }
            return value;
        }
        /// <summary>
        /// The CLR wrapper goes straight through GetValue and SetValue, so code that sets it gets
        /// the same coercion and Source update as a binding.
        /// </summary>
        [DescriptionAttribute("Gets or sets whether bookmarks are displayed in the document. This is a dependency property.")]
        public RichEditBookmarkVisibility Visibility {
            get { return (RichEditBookmarkVisibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }
        #endregion
        #region DisplayBookmarksInPdfNavigationPane
        /// <summary>
        /// The default is the enum's zero value. This property follows the same
        /// coerce-and-read-back pattern as Visibility.
        /// </summary>
        public static readonly DependencyProperty DisplayBookmarksInPdfNavigationPaneProperty =
            DependencyProperty.Register("DisplayBookmarksInPdfNavigationPane", typeof(PdfBookmarkDisplayMode), typeof(DXRichEditBookmarkOptions),
                new FrameworkPropertyMetadata(default(PdfBookmarkDisplayMode),
                new PropertyChangedCallback((d, e) => ((DXRichEditBookmarkOptions)d).OnDisplayBookmarksInPdfNavigationPaneChanged((PdfBookmarkDisplayMode)e.OldValue, (PdfBookmarkDisplayMode)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditBookmarkOptions)d).OnDisplayBookmarksInPdfNavigationPaneCoerceValue((PdfBookmarkDisplayMode)v))));
        void OnDisplayBookmarksInPdfNavigationPaneChanged(PdfBookmarkDisplayMode oldValue, PdfBookmarkDisplayMode newValue) {
        }
        /// <summary>
        /// When UpdateSourceProperty returns true, the stored value is
        /// Source.DisplayBookmarksInPdfNavigationPane; otherwise it is the requested value.
        /// </summary>
        object OnDisplayBookmarksInPdfNavigationPaneCoerceValue(PdfBookmarkDisplayMode value) {
            if(UpdateSourceProperty(() => Source.DisplayBookmarksInPdfNavigationPane = value)) {
                return Source.DisplayBookmarksInPdfNavigationPane;
            }
            return value;
        }
        [DescriptionAttribute("Specifies the mode for displaying bookmarks in the Bookmarks pane of a PDF viewer when a document is exported to PDF. This is a dependency property.")]
        public PdfBookmarkDisplayMode DisplayBookmarksInPdfNavigationPane {
            get { return (PdfBookmarkDisplayMode)GetValue(DisplayBookmarksInPdfNavigationPaneProperty); }
            set { SetValue(DisplayBookmarksInPdfNavigationPaneProperty, value); }
        }
        #endregion
        #region DisplayUnreferencedPdfBookmarks
        /// <summary>
        /// Defaults to false, and a new value reaches Source through the coerce callback below.
        /// </summary>
        public static readonly DependencyProperty DisplayUnreferencedPdfBookmarksProperty =
            DependencyProperty.Register("DisplayUnreferencedPdfBookmarks", typeof(bool), typeof(DXRichEditBookmarkOptions),
                new FrameworkPropertyMetadata(false,
                new PropertyChangedCallback((d, e) => ((DXRichEditBookmarkOptions)d).OnDisplayUnreferencedPdfBookmarksChanged((bool)e.OldValue, (bool)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditBookmarkOptions)d).OnDisplayUnreferencedPdfBookmarksCoerceValue((bool)v))));
        void OnDisplayUnreferencedPdfBookmarksChanged(bool oldValue, bool newValue) {
        }
        object OnDisplayUnreferencedPdfBookmarksCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.DisplayUnreferencedPdfBookmarks = value)) {
                return Source.DisplayUnreferencedPdfBookmarks;
            }
            return value;
        }
        [DescriptionAttribute("Gets or sets whether to display bookmarks without references in the PDF Viewer's Bookmarks navigation pane when the document is exported to PDF.")]
        public bool DisplayUnreferencedPdfBookmarks {
            get { return (bool)GetValue(DisplayUnreferencedPdfBookmarksProperty); }
            set { SetValue(DisplayUnreferencedPdfBookmarksProperty, value); }
        }
        #endregion
        #region Color
        /// <summary>
        /// The default is opaque gray: alpha 255, with red, green and blue each 127.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(DXRichEditBookmarkOptions),
                new FrameworkPropertyMetadata(System.Windows.Media.Color.FromArgb(255, 127, 127, 127),
                new PropertyChangedCallback((d, e) => ((DXRichEditBookmarkOptions)d).OnColorChanged((Color)e.OldValue, (Color)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditBookmarkOptions)d).OnColorCoerceValue((Color)v))));
        void OnColorChanged(Color oldValue, Color newValue) {
        }
        /// <summary>
        /// Source holds a drawing color, so the value is converted with ToDrawingColor before
        /// assignment. When UpdateSourceProperty returns true, Source's color is converted back
        /// with ToMediaColor, and the dependency property stores that converted result rather than
        /// the argument.
        /// </summary>
        object OnColorCoerceValue(Color value) {
            if(UpdateSourceProperty(() => Source.Color = value.ToDrawingColor())) {
                return Source.Color.ToMediaColor();
            }
            return value;
        }
        [DescriptionAttribute("Gets or sets the color used to indicate a bookmark in the document. This is a dependency property.")]
        public Color Color {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
        #endregion
        #region ConflictNameResolution
        /// <summary>
        /// The default is the enum's zero value, and changes are pushed into
        /// Source.ConflictNameResolution during coercion.
        /// </summary>
        public static readonly DependencyProperty ConflictNameResolutionProperty =
            DependencyProperty.Register("ConflictNameResolution", typeof(ConflictNameAction), typeof(DXRichEditBookmarkOptions),
                new FrameworkPropertyMetadata(default(ConflictNameAction),
                new PropertyChangedCallback((d, e) => ((DXRichEditBookmarkOptions)d).OnConflictNameResolutionChanged((ConflictNameAction)e.OldValue, (ConflictNameAction)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditBookmarkOptions)d).OnConflictNameResolutionCoerceValue((ConflictNameAction)v))));
        void OnConflictNameResolutionChanged(ConflictNameAction oldValue, ConflictNameAction newValue) {
        }
        object OnConflictNameResolutionCoerceValue(ConflictNameAction value) {
            if(UpdateSourceProperty(() => Source.ConflictNameResolution = value)) {
                return Source.ConflictNameResolution;
            }
            return value;
        }
        [DescriptionAttribute("Specifies an action that will be performed after inserting a document range if that range contains a bookmark with the same name as one in the current document. This is a dependency property.")]
        public ConflictNameAction ConflictNameResolution {
            get { return (ConflictNameAction)GetValue(ConflictNameResolutionProperty); }
            set { SetValue(ConflictNameResolutionProperty, value); }
        }
        #endregion
        #region CaseSensitiveNames
        /// <summary>
        /// Defaults to false, and the coerce callback copies each new value into
        /// Source.CaseSensitiveNames.
        /// </summary>
        public static readonly DependencyProperty CaseSensitiveNamesProperty =
            DependencyProperty.Register("CaseSensitiveNames", typeof(bool), typeof(DXRichEditBookmarkOptions),
                new FrameworkPropertyMetadata(false,
                new PropertyChangedCallback((d, e) => ((DXRichEditBookmarkOptions)d).OnCaseSensitiveNamesChanged((bool)e.OldValue, (bool)e.NewValue)),
                new CoerceValueCallback((d, v) => ((DXRichEditBookmarkOptions)d).OnCaseSensitiveNamesCoerceValue((bool)v))));
        void OnCaseSensitiveNamesChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// When UpdateSourceProperty returns true, the dependency property keeps Source's value, so
        /// both sides agree after every set.
        /// </summary>
        object OnCaseSensitiveNamesCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.CaseSensitiveNames = value)) {
                return Source.CaseSensitiveNames;
            }
            return value;
        }
        [DescriptionAttribute("Gets or sets whether creation of bookmarks with the same name but a different case is allowed. This is a dependency property.")]
        public bool CaseSensitiveNames {
            get { return (bool)GetValue(CaseSensitiveNamesProperty); }
            set { SetValue(CaseSensitiveNamesProperty, value); }
        }
        #endregion
        /// <summary>
        /// Writes all six dependency property values to Source between BeginUpdate and EndUpdate,
        /// so the assignments form a single update on Source. The getters return already coerced
        /// values. Color is the only value that needs conversion. EndUpdate has to follow every
        /// BeginUpdate, so any new property should be assigned between the two calls.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.Visibility = Visibility;
            Source.DisplayBookmarksInPdfNavigationPane = DisplayBookmarksInPdfNavigationPane;
            Source.DisplayUnreferencedPdfBookmarks = DisplayUnreferencedPdfBookmarks;
            Source.Color = Color.ToDrawingColor();
            Source.ConflictNameResolution = ConflictNameResolution;
            Source.CaseSensitiveNames = CaseSensitiveNames;
            Source.EndUpdate();
        }
        /// <summary>
        /// This is the reverse direction of UpdateSourceProperties: it copies each Source value
        /// into the matching dependency property through SetPropertyValue. Color is converted back
        /// to a media color. A property added to the class needs a line here and one in
        /// UpdateSourceProperties, or the two sides drift apart.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(VisibilityProperty, Source.Visibility);
            SetPropertyValue(DisplayBookmarksInPdfNavigationPaneProperty, Source.DisplayBookmarksInPdfNavigationPane);
            SetPropertyValue(DisplayUnreferencedPdfBookmarksProperty, Source.DisplayUnreferencedPdfBookmarks);
            SetPropertyValue(ColorProperty, Source.Color.ToMediaColor());
            SetPropertyValue(ConflictNameResolutionProperty, Source.ConflictNameResolution);
            SetPropertyValue(CaseSensitiveNamesProperty, Source.CaseSensitiveNames);
        }
        /// <summary>
        /// Freezable requires each derived type to supply its own instance. Returning a new
        /// DXRichEditBookmarkOptions lets Clone produce this type, and Freezable's cloning then
        /// copies the property values onto it.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditBookmarkOptions();
        }
    }
}
