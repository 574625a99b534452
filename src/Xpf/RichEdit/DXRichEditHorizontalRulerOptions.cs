/*
 * Wraps a HorizontalRulerOptions object, held by the base class as Source, in four WPF dependency
 * properties. Three are bool flags for tab stops and the left and right indent markers, each
 * defaulting to true. The fourth is a RichEditRulerVisibility defaulting to Auto. Each coerce
 * callback assigns the new value to Source and, when UpdateSourceProperty returns true, keeps the
 * value Source then holds. UpdateSourceProperties and UpdateOwnProperties copy the four values in
 * bulk between this object and Source, one in each direction.
 */
using System.Windows;
using System.ComponentModel;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit;

namespace DevExpress.Xpf.RichEdit {
	#region DXRichEditHorizontalRulerOptions
	public class DXRichEditHorizontalRulerOptions : DXRichEditOptionsBase<HorizontalRulerOptions> {
		public DXRichEditHorizontalRulerOptions()
			: base() {
		}
		/// <summary>
		/// The default is boxed as true, matching the registered type bool; a default of another
		/// type would make registration fail.
		/// </summary>
		public static readonly DependencyProperty ShowTabsProperty = DependencyProperty.Register("ShowTabs", typeof(bool), typeof(DXRichEditHorizontalRulerOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHorizontalRulerOptions)d).OnShowTabsChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHorizontalRulerOptions)d).OnShowTabsCoerceValue((bool)v)));
		void OnShowTabsChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Assigns to Source.ShowTabs through UpdateSourceProperty. On true, the returned value
		/// comes from Source; on false, the requested value stands. For example, setting ShowTabs
		/// to false stores false unless Source reports something else after the assignment.
		/// </summary>
		object OnShowTabsCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.ShowTabs = value))
				return Source.ShowTabs;
			return value;
		}
		[Description("Gets or sets whether the tab stops are shown in the horizontal ruler. This is a dependency property.")]
		public bool ShowTabs {
			get { return (bool)GetValue(ShowTabsProperty); }
			set { SetValue(ShowTabsProperty, value); }
		}
		public static readonly DependencyProperty ShowLeftIndentProperty = DependencyProperty.Register("ShowLeftIndent", typeof(bool), typeof(DXRichEditHorizontalRulerOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHorizontalRulerOptions)d).OnShowLeftIndentChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHorizontalRulerOptions)d).OnShowLeftIndentCoerceValue((bool)v)));
		void OnShowLeftIndentChanged(bool oldValue, bool newValue) {
		}
		object OnShowLeftIndentCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.ShowLeftIndent = value))
				return Source.ShowLeftIndent;
			return value;
		}
		[Description("Gets or sets whether the left indent marker is shown. This is a dependency property.")]
		public bool ShowLeftIndent {
			get { return (bool)GetValue(ShowLeftIndentProperty); }
			set { SetValue(ShowLeftIndentProperty, value); }
		}
		public static readonly DependencyProperty ShowRightIndentProperty = DependencyProperty.Register("ShowRightIndent", typeof(bool), typeof(DXRichEditHorizontalRulerOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHorizontalRulerOptions)d).OnShowRightIndentChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHorizontalRulerOptions)d).OnShowRightIndentCoerceValue((bool)v)));
		void OnShowRightIndentChanged(bool oldValue, bool newValue) {
		}
		object OnShowRightIndentCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.ShowRightIndent = value))
				return Source.ShowRightIndent;
			return value;
		}
		[Description("Gets or sets whether the right indent marker is shown. This is a dependency property.")]
		public bool ShowRightIndent {
			get { return (bool)GetValue(ShowRightIndentProperty); }
			set { SetValue(ShowRightIndentProperty, value); }
		}
		/// <summary>
		/// Unlike the three flags, this property takes the RichEditRulerVisibility enum, with Auto
		/// as its default.
		/// </summary>
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(RichEditRulerVisibility), typeof(DXRichEditHorizontalRulerOptions), new FrameworkPropertyMetadata(RichEditRulerVisibility.Auto, (d, e) => ((DXRichEditHorizontalRulerOptions)d).OnVisibilityChanged((RichEditRulerVisibility)e.OldValue, (RichEditRulerVisibility)e.NewValue), (d, v) => ((DXRichEditHorizontalRulerOptions)d).OnVisibilityCoerceValue((RichEditRulerVisibility)v)));
		void OnVisibilityChanged(RichEditRulerVisibility oldValue, RichEditRulerVisibility newValue) {
		}
		/// <summary>
		/// Same coerce pattern as ShowTabs, applied to Source.Visibility.
		/// </summary>
		object OnVisibilityCoerceValue(RichEditRulerVisibility value) {
			if (UpdateSourceProperty(() => Source.Visibility = value))
				return Source.Visibility;
			return value;
		}
		[Description("Gets or sets whether the horizontal ruler is visible. This is a dependency property.")]
		public RichEditRulerVisibility Visibility {
			get { return (RichEditRulerVisibility)GetValue(VisibilityProperty); }
			set { SetValue(VisibilityProperty, value); }
		}
		/// <summary>
		/// Writes all four values to Source between BeginUpdate and EndUpdate. A new ruler property
		/// needs a line here and another in UpdateOwnProperties.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.ShowTabs = ShowTabs;
			Source.ShowLeftIndent = ShowLeftIndent;
			Source.ShowRightIndent = ShowRightIndent;
			Source.Visibility = Visibility;
			Source.EndUpdate();
		}
		/// <summary>
		/// Reads the four values back from Source through SetPropertyValue, in the reverse
		/// direction of UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ShowTabsProperty, Source.ShowTabs);
			SetPropertyValue(ShowLeftIndentProperty, Source.ShowLeftIndent);
			SetPropertyValue(ShowRightIndentProperty, Source.ShowRightIndent);
			SetPropertyValue(VisibilityProperty, Source.Visibility);
		}
		/// <summary>
		/// Returns the concrete type so that Freezable cloning produces horizontal ruler options
		/// rather than a base instance.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditHorizontalRulerOptions();
		}
	}
	#endregion
}
