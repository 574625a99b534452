// Stand-in for the suite's bars: a bar manager that docks its bars above its content, bars that
// show their items as plain WPF controls, and the items, links and hooks that the library uses.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Bars {
	public enum RibbonItemStyles { Default, Large, SmallWithText, SmallWithoutText }
	public enum BarItemDisplayMode { Default, Content, ContentAndGlyph }
	public interface IBarItemLinkControl {
	}
	public interface IEditValueBarItem {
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
	}
	public class BarListItemLink : BarItemLink {
	}
	public class BarItem : FrameworkContentElement {
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(BarItem));
		public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(BarItem));
		public object Content {
			get { return GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}
		public ImageSource Glyph {
			get { return (ImageSource)GetValue(GlyphProperty); }
			set { SetValue(GlyphProperty, value); }
		}
		/// <summary>
		/// RibbonStyle is only stored and nothing in this stub reads it, while the suite uses it to
		/// choose between large and small looks in a ribbon.
		/// </summary>
		public RibbonItemStyles RibbonStyle { get; set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;
		/// <summary>
		/// Clicks the item as its control does.
		/// </summary>
		public void PerformClick() {
			OnItemClick(null, null);
		}
		protected virtual void OnItemClick(BarItemLink link, IBarItemLinkControl linkControl) {
			EventHandler<ItemClickEventArgs> handler = ItemClick;
			if (handler != null)
				handler(this, new ItemClickEventArgs(this, link));
		}
		/// <summary>
		/// The control that shows the item in a bar: a button with its content.
		/// </summary>
		public virtual FrameworkElement CreateControl() {
			// Only Content is shown, and Glyph never appears in this stub, unlike the suite, whose
			// bar items can show their glyph.
			Button button = new Button() { Margin = new Thickness(1) };
			button.SetBinding(ContentControl.ContentProperty, new Binding("Content") { Source = this });
			button.Click += (s, e) => PerformClick();
			return button;
		}
		/// <summary>
		/// A toggle button with the item's content, bound to its IsChecked.
		/// </summary>
		protected FrameworkElement CreateToggleButton() {
			ToggleButton button = new ToggleButton() { Margin = new Thickness(1) };
			button.SetBinding(ContentControl.ContentProperty, new Binding("Content") { Source = this });
			button.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = this, Mode = BindingMode.TwoWay });
			button.Click += (s, e) => PerformClick();
			return button;
		}
	}
	public class BarButtonItem : BarItem {
	}
	public class BarCheckItem : BarItem {
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(BarCheckItem),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		public bool? IsChecked {
			get { return (bool?)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
		public override FrameworkElement CreateControl() {
			return CreateToggleButton();
		}
	}
	/// <summary>
	/// A drop-down of items.
	/// </summary>
	[ContentProperty("Items")]
	public class BarSubItem : BarItem {
		readonly ObservableCollection<BarItem> items = new ObservableCollection<BarItem>();
		public BarSubItem() {
			items.CollectionChanged += (s, e) => {
				if (e.NewItems != null)
					foreach (BarItem item in e.NewItems)
						AddLogicalChild(item);
			};
		}
		public ObservableCollection<BarItem> Items { get { return items; } }
		public override FrameworkElement CreateControl() {
			MenuItem root = new MenuItem();
			root.SetBinding(HeaderedItemsControl.HeaderProperty, new Binding("Content") { Source = this });
			foreach (BarItem item in items) {
				MenuItem menuItem = new MenuItem();
				menuItem.SetBinding(HeaderedItemsControl.HeaderProperty, new Binding("Content") { Source = item });
				BarCheckItem checkItem = item as BarCheckItem;
				if (checkItem != null) {
					menuItem.IsCheckable = true;
					menuItem.SetBinding(MenuItem.IsCheckedProperty, new Binding("IsChecked") { Source = checkItem, Mode = BindingMode.TwoWay, TargetNullValue = false });
				}
				BarItem clicked = item;
				menuItem.Click += (s, e) => clicked.PerformClick();
				root.Items.Add(menuItem);
			}
			Menu menu = new Menu();
			menu.Items.Add(root);
			return menu;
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
		/// <summary>
		/// ActAsDropDown and PopupControl are only stored here: the inherited plain button is drawn
		/// and no popup opens. In the suite, a split button opens its popup, and it does so from
		/// the whole button when ActAsDropDown is true.
		/// </summary>
		public bool ActAsDropDown { get; set; }
		public PopupControlContainer PopupControl { get; set; }
	}
	/// <summary>
	/// A checked state that is coerced again when the UI is asked to read its state anew and when
	/// an inherited property of the item changes; shown as a toggle button.
	/// </summary>
	public class BarSplitCheckItem : BarSplitButtonItem {
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(BarSplitCheckItem),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, (d, value) => ((BarSplitCheckItem)d).OnIsCheckedCoerce((bool?)value)));
		// RequerySuggested holds its handlers weakly, so the item keeps its own.
		readonly EventHandler requerySuggestedHandler;
		public BarSplitCheckItem() {
			requerySuggestedHandler = (s, e) => CoerceValue(IsCheckedProperty);
			CommandManager.RequerySuggested += requerySuggestedHandler;
		}
		public bool? IsChecked {
			get { return (bool?)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
		protected virtual bool? OnIsCheckedCoerce(bool? value) {
			return value;
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			FrameworkPropertyMetadata metadata = e.Property.GetMetadata(this) as FrameworkPropertyMetadata;
			if (metadata != null && metadata.Inherits)
				CoerceValue(IsCheckedProperty);
		}
		public override FrameworkElement CreateControl() {
			return CreateToggleButton();
		}
	}
	/// <summary>
	/// An item with an editor made by its edit settings, its edit value bound two-way.
	/// </summary>
	public class BarEditItem : BarItem, IEditValueBarItem {
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BarEditItem),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BarEditItem)d).RaiseEditValueChanged(e)));
		public static readonly DependencyProperty EditSettingsProperty = DependencyProperty.Register("EditSettings", typeof(BaseEditSettings), typeof(BarEditItem));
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
		public BaseEditSettings EditSettings {
			get { return (BaseEditSettings)GetValue(EditSettingsProperty); }
			set { SetValue(EditSettingsProperty, value); }
		}
		/// <summary>
		/// EditWidth and BarItemDisplayMode are ignored by CreateControl in this stub, whereas the
		/// suite sizes the editor by EditWidth.
		/// </summary>
		public double EditWidth { get; set; }
		public BarItemDisplayMode BarItemDisplayMode { get; set; }
		public override FrameworkElement CreateControl() {
			FrameworkElement editor = EditSettings != null ? EditSettings.CreateEditor() : new TextBox() { MinWidth = 60 };
			editor.Margin = new Thickness(1);
			editor.SetBinding(editor is TextBox ? TextBox.TextProperty : DevExpress.Xpf.Editors.ComboBoxEdit.EditValueProperty, new Binding("EditValue") { Source = this, Mode = BindingMode.TwoWay });
			return editor;
		}
	}
	/// <summary>
	/// A bar: its items, shown side by side.
	/// </summary>
	[ContentProperty("Items")]
	public class Bar : ToolBar {
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return false;
		}
		protected override DependencyObject GetContainerForItemOverride() {
			return new ContentPresenter();
		}
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			BarItem barItem = item as BarItem;
			((ContentPresenter)element).Content = barItem != null ? barItem.CreateControl() : item;
		}
	}
	/// <summary>
	/// Docks its bars above its content.
	/// </summary>
	public class BarManager : DockPanel {
		readonly ObservableCollection<Bar> bars = new ObservableCollection<Bar>();
		public BarManager() {
			bars.CollectionChanged += OnBarsChanged;
		}
		public ObservableCollection<Bar> Bars { get { return bars; } }
		void OnBarsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if (e.NewItems == null)
				return;
			int index = e.NewStartingIndex;
			foreach (Bar bar in e.NewItems) {
				// Every bar docks at the top, and a bar removed from Bars stays in Children. In
				// the suite, bars can dock on other sides and leave the layout when removed.
				SetDock(bar, Dock.Top);
				Children.Insert(index++, bar);
			}
		}
	}
	/// <summary>
	/// Gallery is empty here, while the suite's gallery holds groups of items.
	/// </summary>
	public class Gallery : DependencyObject {
	}
}
