/*
 * Mirrors eleven field-related settings of a wrapped FieldOptions object, reached through Source,
 * as WPF dependency properties. Each property is registered with a default, a change callback and
 * a coerce callback; the coerce callback is where a new value is written into Source, and its
 * result decides what the dependency property stores. UpdateSourceProperties copies all eleven
 * values into Source between BeginUpdate and EndUpdate, while UpdateOwnProperties copies them the
 * other way. HighlightColor is the only setting converted on the way in and out, because Source
 * holds it as a different colour type.
 */
namespace DevExpress.Xpf.RichEdit
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Media;
    using DevExpress.XtraRichEdit;

    public class DXRichEditFieldOptions : DXRichEditOptionsBase<FieldOptions>
    {

		/// <summary>
		/// Defaults to FieldsHighlightMode.Auto; the two static callbacks below receive the boxed
		/// value and cast it back before handing it to the instance methods of the same name.
		/// </summary>
		public static readonly DependencyProperty HighlightModeProperty =
			DependencyProperty.Register("HighlightMode", typeof(FieldsHighlightMode), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(FieldsHighlightMode.Auto, HighlightModePropertyChanged, OnHighlightModeCoerceValue));
		/// <summary>
		/// WPF calls this after a changed value is stored; the cast to DXRichEditFieldOptions holds
		/// because the property is registered with this type as owner.
		/// </summary>
		static void HighlightModePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnHighlightModeChanged((FieldsHighlightMode)e.OldValue, (FieldsHighlightMode)e.NewValue); }
		/// <summary>
		/// Runs before the change callback, so the attempt to write into Source is made while the
		/// value is being coerced, before the new value is stored.
		/// </summary>
		static object OnHighlightModeCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnHighlightModeCoerceValue((FieldsHighlightMode)v); }
		/// <summary>
		/// Default is opaque RGB 192, 192, 192 as a System.Windows.Media.Color, while Source takes
		/// another colour type, so each path to or from Source converts it.
		/// </summary>
		public static readonly DependencyProperty HighlightColorProperty =
			DependencyProperty.Register("HighlightColor", typeof(Color), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(Color.FromArgb(255, 192, 192, 192), HighlightColorPropertyChanged, OnHighlightColorCoerceValue));
		static void HighlightColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnHighlightColorChanged((Color)e.OldValue, (Color)e.NewValue); }
		static object OnHighlightColorCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnHighlightColorCoerceValue((Color)v); }
		/// <summary>
		/// UseCurrentCultureDateTimeFormat defaults to false, unlike most of the Boolean options in
		/// this class.
		/// </summary>
		public static readonly DependencyProperty UseCurrentCultureDateTimeFormatProperty =
			DependencyProperty.Register("UseCurrentCultureDateTimeFormat", typeof(bool), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(false, UseCurrentCultureDateTimeFormatPropertyChanged, OnUseCurrentCultureDateTimeFormatCoerceValue));
		static void UseCurrentCultureDateTimeFormatPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnUseCurrentCultureDateTimeFormatChanged((bool)e.OldValue, (bool)e.NewValue); }
		static object OnUseCurrentCultureDateTimeFormatCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnUseCurrentCultureDateTimeFormatCoerceValue((bool)v); }
		/// <summary>
		/// Defaults to UpdateLockedFields.DocVariableOnly.
		/// </summary>
		public static readonly DependencyProperty UpdateLockedFieldsProperty =
			DependencyProperty.Register("UpdateLockedFields", typeof(UpdateLockedFields), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(UpdateLockedFields.DocVariableOnly, UpdateLockedFieldsPropertyChanged, OnUpdateLockedFieldsCoerceValue));
		static void UpdateLockedFieldsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnUpdateLockedFieldsChanged((UpdateLockedFields)e.OldValue, (UpdateLockedFields)e.NewValue); }
		static object OnUpdateLockedFieldsCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnUpdateLockedFieldsCoerceValue((UpdateLockedFields)v); }
		
		/// <summary>
		/// The three DOCVARIABLE-related options that follow all default to true.
		/// </summary>
		public static readonly DependencyProperty ClearUnhandledDocVariableFieldProperty =
			DependencyProperty.Register("ClearUnhandledDocVariableField", typeof(bool), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(true, ClearUnhandledDocVariableFieldPropertyChanged, OnClearUnhandledDocVariableFieldCoerceValue));
		static void ClearUnhandledDocVariableFieldPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnClearUnhandledDocVariableFieldChanged((bool)e.OldValue, (bool)e.NewValue); }
		static object OnClearUnhandledDocVariableFieldCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnClearUnhandledDocVariableFieldCoerceValue((bool)v); }
		
		public static readonly DependencyProperty UpdateDocVariablesBeforePrintProperty =
			DependencyProperty.Register("UpdateDocVariablesBeforePrint", typeof(bool), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(true, UpdateDocVariablesBeforePrintPropertyChanged, OnUpdateDocVariablesBeforePrintCoerceValue));
		static void UpdateDocVariablesBeforePrintPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnUpdateDocVariablesBeforePrintChanged((bool)e.OldValue, (bool)e.NewValue); }
		static object OnUpdateDocVariablesBeforePrintCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnUpdateDocVariablesBeforePrintCoerceValue((bool)v); }
		
		public static readonly DependencyProperty UpdateDocVariablesBeforeCopyProperty =
			DependencyProperty.Register("UpdateDocVariablesBeforeCopy", typeof(bool), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(true, UpdateDocVariablesBeforeCopyPropertyChanged, OnUpdateDocVariablesBeforeCopyCoerceValue));
		static void UpdateDocVariablesBeforeCopyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnUpdateDocVariablesBeforeCopyChanged((bool)e.OldValue, (bool)e.NewValue); }
		static object OnUpdateDocVariablesBeforeCopyCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnUpdateDocVariablesBeforeCopyCoerceValue((bool)v); }
		/// <summary>
		/// UpdateFieldsOnPaste, UpdateHyperlinksOnLoad and ThrowExceptionOnInvalidFormatSwitch
		/// default to true as well.
		/// </summary>
		public static readonly DependencyProperty UpdateFieldsOnPasteProperty =
			DependencyProperty.Register("UpdateFieldsOnPaste", typeof(bool), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(true, UpdateFieldsOnPastePropertyChanged, OnUpdateFieldsOnPasteCoerceValue));
		static void UpdateFieldsOnPastePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnUpdateFieldsOnPasteChanged((bool)e.OldValue, (bool)e.NewValue); }
		static object OnUpdateFieldsOnPasteCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnUpdateFieldsOnPasteCoerceValue((bool)v); }
		public static readonly DependencyProperty UpdateHyperlinksOnLoadProperty =
			DependencyProperty.Register("UpdateHyperlinksOnLoad", typeof(bool), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(true, UpdateHyperlinksOnLoadPropertyChanged, OnUpdateHyperlinksOnLoadCoerceValue));
		static void UpdateHyperlinksOnLoadPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnUpdateHyperlinksOnLoadChanged((bool)e.OldValue, (bool)e.NewValue); }
		static object OnUpdateHyperlinksOnLoadCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnUpdateHyperlinksOnLoadCoerceValue((bool)v); }
		public static readonly DependencyProperty ThrowExceptionOnInvalidFormatSwitchProperty =
			DependencyProperty.Register("ThrowExceptionOnInvalidFormatSwitch", typeof(bool), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(true, ThrowExceptionOnInvalidFormatSwitchPropertyChanged, OnThrowExceptionOnInvalidFormatSwitchCoerceValue));
		static void ThrowExceptionOnInvalidFormatSwitchPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnThrowExceptionOnInvalidFormatSwitchChanged((bool)e.OldValue, (bool)e.NewValue); }
		static object OnThrowExceptionOnInvalidFormatSwitchCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnThrowExceptionOnInvalidFormatSwitchCoerceValue((bool)v); }
		/// <summary>
		/// UpdateFieldsInTextBoxes is the second Boolean option here that defaults to false.
		/// </summary>
		public static readonly DependencyProperty UpdateFieldsInTextBoxesProperty =
			DependencyProperty.Register("UpdateFieldsInTextBoxes", typeof(bool), typeof(DXRichEditFieldOptions),
				new FrameworkPropertyMetadata(false, UpdateFieldsInTextBoxesPropertyChanged, OnUpdateFieldsInTextBoxesCoerceValue));
		static void UpdateFieldsInTextBoxesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditFieldOptions)d).OnUpdateFieldsInTextBoxesChanged((bool)e.OldValue, (bool)e.NewValue); }
		static object OnUpdateFieldsInTextBoxesCoerceValue(DependencyObject d, object v) { return ((DXRichEditFieldOptions)d).OnUpdateFieldsInTextBoxesCoerceValue((bool)v); }

		/// <summary>
		/// Nothing is initialised here; each property reports its registered default until a value
		/// is set on it.
		/// </summary>
		public DXRichEditFieldOptions() {
		}

		void OnHighlightModeChanged(FieldsHighlightMode oldValue, FieldsHighlightMode newValue) {
		}

		/// <summary>
		/// Every coerce method in this class follows this shape: assign the requested value to
		/// Source inside UpdateSourceProperty, then, if that call returns true, store what Source
		/// reports instead of the request. Example: setting HighlightMode writes it to
		/// Source.HighlightMode, and on true the value read back from Source.HighlightMode is what
		/// GetValue later returns.
		/// </summary>
		object OnHighlightModeCoerceValue(FieldsHighlightMode value) {
			if (UpdateSourceProperty(() => { Source.HighlightMode = value; }))
				return Source.HighlightMode;
			else
				return value;
		}

		[Description("Gets or sets whether the document fields should be highlighted. This is a dependency property.")]
        public FieldsHighlightMode HighlightMode {
			// GetValue returns the coerced value, which can be Source's value rather than the one
			// last passed to the setter.
			get { return (FieldsHighlightMode)GetValue(HighlightModeProperty); }
			set { SetValue(HighlightModeProperty, value); }
		}

		void OnHighlightColorChanged(Color oldValue, Color newValue) {
		}

		/// <summary>
		/// Trace for opaque red (255, 255, 0, 0): it is converted with ToDrawingColor and assigned
		/// to Source.HighlightColor; on true, Source.HighlightColor is converted back with
		/// ToMediaColor and that result is stored, so the dependency property matches Source after
		/// the round trip.
		/// </summary>
		object OnHighlightColorCoerceValue(Color value) {
			if (UpdateSourceProperty(() => { Source.HighlightColor = value.ToDrawingColor(); }))
				return Source.HighlightColor.ToMediaColor();
			else
				return value;
		}

		[Description("Gets or sets the color used to highlight the document fields. This is a dependency property.")]
        public Color HighlightColor {
			// Returns the Media colour stored after coercion, already converted back from Source's
			// colour type when UpdateSourceProperty returned true.
			get { return (Color)GetValue(HighlightColorProperty); }
			set { SetValue(HighlightColorProperty, value); }
		}

		void OnUseCurrentCultureDateTimeFormatChanged(bool oldValue, bool newValue) {
		}
		
		/// <summary>
		/// A true or false request is written to Source.UseCurrentCultureDateTimeFormat first; the
		/// Boolean read back only replaces the request when UpdateSourceProperty returns true.
		/// </summary>
		object OnUseCurrentCultureDateTimeFormatCoerceValue(bool value) {
			if (UpdateSourceProperty(() => { Source.UseCurrentCultureDateTimeFormat = value; }))
				return Source.UseCurrentCultureDateTimeFormat;
			else
				return value;
		}

		[Description("Gets or sets whether the current culture's short date and time display settings should be used to format DateTime value for display. This is a dependency property.")]
        public bool UseCurrentCultureDateTimeFormat {
			get { return (bool)GetValue(UseCurrentCultureDateTimeFormatProperty); }
			set { SetValue(UseCurrentCultureDateTimeFormatProperty, value); }
		}

		void OnUpdateLockedFieldsChanged(UpdateLockedFields oldValue, UpdateLockedFields newValue) {
		}
		
		/// <summary>
		/// When the value read back from Source equals the property's current value, WPF treats the
		/// set as no change and does not call UpdateLockedFieldsPropertyChanged.
		/// </summary>
		object OnUpdateLockedFieldsCoerceValue(UpdateLockedFields value) {
			if (UpdateSourceProperty(() => { Source.UpdateLockedFields = value; }))
				return Source.UpdateLockedFields;
			else
				return value;
		}

		[Description("Gets or sets whether the locked fields can be updated. This is a dependency property.")]
        public UpdateLockedFields UpdateLockedFields {
			get { return (UpdateLockedFields)GetValue(UpdateLockedFieldsProperty); }
			set { SetValue(UpdateLockedFieldsProperty, value); }
		}

		void OnClearUnhandledDocVariableFieldChanged(bool oldValue, bool newValue) {
		}
		
		object OnClearUnhandledDocVariableFieldCoerceValue(bool value) {
			if (UpdateSourceProperty(() => { Source.ClearUnhandledDocVariableField = value; }))
				return Source.ClearUnhandledDocVariableField;
			else
				return value;
		}

		[Description("Gets or sets whether the DOCVARIABLE field value is cleared when it cannot be calculated. This is a dependency property.")]
        public bool ClearUnhandledDocVariableField {
			get { return (bool)GetValue(ClearUnhandledDocVariableFieldProperty); }
			set { SetValue(ClearUnhandledDocVariableFieldProperty, value); }
		}

		void OnUpdateDocVariablesBeforePrintChanged(bool oldValue, bool newValue) {
		}
		
		/// <summary>
		/// The request is returned unchanged only when UpdateSourceProperty returns false; in that
		/// case the stored value is not taken from Source.UpdateDocVariablesBeforePrint.
		/// </summary>
		object OnUpdateDocVariablesBeforePrintCoerceValue(bool value) {
			if (UpdateSourceProperty(() => { Source.UpdateDocVariablesBeforePrint = value; }))
				return Source.UpdateDocVariablesBeforePrint;
			else
				return value;
		}

		[Description("Gets or sets whether to refresh the DOCVARIABLE field values when the document is to be printed. This is a dependency property.")]
        public bool UpdateDocVariablesBeforePrint {
			get { return (bool)GetValue(UpdateDocVariablesBeforePrintProperty); }
			set { SetValue(UpdateDocVariablesBeforePrintProperty, value); }
		}

		void OnUpdateDocVariablesBeforeCopyChanged(bool oldValue, bool newValue) {
		}
		
		object OnUpdateDocVariablesBeforeCopyCoerceValue(bool value) {
			if (UpdateSourceProperty(() => { Source.UpdateDocVariablesBeforeCopy = value; }))
				return Source.UpdateDocVariablesBeforeCopy;
			else
				return value;
		}

		[Description("Gets or sets whether to refresh the DOCVARIABLE field values when they are to be copied to the Clipboard. This is a dependency property.")]
        public bool UpdateDocVariablesBeforeCopy {
			// SetValue goes through the coerce callback, so assigning this property also attempts
			// the write into Source.UpdateDocVariablesBeforeCopy.
			get { return (bool)GetValue(UpdateDocVariablesBeforeCopyProperty); }
			set { SetValue(UpdateDocVariablesBeforeCopyProperty, value); }
		}
		
		void OnUpdateFieldsOnPasteChanged(bool oldValue, bool newValue) {
		}
		
		object OnUpdateFieldsOnPasteCoerceValue(bool value) {
			if (UpdateSourceProperty(() => { Source.UpdateFieldsOnPaste = value; }))
				return Source.UpdateFieldsOnPaste;
			else
				return value;
		}

		[Description("Gets or sets whether the document fields contained in a pasted range should be updated. This is a dependency property.")]
        public bool UpdateFieldsOnPaste {
			// Reads the stored, coerced Boolean; with no value set it returns the registered
			// default of true.
			get { return (bool)GetValue(UpdateFieldsOnPasteProperty); }
			set { SetValue(UpdateFieldsOnPasteProperty, value); }
		}

		void OnUpdateHyperlinksOnLoadChanged(bool oldValue, bool newValue) {
		}
		
		object OnUpdateHyperlinksOnLoadCoerceValue(bool value) {
			if (UpdateSourceProperty(() => { Source.UpdateHyperlinksOnLoad = value; }))
				return Source.UpdateHyperlinksOnLoad;
			else
				return value;
		}

		[Description("Gets or sets whether to update hyperlinks without the result text. This is a dependency property.")]
        public bool UpdateHyperlinksOnLoad {
			get { return (bool)GetValue(UpdateHyperlinksOnLoadProperty); }
			set { SetValue(UpdateHyperlinksOnLoadProperty, value); }
		}

		void OnThrowExceptionOnInvalidFormatSwitchChanged(bool oldValue, bool newValue) {
		}
		
		object OnThrowExceptionOnInvalidFormatSwitchCoerceValue(bool value) {
			// The Boolean written here reaches Source.ThrowExceptionOnInvalidFormatSwitch during
			// coercion, before the change callback runs.
			if (UpdateSourceProperty(() => { Source.ThrowExceptionOnInvalidFormatSwitch = value; }))
				return Source.ThrowExceptionOnInvalidFormatSwitch;
			else
				return value;
		}

		[Description("Gets or sets whether to throw an exception if a field formatting switch is not recognized. This is a dependency property.")]
        public bool ThrowExceptionOnInvalidFormatSwitch {
			get { return (bool)GetValue(ThrowExceptionOnInvalidFormatSwitchProperty); }
			set { SetValue(ThrowExceptionOnInvalidFormatSwitchProperty, value); }
		}
		
		void OnUpdateFieldsInTextBoxesChanged(bool oldValue, bool newValue) {
		}
		
		object OnUpdateFieldsInTextBoxesCoerceValue(bool value) {
			if (UpdateSourceProperty(() => { Source.UpdateFieldsInTextBoxes = value; }))
				return Source.UpdateFieldsInTextBoxes;
			else
				return value;
		}

		[Description("Gets or sets whether the Update method updates fields contained in text boxes. This is a dependency property.")]
        public bool UpdateFieldsInTextBoxes {
			get { return (bool)GetValue(UpdateFieldsInTextBoxesProperty); }
			set { SetValue(UpdateFieldsInTextBoxesProperty, value); }
		}

		/// <summary>
		/// Pushes every local value into Source; the assignments sit between BeginUpdate and
		/// EndUpdate, and a new property needs its line added here as well as in
		/// UpdateOwnProperties and in a coerce method of its own.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.HighlightMode = HighlightMode;
			// ToDrawingColor converts to the colour type Source uses; the matching ToMediaColor
			// call is in UpdateOwnProperties.
			Source.HighlightColor = HighlightColor.ToDrawingColor();
			Source.UseCurrentCultureDateTimeFormat = UseCurrentCultureDateTimeFormat;
			Source.UpdateLockedFields = UpdateLockedFields;
			Source.ClearUnhandledDocVariableField = ClearUnhandledDocVariableField;
			Source.UpdateDocVariablesBeforePrint = UpdateDocVariablesBeforePrint;
			Source.UpdateDocVariablesBeforeCopy = UpdateDocVariablesBeforeCopy;
			Source.UpdateFieldsOnPaste = UpdateFieldsOnPaste;
			Source.UpdateHyperlinksOnLoad = UpdateHyperlinksOnLoad;
			Source.ThrowExceptionOnInvalidFormatSwitch = ThrowExceptionOnInvalidFormatSwitch;
			Source.UpdateFieldsInTextBoxes = UpdateFieldsInTextBoxes;
			Source.EndUpdate();
		}

		/// <summary>
		/// Reverse of UpdateSourceProperties: reads each option from Source and hands it to
		/// SetPropertyValue with its dependency property, in the same order.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(HighlightModeProperty, Source.HighlightMode);
			SetPropertyValue(HighlightColorProperty, Source.HighlightColor.ToMediaColor());
			SetPropertyValue(UseCurrentCultureDateTimeFormatProperty, Source.UseCurrentCultureDateTimeFormat);
			SetPropertyValue(UpdateLockedFieldsProperty, Source.UpdateLockedFields);
			SetPropertyValue(ClearUnhandledDocVariableFieldProperty, Source.ClearUnhandledDocVariableField);
			SetPropertyValue(UpdateDocVariablesBeforePrintProperty, Source.UpdateDocVariablesBeforePrint);
			SetPropertyValue(UpdateDocVariablesBeforeCopyProperty, Source.UpdateDocVariablesBeforeCopy);
			SetPropertyValue(UpdateFieldsOnPasteProperty, Source.UpdateFieldsOnPaste);
			SetPropertyValue(UpdateHyperlinksOnLoadProperty, Source.UpdateHyperlinksOnLoad);
			SetPropertyValue(ThrowExceptionOnInvalidFormatSwitchProperty, Source.ThrowExceptionOnInvalidFormatSwitch);
			SetPropertyValue(UpdateFieldsInTextBoxesProperty, Source.UpdateFieldsInTextBoxes);
		}
		
		/// <summary>
		/// Has the EventHandler signature and passes on to RaiseSpecialPropertyChanged, ignoring
		/// sender and e.
		/// </summary>
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}

		/// <summary>
		/// Freezable cloning calls this to get a fresh instance; it must create
		/// DXRichEditFieldOptions so copies keep this type's dependency properties.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditFieldOptions();
		}
	}
}
