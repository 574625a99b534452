// Stand-in for the suite's editors: a combo box, a spin editor and a password editor, each with
// an EditValue that binds two-way and raises EditValueChanged.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors {
	public class EditValueChangedEventArgs : RoutedEventArgs {
		public EditValueChangedEventArgs(object oldValue, object newValue) {
			OldValue = oldValue;
			NewValue = newValue;
		}
		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}
	public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
	static class EditValuePropertyFactory {
		public static DependencyProperty Register(Type ownerType) {
			return DependencyProperty.Register("EditValue", typeof(object), ownerType, new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				(d, e) => ((IEditValueOwner)d).RaiseEditValueChanged(new EditValueChangedEventArgs(e.OldValue, e.NewValue))));
		}
	}
	interface IEditValueOwner {
		void RaiseEditValueChanged(EditValueChangedEventArgs e);
	}
	/// <summary>
	/// The edit value is the picked item, or the typed text when the box is editable.
	/// </summary>
	public class ComboBoxEdit : ComboBox, IEditValueOwner {
		public static readonly DependencyProperty EditValueProperty = EditValuePropertyFactory.Register(typeof(ComboBoxEdit));
		public ComboBoxEdit() {
			IsEditable = true;
		}
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		/// <summary>
		/// EditValueChanged is a plain CLR event here, so it does not route through the element
		/// tree as the suite's routed EditValueChanged event does.
		/// </summary>
		public event EditValueChangedEventHandler EditValueChanged;
		void IEditValueOwner.RaiseEditValueChanged(EditValueChangedEventArgs e) {
			if (e.NewValue != null && !Equals(Text, e.NewValue.ToString()))
				Text = e.NewValue.ToString();
			EditValueChangedEventHandler handler = EditValueChanged;
			if (handler != null)
				handler(this, e);
		}
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			base.OnSelectionChanged(e);
			if (SelectedItem != null)
				EditValue = SelectedItem;
		}
		protected override void OnLostFocus(RoutedEventArgs e) {
			base.OnLostFocus(e);
			if (IsEditable && !Equals(Text, EditValue == null ? null : EditValue.ToString()))
				EditValue = Text;
		}
	}
	/// <summary>
	/// A number box: the typed text, kept within MinValue and MaxValue where they are set, becomes
	/// the edit value, in the type of the value that the box holds (a decimal while it holds none).
	/// </summary>
	public class SpinEdit : TextBox, IEditValueOwner {
		/// <summary>
		/// This stub is a bare text box without spin buttons, so the value changes only by typing,
		/// unlike the suite's SpinEdit, whose buttons step it.
		/// </summary>
		public static readonly DependencyProperty EditValueProperty = EditValuePropertyFactory.Register(typeof(SpinEdit));
		public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(decimal?), typeof(SpinEdit));
		public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(decimal?), typeof(SpinEdit));
		public decimal? MinValue {
			get { return (decimal?)GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}
		public decimal? MaxValue {
			get { return (decimal?)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public event EditValueChangedEventHandler EditValueChanged;
		void IEditValueOwner.RaiseEditValueChanged(EditValueChangedEventArgs e) {
			string text = Convert.ToString(e.NewValue, CultureInfo.CurrentCulture);
			if (Text != text)
				Text = text;
			EditValueChangedEventHandler handler = EditValueChanged;
			if (handler != null)
				handler(this, e);
		}
		protected override void OnTextChanged(TextChangedEventArgs e) {
			base.OnTextChanged(e);
			decimal value;
			if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) || Equals(Convert.ToString(EditValue, CultureInfo.CurrentCulture), Text))
				return;
			if (MinValue.HasValue)
				value = Math.Max(MinValue.Value, value);
			if (MaxValue.HasValue)
				value = Math.Min(MaxValue.Value, value);
			try {
				EditValue = EditValue == null ? value : Convert.ChangeType(value, EditValue.GetType(), CultureInfo.CurrentCulture);
			}
			catch (OverflowException) {
			}
		}
	}
	/// <summary>
	/// A password box whose password is its edit value.
	/// </summary>
	public class PasswordBoxEdit : ContentControl, IEditValueOwner {
		public static readonly DependencyProperty EditValueProperty = EditValuePropertyFactory.Register(typeof(PasswordBoxEdit));
		readonly PasswordBox passwordBox = new PasswordBox();
		public PasswordBoxEdit() {
			Content = passwordBox;
			passwordBox.PasswordChanged += (s, e) => EditValue = passwordBox.Password;
		}
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public event EditValueChangedEventHandler EditValueChanged;
		void IEditValueOwner.RaiseEditValueChanged(EditValueChangedEventArgs e) {
			string password = e.NewValue as string ?? string.Empty;
			if (passwordBox.Password != password)
				passwordBox.Password = password;
			EditValueChangedEventHandler handler = EditValueChanged;
			if (handler != null)
				handler(this, e);
		}
	}
}
