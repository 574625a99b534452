// Stand-in for the suite's gallery drop-down: a control that shows one gallery.
using System.Windows.Controls;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Ribbon {
	public class GalleryDropDownControl : Control {
		public Gallery Gallery { get; set; }
	}
}
