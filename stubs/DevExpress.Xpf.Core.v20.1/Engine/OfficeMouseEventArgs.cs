// Stand-in for the office layer's mouse event arguments.
using System;
using System.Windows.Forms;

namespace DevExpress.Office {
	public class OfficeMouseEventArgs : EventArgs {
		public OfficeMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta, bool isHorizontal) {
			Buttons = buttons;
			Clicks = clicks;
			X = x;
			Y = y;
			Delta = delta;
			IsHorizontal = isHorizontal;
		}
		public MouseButtons Buttons { get; private set; }
		public int Clicks { get; private set; }
		public int X { get; private set; }
		public int Y { get; private set; }
		public int Delta { get; private set; }
		public bool IsHorizontal { get; private set; }
	}
}
namespace DevExpress.XtraRichEdit.Mouse {
	public class MouseWheelEventArgsEx : DevExpress.Office.OfficeMouseEventArgs {
		public MouseWheelEventArgsEx(System.Windows.Forms.MouseButtons buttons, int clicks, int x, int y, int delta, bool isHorizontal)
			: base(buttons, clicks, x, y, delta, isHorizontal) {
		}
		public bool Handled { get; set; }
	}
}
