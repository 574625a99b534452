/*
 * Exposes one integer search setting of a wrapped DocumentSearchOptions object, reached through
 * Source, as a WPF dependency property. Setting the property runs the coerce callback, which
 * writes the value into Source and may read it back. UpdateSourceProperties pushes the property
 * into Source in one batch, and UpdateOwnProperties copies Source's value back.
 */
namespace DevExpress.Xpf.RichEdit
{
    using System.ComponentModel;
    using System.Windows;
    using DevExpress.XtraRichEdit;

    public class DXRichEditDocumentSearchOptions : DXRichEditOptionsBase<DocumentSearchOptions>
    {

		/// <summary>
		/// Registered with a default of 128 and a coerce callback, so a new value passes through
		/// the Source write before it is stored.
		/// </summary>
		public static readonly DependencyProperty RegExResultMaxGuaranteedLengthProperty =
			DependencyProperty.Register("RegExResultMaxGuaranteedLength", typeof(int), typeof(DXRichEditDocumentSearchOptions),
				new FrameworkPropertyMetadata(128, RegExResultMaxGuaranteedLengthPropertyChanged, OnRegExResultMaxGuaranteedLengthCoerceValue));
		static void RegExResultMaxGuaranteedLengthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DXRichEditDocumentSearchOptions)d).OnRegExResultMaxGuaranteedLengthChanged((int)e.OldValue, (int)e.NewValue); }
		static object OnRegExResultMaxGuaranteedLengthCoerceValue(DependencyObject d, object v) { return ((DXRichEditDocumentSearchOptions)d).OnRegExResultMaxGuaranteedLengthCoerceValue((int)v); }

		public DXRichEditDocumentSearchOptions() {
		}

		void OnRegExResultMaxGuaranteedLengthChanged(int oldValue, int newValue) {
		}
		/// <summary>
		/// If UpdateSourceProperty returns true, the stored value is whatever Source holds after
		/// the write; otherwise the requested number, for example 256, is kept as given.
		/// </summary>
		object OnRegExResultMaxGuaranteedLengthCoerceValue(int value) {
			if (UpdateSourceProperty(() => { Source.RegExResultMaxGuaranteedLength = value; }))
				return Source.RegExResultMaxGuaranteedLength;
			else
				return value;
		}

		[Description("Gets or sets the maximum length of a string that can be obtained in a regular expression search. This is a dependency property.")]
        public int RegExResultMaxGuaranteedLength {
			get { return (int)GetValue(RegExResultMaxGuaranteedLengthProperty); }
			set { SetValue(RegExResultMaxGuaranteedLengthProperty, value); }
		}

		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.RegExResultMaxGuaranteedLength = RegExResultMaxGuaranteedLength;
			Source.EndUpdate();
		}

		protected override void UpdateOwnProperties() {
			SetPropertyValue(RegExResultMaxGuaranteedLengthProperty, Source.RegExResultMaxGuaranteedLength);
		}

		protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditDocumentSearchOptions();
		}
	}
}
