// Stand-in for the suite's designer toolbox attributes.
using System;

namespace DevExpress.Utils {
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DXToolboxItemAttribute : Attribute {
		public DXToolboxItemAttribute(bool visible) {
			Visible = visible;
		}
		public bool Visible { get; private set; }
	}
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DXToolboxBrowsableAttribute : Attribute {
		public DXToolboxBrowsableAttribute(bool browsable) {
			Browsable = browsable;
		}
		public bool Browsable { get; private set; }
	}
}
