/*
 * Mirrors the two table-layout switches of a PrintLayoutViewLayoutOptions object, held by the base
 * class in Source, as WPF dependency properties. Setting either property runs its coerce callback,
 * which passes the value to Source through UpdateSourceProperty. If that succeeds, the callback
 * returns Source's stored value so both sides agree. UpdateSourceProperties and
 * UpdateOwnProperties copy both values wholesale, one from this object into Source and the other
 * back.
 */
#region #Using Directives
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils.Controls;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
#endregion

namespace DevExpress.Xpf.RichEdit {
	#region DXRichEditPrintLayoutViewLayoutOptions
	public class DXRichEditPrintLayoutViewLayoutOptions : DXRichEditOptionsBase<PrintLayoutViewLayoutOptions> {
		#region AllowTablesToExtendIntoMargins

		/// <summary>
		/// Defaults to false. The change callback does nothing, so the coerce callback is the only
		/// place the value reaches Source.
		/// </summary>
		public static readonly DependencyProperty AllowTablesToExtendIntoMarginsProperty = DependencyProperty.Register("AllowTablesToExtendIntoMargins",
			typeof(bool), typeof(DXRichEditPrintLayoutViewLayoutOptions), new FrameworkPropertyMetadata(false,
				(d, e) => ((DXRichEditPrintLayoutViewLayoutOptions)d).OnAllowTablesToExtendIntoMarginsChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditPrintLayoutViewLayoutOptions)d).OnAllowTablesToExtendIntoMarginsCoerceValue((bool)v)));

		void OnAllowTablesToExtendIntoMarginsChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// For example, setting true: if UpdateSourceProperty succeeds, the property takes
		/// Source.AllowTablesToExtendIntoMargins as read after the assignment. Otherwise true is
		/// kept unchanged.
		/// </summary>
		object OnAllowTablesToExtendIntoMarginsCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.AllowTablesToExtendIntoMargins = value))
				return Source.AllowTablesToExtendIntoMargins;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
		[Description("")]
		public bool AllowTablesToExtendIntoMargins {
			#region DevExpress: [DXBrowsable] was removed
			get { return (bool)GetValue(AllowTablesToExtendIntoMarginsProperty); }
			set { SetValue(AllowTablesToExtendIntoMarginsProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion DevExpress: [Browsable] was removed
		#endregion


		#region MatchHorizontalTableIndentsToTextEdge

		/// <summary>
		/// Defaults to false and follows the same coerce-based sync with Source as
		/// AllowTablesToExtendIntoMargins.
		/// </summary>
		public static readonly DependencyProperty MatchHorizontalTableIndentsToTextEdgeProperty = DependencyProperty.Register("MatchHorizontalTableIndentsToTextEdge",
			typeof(bool), typeof(DXRichEditPrintLayoutViewLayoutOptions), new FrameworkPropertyMetadata(false,
				(d, e) => ((DXRichEditPrintLayoutViewLayoutOptions)d).OnMatchHorizontalTableIndentsToTextEdgeChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditPrintLayoutViewLayoutOptions)d).OnMatchHorizontalTableIndentsToTextEdgeCoerceValue((bool)v)));

		void OnMatchHorizontalTableIndentsToTextEdgeChanged(bool oldValue, bool newValue) {
		}
		object OnMatchHorizontalTableIndentsToTextEdgeCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.MatchHorizontalTableIndentsToTextEdge = value))
				return Source.MatchHorizontalTableIndentsToTextEdge;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
		[Description("")]
		public bool MatchHorizontalTableIndentsToTextEdge {
			#region DevExpress: [DXBrowsable] was removed
			get { return (bool)GetValue(MatchHorizontalTableIndentsToTextEdgeProperty); }
			set { SetValue(MatchHorizontalTableIndentsToTextEdgeProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
		#endregion DevExpress: [Browsable] was removed
		#endregion


		/// <summary>
		/// Writes both flags inside a single BeginUpdate/EndUpdate batch on Source.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.AllowTablesToExtendIntoMargins = AllowTablesToExtendIntoMargins;
			Source.MatchHorizontalTableIndentsToTextEdge = MatchHorizontalTableIndentsToTextEdge;
			Source.EndUpdate();
		}
		/// <summary>
		/// Copies Source's two flags back into the dependency properties via the base
		/// SetPropertyValue.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(AllowTablesToExtendIntoMarginsProperty, Source.AllowTablesToExtendIntoMargins);
			SetPropertyValue(MatchHorizontalTableIndentsToTextEdgeProperty, Source.MatchHorizontalTableIndentsToTextEdge);
		}
		/// <summary>
		/// Supplies the new instance Freezable needs when WPF clones this object.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditPrintLayoutViewLayoutOptions();
		}
	}
	#endregion
}
