/*
 * Exposes the five formatting-mark visibility settings of a FormattingMarkVisibilityOptions
 * object, which the base class holds as Source, as WPF dependency properties that can be bound and
 * styled. Each property's coerce callback writes the incoming value into Source. When
 * UpdateSourceProperty returns true, the property stores whatever Source then reports, so Source
 * has the final say. The two Update overrides copy all five values in bulk: one from this object
 * into Source, the other from Source back into the dependency properties. Every property defaults
 * to RichEditFormattingMarkVisibility.Auto.
 */
using System.Windows;
using System.ComponentModel;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit;

namespace DevExpress.Xpf.RichEdit {
	#region DXRichEditFormattingMarkVisibilityOptions
	/// <summary>
	/// Each property repeats one pattern: a registration, an empty change handler, a coerce method
	/// and a CLR wrapper. Adding a sixth means repeating all four and listing it in both
	/// UpdateSourceProperties and UpdateOwnProperties, or the bulk copies will skip it.
	/// </summary>
	public class DXRichEditFormattingMarkVisibilityOptions : DXRichEditOptionsBase<FormattingMarkVisibilityOptions> {
		public DXRichEditFormattingMarkVisibilityOptions()
			: base() {
		}
		/// <summary>
		/// WPF runs the coerce callback on every SetValue, even when the value equals the current
		/// one, but runs the change callback only when the effective value changes. That is why the
		/// push into Source lives in coercion.
		/// </summary>
		public static readonly DependencyProperty ParagraphMarkProperty = DependencyProperty.Register("ParagraphMark", typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions), new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto, (d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnParagraphMarkChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue), (d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnParagraphMarkCoerceValue((RichEditFormattingMarkVisibility)v)));
		/// <summary>
		/// Left empty because the value has already reached Source during coercion.
		/// </summary>
		void OnParagraphMarkChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Passes UpdateSourceProperty a lambda that assigns the value to Source.ParagraphMark. If
		/// the call returns true, the property keeps the value read back from Source, so an
		/// adjustment made by Source wins over the requested value. If it returns false, the
		/// requested value is kept as given.
		/// </summary>
		object OnParagraphMarkCoerceValue(RichEditFormattingMarkVisibility value) {
			if (UpdateSourceProperty(() => Source.ParagraphMark = value))
				return Source.ParagraphMark;
			return value;
		}
		[Description("Gets or sets whether the paragraph marks should be displayed. This is a dependency property.")]
		public RichEditFormattingMarkVisibility ParagraphMark {
			get { return (RichEditFormattingMarkVisibility)GetValue(ParagraphMarkProperty); }
			set { SetValue(ParagraphMarkProperty, value); }
		}
		public static readonly DependencyProperty TabCharacterProperty = DependencyProperty.Register("TabCharacter", typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions), new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto, (d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnTabCharacterChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue), (d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnTabCharacterCoerceValue((RichEditFormattingMarkVisibility)v)));
		void OnTabCharacterChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Same coerce pattern as ParagraphMark, applied to Source.TabCharacter.
		/// </summary>
		object OnTabCharacterCoerceValue(RichEditFormattingMarkVisibility value) {
			if (UpdateSourceProperty(() => Source.TabCharacter = value))
				return Source.TabCharacter;
			return value;
		}
		[Description("Gets or sets whether tab characters should be visible. This is a dependency property.")]
		public RichEditFormattingMarkVisibility TabCharacter {
			get { return (RichEditFormattingMarkVisibility)GetValue(TabCharacterProperty); }
			set { SetValue(TabCharacterProperty, value); }
		}
		public static readonly DependencyProperty SpaceProperty = DependencyProperty.Register("Space", typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions), new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto, (d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnSpaceChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue), (d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnSpaceCoerceValue((RichEditFormattingMarkVisibility)v)));
		void OnSpaceChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Same coerce pattern, applied to Source.Space.
		/// </summary>
		object OnSpaceCoerceValue(RichEditFormattingMarkVisibility value) {
			if (UpdateSourceProperty(() => Source.Space = value))
				return Source.Space;
			return value;
		}
		[Description("Gets or sets whether space characters should be visible. This is a dependency property.")]
		public RichEditFormattingMarkVisibility Space {
			get { return (RichEditFormattingMarkVisibility)GetValue(SpaceProperty); }
			set { SetValue(SpaceProperty, value); }
		}
		public static readonly DependencyProperty SeparatorProperty = DependencyProperty.Register("Separator", typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions), new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto, (d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnSeparatorChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue), (d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnSeparatorCoerceValue((RichEditFormattingMarkVisibility)v)));
		void OnSeparatorChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Same coerce pattern, applied to Source.Separator.
		/// </summary>
		object OnSeparatorCoerceValue(RichEditFormattingMarkVisibility value) {
			if (UpdateSourceProperty(() => Source.Separator = value))
				return Source.Separator;
			return value;
		}
		[Description("Not in use for the RichEditControl.")]
		public RichEditFormattingMarkVisibility Separator {
			get { return (RichEditFormattingMarkVisibility)GetValue(SeparatorProperty); }
			set { SetValue(SeparatorProperty, value); }
		}
		public static readonly DependencyProperty HiddenTextProperty = DependencyProperty.Register("HiddenText", typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions), new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto, (d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnHiddenTextChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue), (d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnHiddenTextCoerceValue((RichEditFormattingMarkVisibility)v)));
		void OnHiddenTextChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Same coerce pattern, applied to Source.HiddenText.
		/// </summary>
		object OnHiddenTextCoerceValue(RichEditFormattingMarkVisibility value) {
			if (UpdateSourceProperty(() => Source.HiddenText = value))
				return Source.HiddenText;
			return value;
		}
		[Description("Gets or sets the visibility of the hidden text. This is a dependency property.")]
		public RichEditFormattingMarkVisibility HiddenText {
			get { return (RichEditFormattingMarkVisibility)GetValue(HiddenTextProperty); }
			set { SetValue(HiddenTextProperty, value); }
		}
		/// <summary>
		/// Pushes every current dependency value into Source at once. The writes sit between
		/// BeginUpdate and EndUpdate, so keep any added property inside that pair, with EndUpdate
		/// as the last call.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.ParagraphMark = ParagraphMark;
			Source.TabCharacter = TabCharacter;
			Source.Space = Space;
			Source.Separator = Separator;
			Source.HiddenText = HiddenText;
			Source.EndUpdate();
		}
		/// <summary>
		/// Works in the reverse direction of UpdateSourceProperties, reading each value from Source
		/// into the matching dependency property through SetPropertyValue. Both methods must list
		/// the same properties so the two copies stay symmetric.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ParagraphMarkProperty, Source.ParagraphMark);
			SetPropertyValue(TabCharacterProperty, Source.TabCharacter);
			SetPropertyValue(SpaceProperty, Source.Space);
			SetPropertyValue(SeparatorProperty, Source.Separator);
			SetPropertyValue(HiddenTextProperty, Source.HiddenText);
		}
		/// <summary>
		/// Freezable requires this override to create the new instance used when the object is
		/// cloned. Returning the concrete type makes clones of this class options objects of the
		/// same kind rather than base instances.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditFormattingMarkVisibilityOptions();
		}
	}
	#endregion
}
