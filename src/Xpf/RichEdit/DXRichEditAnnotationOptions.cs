/*
 * Exposes an annotation options object as WPF dependency properties and keeps the two in step.
 * ShowAllAuthors and Author go to Source through their coerce callbacks, and are also copied onto
 * CommentsOptions when they change. UpdateSourceProperties and UpdateOwnProperties copy the same
 * pair as a block, in opposite directions. Two nested wrapper objects track Source.Comments and
 * Source.TrackChanges. They are bound when they are assigned or when Source changes, and they are
 * invalidated together with this object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit;
namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditAnnotationOptions : DXRichEditOptionsBase<AnnotationOptions> {
		/// <summary>
		/// Yields null while no Source is attached, not an empty list.
		/// </summary>
		public IList<string> VisibleAuthors { get { return Source?.VisibleAuthors; } }
		#region ShowAllAuthors
		public static readonly DependencyProperty ShowAllAuthorsProperty = DependencyProperty.Register("ShowAllAuthors", typeof(bool), typeof(DXRichEditAnnotationOptions),
			new FrameworkPropertyMetadata(true, (d, e) => {
				((DXRichEditAnnotationOptions)d).OnShowAllAuthorsChanged((bool)e.OldValue, (bool)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditAnnotationOptions)d).OnShowAllAuthorsCoerceValue((bool)v);
			}));
		/// <summary>
		/// Runs after coercion, so CommentsOptions receives the value Source accepted rather than
		/// the raw requested one.
		/// </summary>
		void OnShowAllAuthorsChanged(bool oldValue, bool newValue) {
			CommentsOptions.ShowAllAuthors = newValue;
		}
		object OnShowAllAuthorsCoerceValue(bool value) {
			// When UpdateSourceProperty returns true, the property takes whatever Source holds
			// after the assignment, so any adjustment Source makes shows up here. Otherwise the
			// requested value is kept as is.
			if(UpdateSourceProperty(() => {
				Source.ShowAllAuthors = value;
			}))
				return Source.ShowAllAuthors;
			return value;
		}
		[Description("Specifies whether to show annotations (comments and tracked changes) from all authors.")]
		public bool ShowAllAuthors {
			get { return (bool)GetValue(ShowAllAuthorsProperty); }
			set { SetValue(ShowAllAuthorsProperty, value); }
		}
		#endregion
		#region Author
		public static readonly DependencyProperty AuthorProperty = DependencyProperty.Register("Author", typeof(string), typeof(DXRichEditAnnotationOptions),
			new FrameworkPropertyMetadata(string.Empty, (d, e) => {
				((DXRichEditAnnotationOptions)d).OnAuthorChanged((string)e.OldValue, (string)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditAnnotationOptions)d).OnAuthorCoerceValue((string)v);
			}));
		/// <summary>
		/// Copies the coerced author name onto the nested comment options, matching the
		/// ShowAllAuthors handling.
		/// </summary>
		void OnAuthorChanged(string oldValue, string newValue) {
			CommentsOptions.Author = newValue;
		}
		object OnAuthorCoerceValue(string value) {
			// Follows the same pattern as ShowAllAuthors: the property ends with Source's own
			// Author value when the update goes through.
			if(UpdateSourceProperty(() => {
				Source.Author = value;
			}))
				return Source.Author;
			return value;
		}
		[Description("Specifies the annotations' author.")]
		public string Author {
			get { return (string)GetValue(AuthorProperty); }
			set { SetValue(AuthorProperty, value); }
		}
		#endregion
		#region CommentsOptions
		public static readonly DependencyProperty CommentsOptionsProperty = DependencyProperty.Register("CommentsOptions", typeof(DXRichEditCommentOptions), typeof(DXRichEditAnnotationOptions),
			new FrameworkPropertyMetadata(null, (d, e) => {
				((DXRichEditAnnotationOptions)d).OnCommentsOptionsChanged((DXRichEditCommentOptions)e.OldValue, (DXRichEditCommentOptions)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditAnnotationOptions)d).OnCommentsOptionsCoerceValue((DXRichEditCommentOptions)v);
			}));
		/// <summary>
		/// The replaced wrapper is invalidated before the new one is bound to Source.Comments.
		/// While Source or its Comments part is null, the new wrapper stays unbound until
		/// OnSourceChanged runs.
		/// </summary>
		void OnCommentsOptionsChanged(DXRichEditCommentOptions oldValue, DXRichEditCommentOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.Comments;
				if(source != null)
					newValue.SetSource(source);
			}
		}
		object OnCommentsOptionsCoerceValue(DXRichEditCommentOptions value) {
			return value;
		}
		[Description("Gets or sets options for displaying comments in a document. This is a dependency property.")]
		public DXRichEditCommentOptions CommentsOptions {
			get { return (DXRichEditCommentOptions)GetValue(CommentsOptionsProperty); }
			set { SetValue(CommentsOptionsProperty, value); }
		}
		#endregion
		#region TrackChangesOptions
		public static readonly DependencyProperty TrackChangesOptionsProperty = DependencyProperty.Register("TrackChangesOptions", typeof(DXRichEditTrackChangesOptions), typeof(DXRichEditAnnotationOptions),
			new FrameworkPropertyMetadata(null, (d, e) => {
				((DXRichEditAnnotationOptions)d).OnTrackChangesOptionsChanged((DXRichEditTrackChangesOptions)e.OldValue, (DXRichEditTrackChangesOptions)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditAnnotationOptions)d).OnTrackChangesOptionsCoerceValue((DXRichEditTrackChangesOptions)v);
			}));
		/// <summary>
		/// Mirrors OnCommentsOptionsChanged for the Source.TrackChanges part.
		/// </summary>
		void OnTrackChangesOptionsChanged(DXRichEditTrackChangesOptions oldValue, DXRichEditTrackChangesOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.TrackChanges;
				if(source != null)
					newValue.SetSource(source);
			}
		}
		object OnTrackChangesOptionsCoerceValue(DXRichEditTrackChangesOptions value) {
			return value;
		}
		[Description("Provides access to Track Changes options. This is a dependency property.")]
		public DXRichEditTrackChangesOptions TrackChangesOptions {
			get { return (DXRichEditTrackChangesOptions)GetValue(TrackChangesOptionsProperty); }
			set { SetValue(TrackChangesOptionsProperty, value); }
		}
		#endregion
		public DXRichEditAnnotationOptions() {
			// SetCurrentValue leaves the value source untouched, so a local value, style or
			// binding set later still overrides these defaults. Source is null here, so the
			// changed callbacks bind nothing yet.
			SetCurrentValue(CommentsOptionsProperty, new DXRichEditCommentOptions());
			SetCurrentValue(TrackChangesOptionsProperty, new DXRichEditTrackChangesOptions());
		}
		protected override void UpdateSourceProperties() {
			// BeginUpdate and EndUpdate bracket both assignments so Source takes them as one
			// grouped update.
			Source.BeginUpdate();
			Source.ShowAllAuthors = ShowAllAuthors;
			Source.Author = Author;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			// Reverse direction of UpdateSourceProperties: the dependency properties take the
			// values Source currently holds.
			SetPropertyValue(ShowAllAuthorsProperty, Source.ShowAllAuthors);
			SetPropertyValue(AuthorProperty, Source.Author);
		}
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			// After the base handling, both nested wrappers are rebound to the parts of the new
			// Source.
			CommentsOptions.SetSource(Source.Comments);
			TrackChangesOptions.SetSource(Source.TrackChanges);
		}
		protected internal override void Invalidate() {
			base.Invalidate();
			// Invalidation spreads to both nested wrappers as well as to this object.
			CommentsOptions.Invalidate();
			TrackChangesOptions.Invalidate();
		}
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		protected override Freezable CreateInstanceCore() {
			// Freezable cloning needs a fresh instance of the derived type, so this returns a new
			// DXRichEditAnnotationOptions rather than a base instance.
			return new DXRichEditAnnotationOptions();
		}
	}
}
