/*
 * Maps the Visibility setting of a VerticalRulerOptions object onto one dependency property whose
 * default is Auto. A new value is pushed into Source during coercion through the base helper and
 * may be replaced by what Source holds afterwards. UpdateSourceProperties and UpdateOwnProperties
 * copy the value between the wrapper and Source in either direction.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit;

namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditVerticalRulerOptions: DXRichEditOptionsBase<VerticalRulerOptions> {
		#region Static
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(RichEditRulerVisibility), typeof(DXRichEditVerticalRulerOptions),
			new FrameworkPropertyMetadata(RichEditRulerVisibility.Auto, (d, e) => ((DXRichEditVerticalRulerOptions)d).OnVisibilityChanged((RichEditRulerVisibility)e.OldValue, (RichEditRulerVisibility)e.NewValue),
				(d, v) => ((DXRichEditVerticalRulerOptions)d).OnVisibilityCoerceValue((RichEditRulerVisibility)v)));
		#endregion
		public DXRichEditVerticalRulerOptions() {
		}
		#region Visibility
		void OnVisibilityChanged(RichEditRulerVisibility oldValue, RichEditRulerVisibility newValue) {
		}
		/// <summary>
		/// Because coercion is also the write path, any value that Source stores differently shows
		/// up here when the helper returns true.
		/// </summary>
		object OnVisibilityCoerceValue(RichEditRulerVisibility value) {
			if(UpdateSourceProperty(() => Source.Visibility = value))
				return Source.Visibility;
			return value;
		}
		[Description("Gets or sets whether the vertical ruler is displayed. This is a dependency property.")]
		public RichEditRulerVisibility Visibility { get { return (RichEditRulerVisibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
		#endregion
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Visibility = Visibility;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(VisibilityProperty, Source.Visibility);
		}
		/// <summary>
		/// Freezable cloning needs this, so a clone has this type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditVerticalRulerOptions();
		}
	}
}
