// Stand-in for the suite's bar items and links: the properties and hooks that the library's items use.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Bars {
	public enum RibbonItemStyles { Default, Large, SmallWithText, SmallWithoutText }
	public enum BarItemDisplayMode { Default, Content, ContentAndGlyph }
	public interface IBarItemLinkControl {
		BarItemLink Link { get; }
	}
	public interface IEditValueBarItem {
		object EditValue { get; set; }
	}
	public class ItemClickEventArgs : EventArgs {
		public ItemClickEventArgs(BarItem item, BarItemLink link) {
			Item = item;
			Link = link;
		}
		public BarItem Item { get; private set; }
		public BarItemLink Link { get; private set; }
	}
	public class BarItemLink : FrameworkContentElement {
		public BarItem Item { get; set; }
	}
	public class BarListItemLink : BarItemLink {
	}
	public class BarItem : FrameworkContentElement {
		public object Content { get; set; }
		public RibbonItemStyles RibbonStyle { get; set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;
		protected virtual void OnItemClick(BarItemLink link, IBarItemLinkControl linkControl) {
			EventHandler<ItemClickEventArgs> handler = ItemClick;
			if (handler != null)
				handler(this, new ItemClickEventArgs(this, link));
		}
	}
	public class BarPopupContainer : Popup {
		public object PopupContent {
			get { return Child; }
			set { Child = value as UIElement; }
		}
	}
	public class PopupControlContainer {
		public BarPopupContainer Popup { get; set; }
	}
	public class BarSplitButtonItem : BarItem {
		public bool ActAsDropDown { get; set; }
		public PopupControlContainer PopupControl { get; set; }
	}
	public class BarSplitCheckItem : BarSplitButtonItem {
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(BarSplitCheckItem),
			new FrameworkPropertyMetadata(false, null, (d, value) => ((BarSplitCheckItem)d).OnIsCheckedCoerce((bool?)value)));
		public bool? IsChecked {
			get { return (bool?)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
		protected virtual bool? OnIsCheckedCoerce(bool? value) {
			return value;
		}
	}
	public class BarEditItem : BarItem, IEditValueBarItem {
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BarEditItem),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BarEditItem)d).RaiseEditValueChanged(e)));
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public event RoutedEventHandler EditValueChanged;
		void RaiseEditValueChanged(DependencyPropertyChangedEventArgs e) {
			RoutedEventHandler handler = EditValueChanged;
			if (handler != null)
				handler(this, new RoutedEventArgs());
		}
		public BaseEditSettings EditSettings { get; set; }
		public double EditWidth { get; set; }
		public BarItemDisplayMode BarItemDisplayMode { get; set; }
	}
	public class Gallery : DependencyObject {
	}
}
