// Stand-in for the office UI's bar editors: a font picker, a colour split button, and pickers of
// border line styles and weights.
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Xpf.Office.UI {
	public class FontComboBoxEditSettings : ComboBoxEditSettings {
		public FontComboBoxEditSettings() {
			Items.AddRange(Fonts.SystemFontFamilies.Select(f => f.Source).OrderBy(n => n));
		}
	}
	/// <summary>
	/// Picks a colour; its edit value is the colour.
	/// </summary>
	public class BarSplitButtonColorEditItem : BarSplitButtonEditItem {
		public override FrameworkElement CreateControl() {
			ComboBoxEdit editor = new ComboBoxEdit() { IsEditable = false, ItemsSource = ColorEditSettings.NamedColors.ToList(), MinWidth = 60, Margin = new Thickness(1) };
			editor.SetBinding(ComboBoxEdit.EditValueProperty, new Binding("EditValue") { Source = this, Mode = BindingMode.TwoWay });
			return editor;
		}
	}
	/// <summary>
	/// The border lines to pick from, one of each style, at the default width.
	/// </summary>
	public class BorderLineStyleEditSettings : ComboBoxEditSettings {
		public BorderLineStyleEditSettings() {
			IsTextEditable = false;
			foreach (BorderLineStyle style in new[] { BorderLineStyle.Single, BorderLineStyle.Double, BorderLineStyle.Dotted, BorderLineStyle.Dashed, BorderLineStyle.Thick })
				Items.Add(new BorderInfoCore() { Style = style, Width = 15, Color = System.Drawing.Color.Black });
		}
	}
	/// <summary>
	/// The border widths to pick from, in model units.
	/// </summary>
	public class BorderLineWeightEditSettings : ComboBoxEditSettings {
		public BorderLineWeightEditSettings() {
			IsTextEditable = false;
			Items.AddRange(new object[] { 5, 10, 15, 20, 30, 45, 60 });
		}
	}
}
