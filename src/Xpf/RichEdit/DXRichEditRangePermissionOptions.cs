/*
 * Presents the display settings for ranges with permissions as WPF dependency properties kept in
 * step with a RangePermissionOptions object that the base class holds in Source. These settings
 * are the visibility mode and three colors. The colors are System.Windows.Media.Color values here.
 * They pass through ToDrawingColor on the way into Source and through ToMediaColor on the way out,
 * so every exchange converts the value once in each direction. Each coerce callback writes the new
 * value to Source and, when UpdateSourceProperty succeeds, returns Source's value converted back.
 * UpdateSourceProperties and UpdateOwnProperties copy the full set in either direction.
 */
#region #Using Directives
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit;
using System.Windows.Media;
using DevExpress.Utils;
#endregion

namespace DevExpress.Xpf.RichEdit {
	#region DXRichEditRangePermissionOptions
	public class DXRichEditRangePermissionOptions : DXRichEditOptionsBase<RangePermissionOptions> {
		#region Visibility

		/// <summary>
		/// Defaults to RichEditRangePermissionVisibility.Auto. The change callback is empty, so
		/// syncing with Source happens only in the coerce callback.
		/// </summary>
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility",
			typeof(RichEditRangePermissionVisibility), typeof(DXRichEditRangePermissionOptions), new FrameworkPropertyMetadata(RichEditRangePermissionVisibility.Auto,
				(d, e) => ((DXRichEditRangePermissionOptions)d).OnVisibilityChanged((RichEditRangePermissionVisibility)e.OldValue, (RichEditRangePermissionVisibility)e.NewValue),
				(d, v) => ((DXRichEditRangePermissionOptions)d).OnVisibilityCoerceValue((RichEditRangePermissionVisibility)v)));

		void OnVisibilityChanged(RichEditRangePermissionVisibility oldValue, RichEditRangePermissionVisibility newValue) {
		}
		/// <summary>
		/// On success the returned value is Source.Visibility after assignment; on failure it is
		/// the incoming value unchanged.
		/// </summary>
		object OnVisibilityCoerceValue(RichEditRangePermissionVisibility value) {
			if (UpdateSourceProperty(() => Source.Visibility = value))
				return Source.Visibility;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
		[Description("Gets or sets whether the ranges with permissions are highlighted in a document (protected and unprotected). This is a dependency property.")]
		public RichEditRangePermissionVisibility Visibility {
			#region DevExpress: [DXBrowsable] was removed
			get { return (RichEditRangePermissionVisibility)GetValue(VisibilityProperty); }
			set { SetValue(VisibilityProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion DevExpress: [Browsable] was removed
		#endregion

		#region BracketsColor

		/// <summary>
		/// Defaults to an opaque color whose red, green and blue channels are each 127. Like the
		/// other two colors, it is stored here as a media color and converted only when it crosses
		/// into Source.
		/// </summary>
		public static readonly DependencyProperty BracketsColorProperty = DependencyProperty.Register("BracketsColor",
			typeof(System.Windows.Media.Color), typeof(DXRichEditRangePermissionOptions), new FrameworkPropertyMetadata(Color.FromArgb(255, 127, 127, 127),
				(d, e) => ((DXRichEditRangePermissionOptions)d).OnBracketsColorChanged((System.Windows.Media.Color)e.OldValue, (System.Windows.Media.Color)e.NewValue),
				(d, v) => ((DXRichEditRangePermissionOptions)d).OnBracketsColorCoerceValue((System.Windows.Media.Color)v)));

		void OnBracketsColorChanged(System.Windows.Media.Color oldValue, System.Windows.Media.Color newValue) {
		}
		/// <summary>
		/// Converts the media color with ToDrawingColor before storing it in Source. On success it
		/// returns Source.BracketsColor converted back with ToMediaColor, so the property holds the
		/// round-tripped color rather than the original argument. On failure the original media
		/// color is kept.
		/// </summary>
		object OnBracketsColorCoerceValue(System.Windows.Media.Color value) {
			if (UpdateSourceProperty(() => Source.BracketsColor = value.ToDrawingColor()))
				return Source.BracketsColor.ToMediaColor();
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
		[Description("Gets or sets the color of the visual marks (brackets) indicating the start and the end of a range with permission in a document with protection disabled. This is a dependency property.")]
		public System.Windows.Media.Color BracketsColor {
			#region DevExpress: [DXBrowsable] was removed
			get { return (System.Windows.Media.Color)GetValue(BracketsColorProperty); }
			set { SetValue(BracketsColorProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion DevExpress: [Browsable] was removed
		#endregion
		#region HighlightBracketsColor

		/// <summary>
		/// Defaults to an opaque color with channels 164, 160 and 0.
		/// </summary>
		public static readonly DependencyProperty HighlightBracketsColorProperty = DependencyProperty.Register("HighlightBracketsColor",
			typeof(System.Windows.Media.Color), typeof(DXRichEditRangePermissionOptions), new FrameworkPropertyMetadata(Color.FromArgb(255, 164, 160, 0),
				(d, e) => ((DXRichEditRangePermissionOptions)d).OnHighlightBracketsColorChanged((System.Windows.Media.Color)e.OldValue, (System.Windows.Media.Color)e.NewValue),
				(d, v) => ((DXRichEditRangePermissionOptions)d).OnHighlightBracketsColorCoerceValue((System.Windows.Media.Color)v)));

		void OnHighlightBracketsColorChanged(System.Windows.Media.Color oldValue, System.Windows.Media.Color newValue) {
		}
		/// <summary>
		/// Same round trip as BracketsColor: ToDrawingColor going into Source, and ToMediaColor on
		/// the value read back when UpdateSourceProperty succeeds.
		/// </summary>
		object OnHighlightBracketsColorCoerceValue(System.Windows.Media.Color value) {
			if (UpdateSourceProperty(() => Source.HighlightBracketsColor = value.ToDrawingColor()))
				return Source.HighlightBracketsColor.ToMediaColor();
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
		[Description("Gets or sets the color of the visual marks (brackets) indicating the start and the end of each editable range in a protected document. This is a dependency property.")]
		public System.Windows.Media.Color HighlightBracketsColor {
			#region DevExpress: [DXBrowsable] was removed
			get { return (System.Windows.Media.Color)GetValue(HighlightBracketsColorProperty); }
			set { SetValue(HighlightBracketsColorProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion DevExpress: [Browsable] was removed
		#endregion
		#region HighlightColor

		/// <summary>
		/// Defaults to an opaque color with channels 255, 254 and 213.
		/// </summary>
		public static readonly DependencyProperty HighlightColorProperty = DependencyProperty.Register("HighlightColor",
			typeof(System.Windows.Media.Color), typeof(DXRichEditRangePermissionOptions), new FrameworkPropertyMetadata(Color.FromArgb(255, 255, 254, 213),
				(d, e) => ((DXRichEditRangePermissionOptions)d).OnHighlightColorChanged((System.Windows.Media.Color)e.OldValue, (System.Windows.Media.Color)e.NewValue),
				(d, v) => ((DXRichEditRangePermissionOptions)d).OnHighlightColorCoerceValue((System.Windows.Media.Color)v)));

		void OnHighlightColorChanged(System.Windows.Media.Color oldValue, System.Windows.Media.Color newValue) {
		}
		/// <summary>
		/// Same conversion round trip as the two bracket colors, applied to Source.HighlightColor.
		/// </summary>
		object OnHighlightColorCoerceValue(System.Windows.Media.Color value) {
			if (UpdateSourceProperty(() => Source.HighlightColor = value.ToDrawingColor()))
				return Source.HighlightColor.ToMediaColor();
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
		[Description("Gets or sets the color used to highlight each editable range in a protected document with protection enabled. This is a dependency property.")]
		public System.Windows.Media.Color HighlightColor {
			#region DevExpress: [DXBrowsable] was removed
			get { return (System.Windows.Media.Color)GetValue(HighlightColorProperty); }
			set { SetValue(HighlightColorProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion DevExpress: [Browsable] was removed
		#endregion

		/// <summary>
		/// Pushes all four settings in one BeginUpdate/EndUpdate batch on Source. The three colors
		/// are converted with ToDrawingColor, and Visibility is passed without conversion.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Visibility = Visibility;
			Source.BracketsColor = BracketsColor.ToDrawingColor();
			Source.HighlightBracketsColor = HighlightBracketsColor.ToDrawingColor();
			Source.HighlightColor = HighlightColor.ToDrawingColor();
			Source.EndUpdate();
		}
		/// <summary>
		/// Reads all four settings back from Source, turning each color into a media color with
		/// ToMediaColor before SetPropertyValue stores it.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(VisibilityProperty, Source.Visibility);
			SetPropertyValue(BracketsColorProperty, Source.BracketsColor.ToMediaColor());
			SetPropertyValue(HighlightBracketsColorProperty, Source.HighlightBracketsColor.ToMediaColor());
			SetPropertyValue(HighlightColorProperty, Source.HighlightColor.ToMediaColor());
		}
		/// <summary>
		/// Freezable needs this override to produce a new instance of this exact type, for example
		/// when WPF clones the options.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditRangePermissionOptions();
		}
	}
	#endregion
}
