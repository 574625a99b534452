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
				// The high word of wParam holds the signed tilt delta. With 120 in the high word
				// and a zero low word, the shift gives 120, and -120 gives -120.
				int delta = Math.Sign(val) * (Math.Abs(val) >> 16);
				if(this.AssociatedObject != null) {
					handled = AssociatedObject.OnMouseWheelCore(new DevExpress.Office.OfficeMouseEventArgs(AssociatedObject.ObtainPressedMouseButtons(), 0, 0, 0, delta, true));
				}
			}
			return IntPtr.Zero;
		}
	}
}
