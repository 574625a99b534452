// Stand-in for the office UI's split button with an edit value.
using System.Windows;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Office.UI {
	public class BarSplitButtonEditItem : BarSplitButtonItem {
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BarSplitButtonEditItem),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BarSplitButtonEditItem)d).OnEditValueChanged(e.OldValue, e.NewValue)));
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		protected virtual void OnEditValueChanged(object oldValue, object newValue) {
		}
	}
}
