// Stand-in for the suite's editor settings: what a bar edit item's editor shows.
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Xpf.Editors.Settings {
	public class BaseEditSettings : DependencyObject {
	}
	public class ComboBoxEditSettings : BaseEditSettings {
		readonly List<object> items = new List<object>();
		public List<object> Items { get { return items; } }
		public bool IsTextEditable { get; set; } = true;
	}
}
