/*
 * Hosts a rich-edit style gallery in the drop-down of a ribbon split-button edit item and keeps
 * that gallery tied to a rich edit control. Setting the RichEditControl dependency property
 * triggers a callback that locates the gallery through the popup chain and passes the new control
 * to it. Clicking the item's own button part does nothing.
 */
using System.Windows;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Utils;
using DevExpress.Office.Internal;

namespace DevExpress.Xpf.RichEdit.UI {
	public class GalleryBarSplitButtonEditItem : DevExpress.Xpf.Office.UI.BarSplitButtonEditItem, IEditValueBarItem {
		public static readonly DependencyProperty RichEditControlProperty = DependencyPropertyManager.Register("RichEditControl", typeof(RichEditControl), typeof(GalleryBarSplitButtonEditItem), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnRichEditControlChanged)));
		/// <summary>
		/// Objects that are not this item type are ignored. The gallery receives the control only
		/// at the moment the property changes, so a gallery that is not yet in the popup at that
		/// time is skipped.
		/// </summary>
		protected static void OnRichEditControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			GalleryBarSplitButtonEditItem instance = d as GalleryBarSplitButtonEditItem;
			if (instance == null) {
				return;
			}
			SetRichEditControlToGallery(e, instance);
		}

		private static void SetRichEditControlToGallery(DependencyPropertyChangedEventArgs e, GalleryBarSplitButtonEditItem instance) {
			RichEditStyleGallery gallery = instance.GetGallery();
			if (gallery != null)
				gallery.RichEditControl = (RichEditControl)e.NewValue;
		}

		#region RichEditControl
		public RichEditControl RichEditControl {
			get { return (RichEditControl)GetValue(RichEditControlProperty); }
			set { SetValue(RichEditControlProperty, value); }
		}
		#endregion

		/// <summary>
		/// Walks PopupControl, then Popup, then PopupContent. Returns null if any link is missing,
		/// if the content is not a GalleryDropDownControl, or if its gallery is not a
		/// RichEditStyleGallery.
		/// </summary>
		public RichEditStyleGallery GetGallery() {
			if (PopupControl == null || PopupControl.Popup == null || PopupControl.Popup.PopupContent == null)
				return null;
			GalleryDropDownControl galleryDropDownControl = PopupControl.Popup.PopupContent as GalleryDropDownControl;
			if (galleryDropDownControl == null)
				return null;
			return galleryDropDownControl.Gallery as RichEditStyleGallery;
		}
		protected override void OnEditValueChanged(object oldValue, object newValue) {
			base.OnEditValueChanged(oldValue, newValue);
		}
		/// <summary>
		/// The override has an empty body and does not call base, so base click handling never runs
		/// for this item.
		/// </summary>
		protected override void OnItemClick(BarItemLink link, IBarItemLinkControl linkControl) {
		}
	}
}
