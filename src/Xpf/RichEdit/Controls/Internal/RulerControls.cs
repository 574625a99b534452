/*
 * Declares the small WPF controls a ruler is built from: active and space areas, tick marks, a
 * default tab mark, tab-type toggle parts and hot zones for indents and tabs. Apart from
 * HorizontalHotZoneControl, every class only sets DefaultStyleKey to its own type in its
 * constructor, so each piece's look comes from a theme style keyed by that type. Most hot zones
 * derive from HorizontalHotZoneControl, which adds two Visibility dependency properties that a
 * style or template can set or bind.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraRichEdit.Drawing;
using DevExpress.Xpf.RichEdit.Controls.Internal;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	public class RulerActiveAreaControl : Control {
		public RulerActiveAreaControl() {
			DefaultStyleKey = typeof(RulerActiveAreaControl);
		}
	}
	public class HorizontalRulerSpaceAreaControl : Control {
		public HorizontalRulerSpaceAreaControl() {
			DefaultStyleKey = typeof(HorizontalRulerSpaceAreaControl);
		}
	}
	public class VerticalRulerSpaceAreaControl : Control {
		public VerticalRulerSpaceAreaControl() {
			DefaultStyleKey = typeof(VerticalRulerSpaceAreaControl);
		}
	}
	public class RulerTickMarkControl : Control {
		public RulerTickMarkControl() {
			DefaultStyleKey = typeof(RulerTickMarkControl);
		}
	}
	public class RulerNumberTickMarkControl : Control {
		public RulerNumberTickMarkControl() {
			DefaultStyleKey = typeof(RulerNumberTickMarkControl);
		}
	}
	public class DefaultTabControl : Control {
		public DefaultTabControl() {
			DefaultStyleKey = typeof(DefaultTabControl);
		}
	}
	/// <summary>
	/// Derives from Control rather than HorizontalHotZoneControl, so it has no EnabledVisibility or
	/// DisabledVisibility.
	/// </summary>
	public class DisabledHotZoneControl : Control {
		public DisabledHotZoneControl() {
			DefaultStyleKey = typeof(DisabledHotZoneControl);
		}
	}
	/// <summary>
	/// Setting the key here, not in the base, makes theme lookup find a style for this subclass;
	/// the other hot zone subclasses follow the same pattern.
	/// </summary>
	public class LeftIndentHotZoneControl : HorizontalHotZoneControl {
		public LeftIndentHotZoneControl() {
			DefaultStyleKey = typeof(LeftIndentHotZoneControl);
		}
	}
	public class RightIndentHotZoneControl : HorizontalHotZoneControl {
		public RightIndentHotZoneControl() {
			DefaultStyleKey = typeof(RightIndentHotZoneControl);
		}
	}
	public class FirstLineIndentHotZoneControl : HorizontalHotZoneControl {
		public FirstLineIndentHotZoneControl() {
			DefaultStyleKey = typeof(FirstLineIndentHotZoneControl);
		}
	}
	public class LeftIndentBottomHotZoneControl : HorizontalHotZoneControl {
		public LeftIndentBottomHotZoneControl() {
			DefaultStyleKey = typeof(LeftIndentBottomHotZoneControl);
		}
	}
	public class LeftTabHotZoneControl : HorizontalHotZoneControl {
		public LeftTabHotZoneControl() {
			DefaultStyleKey = typeof(LeftTabHotZoneControl);
		}
	}
	/// <summary>
	/// Sets no DefaultStyleKey itself and only contributes the two visibility properties to its
	/// subclasses.
	/// </summary>
	public class HorizontalHotZoneControl : Control {
		/// <summary>
		/// Defaults to Visible; the registered name must match the wrapper property for XAML and
		/// bindings to resolve it.
		/// </summary>
		public static readonly DependencyProperty EnabledVisibilityProperty = DependencyProperty.Register("EnabledVisibility", typeof(Visibility), typeof(HorizontalHotZoneControl), new PropertyMetadata(Visibility.Visible));
		public Visibility EnabledVisibility {
			get { return (Visibility)GetValue(EnabledVisibilityProperty); }
			set { SetValue(EnabledVisibilityProperty, value); }
		}
		/// <summary>
		/// Also defaults to Visible and is independent of EnabledVisibility; this class does not
		/// tie either one to IsEnabled.
		/// </summary>
		public static readonly DependencyProperty DisabledVisibilityProperty = DependencyProperty.Register("DisabledVisibility", typeof(Visibility), typeof(HorizontalHotZoneControl), new PropertyMetadata(Visibility.Visible));
		public Visibility DisabledVisibility {
			get { return (Visibility)GetValue(DisabledVisibilityProperty); }
			set { SetValue(DisabledVisibilityProperty, value); }
		}
	}
	public class RightTabHotZoneControl : HorizontalHotZoneControl {
		public RightTabHotZoneControl() {
			DefaultStyleKey = typeof(RightTabHotZoneControl);
		}
	}
	public class CenterTabHotZoneControl : HorizontalHotZoneControl {
		public CenterTabHotZoneControl() {
			DefaultStyleKey = typeof(CenterTabHotZoneControl);
		}
	}
	public class DecimalTabHotZoneControl : HorizontalHotZoneControl {
		public DecimalTabHotZoneControl() {
			DefaultStyleKey = typeof(DecimalTabHotZoneControl);
		}
	}
	public class TabTypeToggleBackgroundControl : Control {
		public TabTypeToggleBackgroundControl() {
			DefaultStyleKey = typeof(TabTypeToggleBackgroundControl);
		}
	}
	/// <summary>
	/// Like TabTypeToggleBackgroundControl, derives straight from Control and so lacks the hot zone
	/// visibility properties.
	/// </summary>
	public class TabTypeToggleHotZoneControl : Control {
		public TabTypeToggleHotZoneControl() {
			DefaultStyleKey = typeof(TabTypeToggleHotZoneControl);
		}
	}
	public class HorizontalTableHotZoneControl : HorizontalHotZoneControl {
		public HorizontalTableHotZoneControl() {
			DefaultStyleKey = typeof(HorizontalTableHotZoneControl);
		}
	}
}
