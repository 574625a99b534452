// Stand-in for the suite's editor settings: what a bar edit item's editor shows. Each settings
// object makes its editor, whose EditValue the bar item binds two-way.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Editors.Settings {
	/// <summary>
	/// A freezable, so that its bindings find the data context of the item that holds it.
	/// </summary>
	public abstract class BaseEditSettings : Freezable {
		protected override Freezable CreateInstanceCore() {
			return (Freezable)Activator.CreateInstance(GetType());
		}
		public abstract FrameworkElement CreateEditor();
	}
	public class ComboBoxEditSettings : BaseEditSettings {
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ComboBoxEditSettings));
		readonly List<object> items = new List<object>();
		public List<object> Items { get { return items; } }
		public IEnumerable ItemsSource {
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		public bool IsTextEditable { get; set; } = true;
		/// <summary>
		/// The editor lists the settings' own items, or else follows their items source.
		/// </summary>
		public override FrameworkElement CreateEditor() {
			ComboBoxEdit editor = new ComboBoxEdit() { IsEditable = IsTextEditable, MinWidth = 60 };
			if (items.Count > 0)
				editor.ItemsSource = items;
			else
				editor.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding("ItemsSource") { Source = this });
			return editor;
		}
	}
	/// <summary>
	/// A picker of the named colours.
	/// </summary>
	public class ColorEditSettings : ComboBoxEditSettings {
		public static IEnumerable<Color> NamedColors {
			get { return typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static).Select(p => (Color)p.GetValue(null)).Distinct(); }
		}
		public ColorEditSettings() {
			IsTextEditable = false;
			Items.AddRange(NamedColors.Cast<object>());
		}
	}
}
