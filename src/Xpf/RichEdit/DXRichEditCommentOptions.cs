/*
 * Exposes the rich edit comment settings as WPF dependency properties that stay in step with a
 * CommentOptions object held in Source. Setting a property runs its coerce callback. That callback
 * hands the value to Source through UpdateSourceProperty and, when that call returns true, reads
 * the value back, so the property shows what Source kept rather than what was requested.
 * UpdateSourceProperties pushes all five values into Source in one BeginUpdate/EndUpdate batch,
 * and UpdateOwnProperties copies them the other way. VisibleAuthors is not a dependency property
 * and is read straight from Source.
 */
namespace DevExpress.Xpf.RichEdit {
	using System;
	using DevExpress.XtraRichEdit;
	using System.ComponentModel;
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Media;
	using DevExpress.Xpf.Core;
	public class DXRichEditCommentOptions : DXRichEditOptionsBase<CommentOptions> {
		/// <summary>
		/// Default is Visible. Syncing with Source happens in the coerce callback, which WPF runs
		/// before the change callback on each set, so the change callback and any reader see the
		/// value as coerced.
		/// </summary>
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(RichEditCommentVisibility),
		typeof(DXRichEditCommentOptions), new FrameworkPropertyMetadata(RichEditCommentVisibility.Visible,
		(d, e) => ((DXRichEditCommentOptions)d).OnVisibilityChanged((RichEditCommentVisibility)e.OldValue, (RichEditCommentVisibility)e.NewValue),
		(d, v) => ((DXRichEditCommentOptions)d).OnVisibilityCoerceValue((RichEditCommentVisibility)v)));
		/// <summary>
		/// The default has alpha 0, so the color is fully transparent until set.
		/// </summary>
		public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color),
		typeof(DXRichEditCommentOptions), new FrameworkPropertyMetadata(Color.FromArgb(0, 0, 0, 0),
		(d, e) => ((DXRichEditCommentOptions)d).OnColorChanged((Color)e.OldValue, (Color)e.NewValue),
		(d, v) => ((DXRichEditCommentOptions)d).OnColorCoerceValue((Color)v)));
		public static readonly DependencyProperty ShowAllAuthorsProperty = DependencyProperty.Register("ShowAllAuthors", typeof(bool),
		typeof(DXRichEditCommentOptions), new FrameworkPropertyMetadata(true,
		(d, e) => ((DXRichEditCommentOptions)d).OnShowAllAuthorsChanged((bool)e.OldValue, (bool)e.NewValue),
		(d, v) => ((DXRichEditCommentOptions)d).OnShowAllAuthorsCoerceValue((bool)v)));
		public static readonly DependencyProperty AuthorProperty = DependencyProperty.Register("Author", typeof(string),
		typeof(DXRichEditCommentOptions), new FrameworkPropertyMetadata(string.Empty,
		(d, e) => ((DXRichEditCommentOptions)d).OnAuthorChanged((string)e.OldValue, (string)e.NewValue),
		(d, v) => ((DXRichEditCommentOptions)d).OnAuthorCoerceValue((string)v)));
		public static readonly DependencyProperty HighlightCommentedRangeProperty = DependencyProperty.Register("HighlightCommentedRange", typeof(bool),
		typeof(DXRichEditCommentOptions), new FrameworkPropertyMetadata(false,
		(d, e) => ((DXRichEditCommentOptions)d).OnHighlightCommentedRangeChanged((bool)e.OldValue, (bool)e.NewValue),
		(d, v) => ((DXRichEditCommentOptions)d).OnHighlightCommentedRangeCoerceValue((bool)v)));
		/// <summary>
		/// Not stored here: it yields null while no Source is attached, and otherwise whatever
		/// Source.VisibleAuthors returns. It takes no part in UpdateSourceProperties or
		/// UpdateOwnProperties.
		/// </summary>
		public ObservableCollection<string> VisibleAuthors {
			get {
				if(Source == null) return null;
				return Source.VisibleAuthors;
			}
		}
		public DXRichEditCommentOptions() {
		}
		void OnVisibilityChanged(RichEditCommentVisibility oldValue, RichEditCommentVisibility newValue) { }
		/// <summary>
		/// Assigns the requested value to Source inside UpdateSourceProperty. When that returns
		/// true, the property takes Source.Visibility as read back afterwards, so any adjustment
		/// Source makes wins over the request. When it returns false, the requested value stands
		/// unchanged.
		/// </summary>
		object OnVisibilityCoerceValue(RichEditCommentVisibility value) {
			if(UpdateSourceProperty(() => Source.Visibility = value))
				return Source.Visibility;
			return value;
		}
		[Description("Gets or sets the visibility mode of a document comment. This is a dependency property.")]
		public RichEditCommentVisibility Visibility {
			get { return (RichEditCommentVisibility)GetValue(VisibilityProperty); }
			set { SetValue(VisibilityProperty, value); }
		}
		void OnColorChanged(Color oldValue, Color newValue) { }
		/// <summary>
		/// The media color is converted with ToDrawingColor on the way into Source, and the
		/// read-back is converted with ToMediaColor. The property therefore holds the round-tripped
		/// value: Source's stored form, converted back to the media type.
		/// </summary>
		object OnColorCoerceValue(Color value) {
			if(UpdateSourceProperty(() => Source.Color = value.ToDrawingColor()))
				return Source.Color.ToMediaColor();
			return value;
		}
		[Description("Gets or sets the background color of the comment balloon and the text to which a comment is applied. This is a dependency property.")]
		public Color Color {
			get { return (Color)GetValue(ColorProperty); }
			set { SetValue(ColorProperty, value); }
		}
		void OnShowAllAuthorsChanged(bool oldValue, bool newValue) { }
		/// <summary>
		/// Same write-then-read-back pattern as Visibility: on a true result the property adopts
		/// Source.ShowAllAuthors.
		/// </summary>
		object OnShowAllAuthorsCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.ShowAllAuthors = value))
				return Source.ShowAllAuthors;
			return value;
		}
		/// <summary>
		/// Hidden from designers and IntelliSense, but still settable in code and still synced with
		/// Source like the visible properties.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Gets or sets whether to show comments by all reviewers. This is a dependency property.")]
		public bool ShowAllAuthors {
			get { return (bool)GetValue(ShowAllAuthorsProperty); }
			set { SetValue(ShowAllAuthorsProperty, value); }
		}
		void OnAuthorChanged(string oldValue, string newValue) { }
		/// <summary>
		/// On a true result the property becomes whatever string Source.Author holds after the
		/// assignment; otherwise the requested string is kept as given.
		/// </summary>
		object OnAuthorCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.Author = value))
				return Source.Author;
			return value;
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Gets or sets the default comment's author. This is a dependency property.")]
		public string Author {
			get { return (string)GetValue(AuthorProperty); }
			set { SetValue(AuthorProperty, value); }
		}
		void OnHighlightCommentedRangeChanged(bool oldValue, bool newValue) { }
		/// <summary>
		/// Writes the flag into Source and, on a true result, adopts Source's value, so a Source
		/// that refuses the change keeps the property unchanged too.
		/// </summary>
		object OnHighlightCommentedRangeCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.HighlightCommentedRange = value))
				return Source.HighlightCommentedRange;
			return value;
		}
		[Description("Gets or sets whether the commented document ranges are highlighted. This is a dependency property.")]
		public bool HighlightCommentedRange {
			get { return (bool)GetValue(HighlightCommentedRangeProperty); }
			set { SetValue(HighlightCommentedRangeProperty, value); }
		}
		/// <summary>
		/// Pushes every local value into Source, grouping the five assignments between BeginUpdate
		/// and EndUpdate; Color is converted to the drawing type on the way.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Visibility = Visibility;
			Source.Color = Color.ToDrawingColor();
			Source.ShowAllAuthors = ShowAllAuthors;
			Source.Author = Author;
			Source.HighlightCommentedRange = HighlightCommentedRange;
			Source.EndUpdate();
		}
		/// <summary>
		/// Reverse direction: each property is set from Source through SetPropertyValue, with Color
		/// converted back to the media type. Source is only read here, so no BeginUpdate pair is
		/// used.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(VisibilityProperty, Source.Visibility);
			SetPropertyValue(ColorProperty, Source.Color.ToMediaColor());
			SetPropertyValue(ShowAllAuthorsProperty, Source.ShowAllAuthors);
			SetPropertyValue(AuthorProperty, Source.Author);
			SetPropertyValue(HighlightCommentedRangeProperty, Source.HighlightCommentedRange);
		}
		/// <summary>
		/// Forwards any event to RaiseSpecialPropertyChanged, ignoring the sender and arguments.
		/// </summary>
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable cloning calls this to get a blank instance of this exact type before copying
		/// property values onto it.
		/// </summary>
		protected override Freezable CreateInstanceCore() { return new DXRichEditCommentOptions(); }
	}
}
