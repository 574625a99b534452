using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using DevExpress.Mvvm.UI.Interactivity;

namespace DevExpress.Xpf.RichEdit {
	class HorizontalScrollingBehavior : Behavior<RichEditControl> {
		HwndSource source;

		protected override void OnAttached() {
			base.OnAttached();
			// The hook is added only if the control is already inside an HwndSource when attached.
			// Otherwise horizontal wheel messages never reach Filter.
			source = PresentationSource.FromVisual(this.AssociatedObject) as HwndSource;
			if(source != null) {
				source.AddHook(Filter);
			}
		}

		protected override void OnDetaching() {
			if(source != null) {
				source.RemoveHook(Filter);
			}
			source = null;
			base.OnDetaching();
		}

		IntPtr Filter(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
			const int WM_MOUSEHWHEEL = 0x20E;
			if(msg == WM_MOUSEHWHEEL) {
				int val = (int)wParam.ToInt64();
				// The high word of wParam holds the signed tilt delta, the low word the keys and
				// buttons held. The arithmetic shift keeps the delta's sign: -120 gives -120.
				int delta = val >> 16;
				if(this.AssociatedObject != null) {
					handled = AssociatedObject.OnMouseWheelCore(new DevExpress.Office.OfficeMouseEventArgs(AssociatedObject.ObtainPressedMouseButtons(), 0, 0, 0, delta, true));
				}
			}
			return IntPtr.Zero;
		}
	}
}
