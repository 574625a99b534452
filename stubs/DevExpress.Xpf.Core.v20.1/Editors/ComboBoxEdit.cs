// Stand-in for the suite's combo box editor.
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors {
	public class ComboBoxEdit : ComboBox {
	}
}
