/*
 * Exposes a rich edit control's track-changes display settings as WPF dependency properties and
 * keeps each one in step with a TrackChangesOptions instance held in the base class's Source. A
 * value set on this object passes through that property's coerce callback. The callback assigns
 * the value to Source and, when UpdateSourceProperty returns true, hands back whatever Source then
 * holds. Bulk transfer runs both ways: UpdateSourceProperties pushes all sixteen values into
 * Source inside one BeginUpdate/EndUpdate pair, and UpdateOwnProperties pulls all sixteen back.
 * Warning 1591, which reports public members without XML documentation, is switched off for the
 * file.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// Each of the sixteen settings is built from four parts: an empty changed handler, a coerce
	/// handler that writes to Source, a static DependencyProperty registered with both handlers and
	/// a default, and a CLR wrapper over GetValue/SetValue. A new setting needs all four parts plus
	/// one line in each of UpdateSourceProperties and UpdateOwnProperties.
	/// </summary>
	public class DXRichEditTrackChangesOptions : DXRichEditOptionsBase<TrackChangesOptions> {
		/// <summary>
		/// Does no setup of its own, so every property reports its registered default until a value
		/// is set or copied in from Source. CreateInstanceCore relies on this parameterless
		/// constructor.
		/// </summary>
		public DXRichEditTrackChangesOptions() {
		}
		/// <summary>
		/// Runs after WPF has stored the new value and does nothing. Syncing with Source already
		/// happened during coercion, so this is only a place to react to a finished change.
		/// </summary>
		void OnInsertionColorChanged(RevisionColor oldValue, RevisionColor newValue) {}
		/// <summary>
		/// WPF runs this on every SetValue of InsertionColor, including sets from bindings and
		/// XAML. The lambda assigns the incoming value to Source.InsertionColor, and
		/// UpdateSourceProperty's result decides which value this object stores.
		/// </summary>
		object OnInsertionColorCoerceValue(RevisionColor value) {
			// On true, Source is read back instead of returning value, so if Source adjusts the
			// assignment the dependency property stores what Source actually holds. For example,
			// setting Green while Source keeps Green stores Green; if Source kept ByAuthor,
			// ByAuthor is stored and the two sides still agree.
			if (UpdateSourceProperty(() => Source.InsertionColor = value)) {
				return Source.InsertionColor;
			}
			// On false, the requested value is stored unchanged, so this property may then differ
			// from Source until the next bulk transfer.
			return value;
		}
		/// <summary>
		/// The default is ByAuthor. The lambdas cast the DependencyObject back to this type and
		/// unbox the values before calling the instance handlers. The casts hold because SetValue
		/// rejects values of any other type. WPF does not coerce the registered default, so reading
		/// the property before any set returns ByAuthor whatever Source holds.
		/// </summary>
		public static readonly DependencyProperty InsertionColorProperty = DependencyProperty.Register(
			"InsertionColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(RevisionColor.ByAuthor,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnInsertionColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnInsertionColorCoerceValue((RevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies a color used to indicate inserted content.")
		]
		public RevisionColor InsertionColor {
			// XAML and bindings call GetValue and SetValue directly and skip this wrapper. That is
			// why syncing with Source lives in the coerce callback and not in the setter.
			get { return (RevisionColor)GetValue(InsertionColorProperty); }
			set { SetValue(InsertionColorProperty, value); }
		}
		void OnDeletionColorChanged(RevisionColor oldValue, RevisionColor newValue) {}
		/// <summary>
		/// Follows the same read-back rule as OnInsertionColorCoerceValue, and so does every coerce
		/// handler below; only the Source member written and read differs.
		/// </summary>
		object OnDeletionColorCoerceValue(RevisionColor value) {
			if (UpdateSourceProperty(() => Source.DeletionColor = value)) {
				return Source.DeletionColor;
			}
			return value;
		}
		/// <summary>
		/// The default is ByAuthor, the same as InsertionColor and FormattingColor.
		/// </summary>
		public static readonly DependencyProperty DeletionColorProperty = DependencyProperty.Register(
			"DeletionColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(RevisionColor.ByAuthor,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnDeletionColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnDeletionColorCoerceValue((RevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies a color to indicate deletions.")
		]
		public RevisionColor DeletionColor {
			get { return (RevisionColor)GetValue(DeletionColorProperty); }
			set { SetValue(DeletionColorProperty, value); }
		}
		void OnMovedFromColorChanged(RevisionColor oldValue, RevisionColor newValue) {
		}
		object OnMovedFromColorCoerceValue(RevisionColor value) {
			if (UpdateSourceProperty(() => Source.MovedFromColor = value)) {
				return Source.MovedFromColor;
			}
			return value;
		}
		/// <summary>
		/// Moved-from and moved-to colours both default to Green, unlike the ByAuthor default of
		/// the insertion, deletion and formatting colours.
		/// </summary>
		public static readonly DependencyProperty MovedFromColorProperty = DependencyProperty.Register(
			"MovedFromColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(RevisionColor.Green,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnMovedFromColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnMovedFromColorCoerceValue((RevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies a color used to indicate the content moved from the target position.")
		]
		public RevisionColor MovedFromColor {
			get { return (RevisionColor)GetValue(MovedFromColorProperty); }
			set { SetValue(MovedFromColorProperty, value); }
		}
		void OnMovedToColorChanged(RevisionColor oldValue, RevisionColor newValue) {
		}
		object OnMovedToColorCoerceValue(RevisionColor value) {
			if (UpdateSourceProperty(() => Source.MovedToColor = value)) {
				return Source.MovedToColor;
			}
			return value;
		}
		public static readonly DependencyProperty MovedToColorProperty = DependencyProperty.Register(
			"MovedToColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(RevisionColor.Green,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnMovedToColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnMovedToColorCoerceValue((RevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies a color used to indicate the content moved to the target position.")
		]
		public RevisionColor MovedToColor {
			get { return (RevisionColor)GetValue(MovedToColorProperty); }
			set { SetValue(MovedToColorProperty, value); }
		}
		void OnFormattingColorChanged(RevisionColor oldValue, RevisionColor newValue) {}
		object OnFormattingColorCoerceValue(RevisionColor value) {
			if (UpdateSourceProperty(() => Source.FormattingColor = value)) {
				return Source.FormattingColor;
			}
			return value;
		}
		/// <summary>
		/// FormattingColor shares the RevisionColor type with the four colours above; the separate
		/// DisplayFormatting property sets the markup style for formatting changes.
		/// </summary>
		public static readonly DependencyProperty FormattingColorProperty = DependencyProperty.Register(
			"FormattingColor", typeof(RevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(RevisionColor.ByAuthor,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnFormattingColorChanged((RevisionColor)e.OldValue, (RevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnFormattingColorCoerceValue((RevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies a color used to indicate changed format options.")
		]
		public RevisionColor FormattingColor {
			get { return (RevisionColor)GetValue(FormattingColorProperty); }
			set { SetValue(FormattingColorProperty, value); }
		}
		void OnInsertedCellColorChanged(TableCellRevisionColor oldValue, TableCellRevisionColor newValue) {}
		object OnInsertedCellColorCoerceValue(TableCellRevisionColor value) {
			if (UpdateSourceProperty(() => Source.InsertedCellColor = value)) {
				return Source.InsertedCellColor;
			}
			return value;
		}
		/// <summary>
		/// The four table-cell colours use their own TableCellRevisionColor type, with fixed named
		/// defaults: LightBlue for inserted, Pink for deleted, LightYellow for merged and
		/// LightOrange for split cells.
		/// </summary>
		public static readonly DependencyProperty InsertedCellColorProperty = DependencyProperty.Register(
			"InsertedCellColor", typeof(TableCellRevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(TableCellRevisionColor.LightBlue,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnInsertedCellColorChanged((TableCellRevisionColor)e.OldValue, (TableCellRevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnInsertedCellColorCoerceValue((TableCellRevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies the color used to indicate inserted table cells.")
		]
		public TableCellRevisionColor InsertedCellColor {
			get { return (TableCellRevisionColor)GetValue(InsertedCellColorProperty); }
			set { SetValue(InsertedCellColorProperty, value); }
		}
		void OnDeletedCellColorChanged(TableCellRevisionColor oldValue, TableCellRevisionColor newValue) {}
		object OnDeletedCellColorCoerceValue(TableCellRevisionColor value) {
			if (UpdateSourceProperty(() => Source.DeletedCellColor = value)) {
				return Source.DeletedCellColor;
			}
			return value;
		}
		/// <summary>
		/// The default is Pink. It applies to deleted cells only; text deletions use DeletionColor.
		/// </summary>
		public static readonly DependencyProperty DeletedCellColorProperty = DependencyProperty.Register(
			"DeletedCellColor", typeof(TableCellRevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(TableCellRevisionColor.Pink,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnDeletedCellColorChanged((TableCellRevisionColor)e.OldValue, (TableCellRevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnDeletedCellColorCoerceValue((TableCellRevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies a color to indicate a deleted table cell.")
		]
		public TableCellRevisionColor DeletedCellColor {
			get { return (TableCellRevisionColor)GetValue(DeletedCellColorProperty); }
			set { SetValue(DeletedCellColorProperty, value); }
		}
		void OnMergedCellColorChanged(TableCellRevisionColor oldValue, TableCellRevisionColor newValue) {}
		object OnMergedCellColorCoerceValue(TableCellRevisionColor value) {
			if (UpdateSourceProperty(() => Source.MergedCellColor = value)) {
				return Source.MergedCellColor;
			}
			return value;
		}
		/// <summary>
		/// The default is LightYellow, which the coerce handler above syncs to
		/// Source.MergedCellColor.
		/// </summary>
		public static readonly DependencyProperty MergedCellColorProperty = DependencyProperty.Register(
			"MergedCellColor", typeof(TableCellRevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(TableCellRevisionColor.LightYellow,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnMergedCellColorChanged((TableCellRevisionColor)e.OldValue, (TableCellRevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnMergedCellColorCoerceValue((TableCellRevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies a color used to indicate merged cells.")
		]
		public TableCellRevisionColor MergedCellColor {
			get { return (TableCellRevisionColor)GetValue(MergedCellColorProperty); }
			set { SetValue(MergedCellColorProperty, value); }
		}
		void OnSplitCellColorChanged(TableCellRevisionColor oldValue, TableCellRevisionColor newValue) {}
		object OnSplitCellColorCoerceValue(TableCellRevisionColor value) {
			if (UpdateSourceProperty(() => Source.SplitCellColor = value)) {
				return Source.SplitCellColor;
			}
			return value;
		}
		/// <summary>
		/// The default is LightOrange, which the coerce handler above syncs to
		/// Source.SplitCellColor.
		/// </summary>
		public static readonly DependencyProperty SplitCellColorProperty = DependencyProperty.Register(
			"SplitCellColor", typeof(TableCellRevisionColor), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(TableCellRevisionColor.LightOrange,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnSplitCellColorChanged((TableCellRevisionColor)e.OldValue, (TableCellRevisionColor)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnSplitCellColorCoerceValue((TableCellRevisionColor)v)));
		[
#pragma warning disable 1591
		Description("Specifies a color used to indicate split cells.")
		]
		public TableCellRevisionColor SplitCellColor {
			get { return (TableCellRevisionColor)GetValue(SplitCellColorProperty); }
			set { SetValue(SplitCellColorProperty, value); }
		}
		void OnDisplayForReviewModeChanged(DisplayForReviewMode oldValue, DisplayForReviewMode newValue) {}
		object OnDisplayForReviewModeCoerceValue(DisplayForReviewMode value) {
			if (UpdateSourceProperty(() => Source.DisplayForReviewMode = value)) {
				return Source.DisplayForReviewMode;
			}
			return value;
		}
		/// <summary>
		/// The default is AllMarkup. This mode is synced with Source exactly like the colour
		/// properties, through its coerce handler.
		/// </summary>
		public static readonly DependencyProperty DisplayForReviewModeProperty = DependencyProperty.Register(
			"DisplayForReviewMode", typeof(DisplayForReviewMode), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(DisplayForReviewMode.AllMarkup,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayForReviewModeChanged((DisplayForReviewMode)e.OldValue, (DisplayForReviewMode)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayForReviewModeCoerceValue((DisplayForReviewMode)v)));
		[
#pragma warning disable 1591
		Description("Specifies how to display document changes.")
		]
		public DisplayForReviewMode DisplayForReviewMode {
			get { return (DisplayForReviewMode)GetValue(DisplayForReviewModeProperty); }
			set { SetValue(DisplayForReviewModeProperty, value); }
		}
		void OnDisplayInsertionStyleChanged(DisplayInsertionStyle oldValue, DisplayInsertionStyle newValue) {}
		object OnDisplayInsertionStyleCoerceValue(DisplayInsertionStyle value) {
			if (UpdateSourceProperty(() => Source.DisplayInsertionStyle = value)) {
				return Source.DisplayInsertionStyle;
			}
			return value;
		}
		/// <summary>
		/// The default is Underline. DisplayMovedToStyle below reuses this enum type.
		/// </summary>
		public static readonly DependencyProperty DisplayInsertionStyleProperty = DependencyProperty.Register(
			"DisplayInsertionStyle", typeof(DisplayInsertionStyle), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(DisplayInsertionStyle.Underline,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayInsertionStyleChanged((DisplayInsertionStyle)e.OldValue, (DisplayInsertionStyle)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayInsertionStyleCoerceValue((DisplayInsertionStyle)v)));
		[
#pragma warning disable 1591
		Description("Specifies the style of the markup used to indicate inserted content.")
		]
		public DisplayInsertionStyle DisplayInsertionStyle {
			get { return (DisplayInsertionStyle)GetValue(DisplayInsertionStyleProperty); }
			set { SetValue(DisplayInsertionStyleProperty, value); }
		}
		void OnDisplayDeletionStyleChanged(DisplayDeletionStyle oldValue, DisplayDeletionStyle newValue) {}
		object OnDisplayDeletionStyleCoerceValue(DisplayDeletionStyle value) {
			if (UpdateSourceProperty(() => Source.DisplayDeletionStyle = value)) {
				return Source.DisplayDeletionStyle;
			}
			return value;
		}
		/// <summary>
		/// The default is Strikethrough. DisplayMovedFromStyle below reuses this enum type.
		/// </summary>
		public static readonly DependencyProperty DisplayDeletionStyleProperty = DependencyProperty.Register(
			"DisplayDeletionStyle", typeof(DisplayDeletionStyle), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(DisplayDeletionStyle.Strikethrough,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayDeletionStyleChanged((DisplayDeletionStyle)e.OldValue, (DisplayDeletionStyle)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayDeletionStyleCoerceValue((DisplayDeletionStyle)v)));
		[
#pragma warning disable 1591
		Description("Specifies the style of the markup used to indicate deleted content.")
		]
		public DisplayDeletionStyle DisplayDeletionStyle {
			get { return (DisplayDeletionStyle)GetValue(DisplayDeletionStyleProperty); }
			set { SetValue(DisplayDeletionStyleProperty, value); }
		}
		void OnChangedLinesMarkupPositionChanged(ChangedLinesMarkupPosition oldValue, ChangedLinesMarkupPosition newValue) { }
		object OnChangedLinesMarkupPositionCoerceValue(ChangedLinesMarkupPosition value) {
			if (UpdateSourceProperty(() => Source.ChangedLinesMarkupPosition = value)) {
				return Source.ChangedLinesMarkupPosition;
			}
			return value;
		}
		/// <summary>
		/// The default is OutsideBorder. Like every property here it keeps its default until it is
		/// set or pulled from Source.
		/// </summary>
		public static readonly DependencyProperty ChangedLinesMarkupPositionProperty = DependencyProperty.Register(
			"ChangedLinesMarkupPosition", typeof(ChangedLinesMarkupPosition), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(ChangedLinesMarkupPosition.OutsideBorder,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnChangedLinesMarkupPositionChanged((ChangedLinesMarkupPosition)e.OldValue, (ChangedLinesMarkupPosition)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnChangedLinesMarkupPositionCoerceValue((ChangedLinesMarkupPosition)v)));
		[
#pragma warning disable 1591
		Description("Specifies the position of changed lines' indicators. This is a dependency property.")
		]
		public ChangedLinesMarkupPosition ChangedLinesMarkupPosition {
			get { return (ChangedLinesMarkupPosition)GetValue(ChangedLinesMarkupPositionProperty); }
			set { SetValue(ChangedLinesMarkupPositionProperty, value); }
		}
		void OnDisplayMovedFromStyleChanged(DisplayDeletionStyle oldValue, DisplayDeletionStyle newValue) {}
		object OnDisplayMovedFromStyleCoerceValue(DisplayDeletionStyle value) {
			if (UpdateSourceProperty(() => Source.DisplayMovedFromStyle = value)) {
				return Source.DisplayMovedFromStyle;
			}
			return value;
		}
		/// <summary>
		/// Declared with the DisplayDeletionStyle type, so moved-from content accepts any deletion
		/// style. Its default, DoubleStrikethrough, differs from the Strikethrough default of plain
		/// deletions, so the two stay distinguishable out of the box.
		/// </summary>
		public static readonly DependencyProperty DisplayMovedFromStyleProperty = DependencyProperty.Register(
			"DisplayMovedFromStyle", typeof(DisplayDeletionStyle), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(DisplayDeletionStyle.DoubleStrikethrough,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayMovedFromStyleChanged((DisplayDeletionStyle)e.OldValue, (DisplayDeletionStyle)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayMovedFromStyleCoerceValue((DisplayDeletionStyle)v)));
		[
#pragma warning disable 1591
		Description("Specifies the style of the markup used to indicate the content moved from this position.")
		]
		public DisplayDeletionStyle DisplayMovedFromStyle {
			get { return (DisplayDeletionStyle)GetValue(DisplayMovedFromStyleProperty); }
			set { SetValue(DisplayMovedFromStyleProperty, value); }
		}
		void OnDisplayMovedToStyleChanged(DisplayInsertionStyle oldValue, DisplayInsertionStyle newValue) {}
		object OnDisplayMovedToStyleCoerceValue(DisplayInsertionStyle value) {
			if (UpdateSourceProperty(() => Source.DisplayMovedToStyle = value)) {
				return Source.DisplayMovedToStyle;
			}
			return value;
		}
		/// <summary>
		/// Reuses DisplayInsertionStyle in the same way, defaulting to DoubleUnderline rather than
		/// the single Underline used for insertions.
		/// </summary>
		public static readonly DependencyProperty DisplayMovedToStyleProperty = DependencyProperty.Register(
			"DisplayMovedToStyle", typeof(DisplayInsertionStyle), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(DisplayInsertionStyle.DoubleUnderline,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayMovedToStyleChanged((DisplayInsertionStyle)e.OldValue, (DisplayInsertionStyle)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayMovedToStyleCoerceValue((DisplayInsertionStyle)v)));
		[
#pragma warning disable 1591
		Description("Specifies the style of the markup used to indicate the content moved to this position.")
		]
		public DisplayInsertionStyle DisplayMovedToStyle {
			get { return (DisplayInsertionStyle)GetValue(DisplayMovedToStyleProperty); }
			set { SetValue(DisplayMovedToStyleProperty, value); }
		}
		void OnDisplayFormattingChanged(DisplayFormatting oldValue, DisplayFormatting newValue) {}
		object OnDisplayFormattingCoerceValue(DisplayFormatting value) {
			if (UpdateSourceProperty(() => Source.DisplayFormatting = value)) {
				return Source.DisplayFormatting;
			}
			return value;
		}
		/// <summary>
		/// The default is None, set independently of FormattingColor.
		/// </summary>
		public static readonly DependencyProperty DisplayFormattingProperty = DependencyProperty.Register(
			"DisplayFormatting", typeof(DisplayFormatting), typeof(DXRichEditTrackChangesOptions),
			new FrameworkPropertyMetadata(DisplayFormatting.None,
			(d, e) => ((DXRichEditTrackChangesOptions)d).OnDisplayFormattingChanged((DisplayFormatting)e.OldValue, (DisplayFormatting)e.NewValue),
			(d, v) => ((DXRichEditTrackChangesOptions)d).OnDisplayFormattingCoerceValue((DisplayFormatting)v)));
		[
#pragma warning disable 1591
		Description("Specifies the markup used to indicate changed format options.")
		]
		public DisplayFormatting DisplayFormatting {
			get { return (DisplayFormatting)GetValue(DisplayFormattingProperty); }
			set { SetValue(DisplayFormattingProperty, value); }
		}
		/// <summary>
		/// Pushes every dependency property into Source, the reverse of UpdateOwnProperties. The
		/// assignments go straight to Source, so they bypass the coerce callbacks and
		/// UpdateSourceProperty, and Source's values are not read back here.
		/// </summary>
		protected override void UpdateSourceProperties() {
			// BeginUpdate and EndUpdate bracket the sixteen assignments so Source can treat them
			// as one batch rather than sixteen separate changes.
			Source.BeginUpdate();
			// The list must name every registered property; any property left out keeps its
			// previous value in Source after a bulk push.
			Source.InsertionColor = InsertionColor;
			Source.DeletionColor = DeletionColor;
			Source.MovedFromColor = MovedFromColor;
			Source.MovedToColor = MovedToColor;
			Source.FormattingColor = FormattingColor;
			Source.InsertedCellColor = InsertedCellColor;
			Source.DeletedCellColor = DeletedCellColor;
			Source.MergedCellColor = MergedCellColor;
			Source.SplitCellColor = SplitCellColor;
			Source.DisplayForReviewMode = DisplayForReviewMode;
			Source.DisplayInsertionStyle = DisplayInsertionStyle;
			Source.DisplayDeletionStyle = DisplayDeletionStyle;
			Source.ChangedLinesMarkupPosition = ChangedLinesMarkupPosition;
			Source.DisplayMovedFromStyle = DisplayMovedFromStyle;
			Source.DisplayMovedToStyle = DisplayMovedToStyle;
			Source.DisplayFormatting = DisplayFormatting;
			// Closes the batch opened above. This method pairs one BeginUpdate with one EndUpdate.
			Source.EndUpdate();
		}
		/// <summary>
		/// Pulls the current Source values into the dependency properties through the base class's
		/// SetPropertyValue rather than the CLR setters. Its sixteen lines mirror the push list one
		/// for one, so a property added to one method needs the matching line in the other.
		/// </summary>
		protected override void UpdateOwnProperties() {
			// Each line pairs a registered DependencyProperty with the Source member of the same
			// name; a mismatched pair would copy one setting into another.
			SetPropertyValue(InsertionColorProperty, Source.InsertionColor);
			SetPropertyValue(DeletionColorProperty, Source.DeletionColor);
			SetPropertyValue(MovedFromColorProperty, Source.MovedFromColor);
			SetPropertyValue(MovedToColorProperty, Source.MovedToColor);
			SetPropertyValue(FormattingColorProperty, Source.FormattingColor);
			SetPropertyValue(InsertedCellColorProperty, Source.InsertedCellColor);
			SetPropertyValue(DeletedCellColorProperty, Source.DeletedCellColor);
			SetPropertyValue(MergedCellColorProperty, Source.MergedCellColor);
			SetPropertyValue(SplitCellColorProperty, Source.SplitCellColor);
			SetPropertyValue(DisplayForReviewModeProperty, Source.DisplayForReviewMode);
			SetPropertyValue(DisplayInsertionStyleProperty, Source.DisplayInsertionStyle);
			SetPropertyValue(DisplayDeletionStyleProperty, Source.DisplayDeletionStyle);
			SetPropertyValue(ChangedLinesMarkupPositionProperty, Source.ChangedLinesMarkupPosition);
			SetPropertyValue(DisplayMovedFromStyleProperty, Source.DisplayMovedFromStyle);
			SetPropertyValue(DisplayMovedToStyleProperty, Source.DisplayMovedToStyle);
			SetPropertyValue(DisplayFormattingProperty, Source.DisplayFormatting);
		}
		/// <summary>
		/// Forwards to RaiseSpecialPropertyChanged and ignores sender and e. Its signature matches
		/// EventHandler, so it can be attached to an event of that type.
		/// </summary>
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable calls this when it needs a fresh instance, for example while cloning.
		/// Returning this concrete type makes each copy come out as DXRichEditTrackChangesOptions
		/// with all sixteen properties registered on it.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditTrackChangesOptions();
		}
	}
}
