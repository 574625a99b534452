/*
 * Wraps the DraftViewLayoutOptions held in Source with two kinds of dependency property.
 * AllowTablesToExtendIntoMargins and MatchHorizontalTableIndentsToTextEdge mirror Source: their
 * coerce callbacks write into Source and adopt the value read back, and UpdateSourceProperties and
 * UpdateOwnProperties copy them in bulk. AllowDisplayLineNumbers and Padding live only on this
 * object. They have no coerce callback and are never written to Source; instead they call
 * RaiseSpecialPropertyChanged when they change, as OnSourceChanged also does.
 */
namespace DevExpress.Xpf.RichEdit {
	using DevExpress.XtraRichEdit;
	using System.Windows;
	using DevExpress.Xpf.Core;
	using DevExpress.XtraRichEditLocalizedDescription;
	using SRCategoryNames = DevExpress.XtraRichEditLocalizedDescription.XtraRichEditStringId;
	using SRDescriptions = DevExpress.XtraRichEditLocalizedDescription.XtraRichEditStringId;
	public class DXRichEditDraftViewLayoutOptions : DXRichEditOptionsBase<DraftViewLayoutOptions> {
		/// <summary>
		/// A change here only raises the special notification; nothing is written to Source.
		/// </summary>
		void OnAllowDisplayLineNumbersChanged(bool oldValue, bool newValue) { RaiseSpecialPropertyChanged(); }
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.DraftViewLayoutOptionsDescription_AllowDisplayLineNumbers)]
		public bool AllowDisplayLineNumbers {
			get { return (bool)GetValue(AllowDisplayLineNumbersProperty); }
			set { SetValue(AllowDisplayLineNumbersProperty, value); }
		}
		/// <summary>
		/// WPF calls this only when the new Thickness differs from the old one, so setting the same
		/// padding twice raises the notification once.
		/// </summary>
		void OnPaddingChanged(Thickness oldValue, Thickness newValue) { RaiseSpecialPropertyChanged(); }
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.DraftViewLayoutOptionsDescription_Padding)]
		public Thickness Padding {
			get { return (Thickness)GetValue(PaddingProperty); }
			set { SetValue(PaddingProperty, value); }
		}
		/// <summary>
		/// Raises the special notification before the base class handles the new Source, so
		/// listeners of the view-only properties also hear about a source switch.
		/// </summary>
		protected override void OnSourceChanged() {
			RaiseSpecialPropertyChanged();
			base.OnSourceChanged();
		}
		public DXRichEditDraftViewLayoutOptions() {
		}
		/// <summary>
		/// These fields follow the members that use them, which works because static initializers
		/// run before any instance exists. This registration and Padding's have no coerce callback,
		/// so neither value ever reaches Source.
		/// </summary>
		public static readonly DependencyProperty AllowDisplayLineNumbersProperty = DependencyProperty.Register("AllowDisplayLineNumbers", typeof(bool),
		typeof(DXRichEditDraftViewLayoutOptions), new FrameworkPropertyMetadata(false,
		(d, e) => ((DXRichEditDraftViewLayoutOptions)d).OnAllowDisplayLineNumbersChanged((bool)e.OldValue, (bool)e.NewValue)));
		/// <summary>
		/// Thickness order is left, top, right, bottom, so the default is 15 left, 4 top and
		/// nothing on the right or bottom.
		/// </summary>
		public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness),
		typeof(DXRichEditDraftViewLayoutOptions), new FrameworkPropertyMetadata(new Thickness(15, 4, 0, 0),
		(d, e) => ((DXRichEditDraftViewLayoutOptions)d).OnPaddingChanged((Thickness)e.OldValue, (Thickness)e.NewValue)));
		public static readonly DependencyProperty AllowTablesToExtendIntoMarginsProperty = DependencyProperty.Register("AllowTablesToExtendIntoMargins", typeof(bool),
		typeof(DXRichEditDraftViewLayoutOptions), new FrameworkPropertyMetadata(true,
		(d, e) => ((DXRichEditDraftViewLayoutOptions)d).OnAllowTablesToExtendIntoMarginsChanged((bool)e.OldValue, (bool)e.NewValue),
		(d, v) => ((DXRichEditDraftViewLayoutOptions)d).OnAllowTablesToExtendIntoMarginsCoerceValue((bool)v)));
		void OnAllowTablesToExtendIntoMarginsChanged(bool oldValue, bool newValue) { }
		/// <summary>
		/// Writes into Source; when UpdateSourceProperty returns true, the property takes back
		/// Source's value.
		/// </summary>
		object OnAllowTablesToExtendIntoMarginsCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.AllowTablesToExtendIntoMargins = value))
				return Source.AllowTablesToExtendIntoMargins;
			return value;
		}
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.DraftViewLayoutOptionsDescription_AllowTablesToExtendIntoMargins)]
		public bool AllowTablesToExtendIntoMargins {
			get { return (bool)GetValue(AllowTablesToExtendIntoMarginsProperty); }
			set { SetValue(AllowTablesToExtendIntoMarginsProperty, value); }
		}
		public static readonly DependencyProperty MatchHorizontalTableIndentsToTextEdgeProperty = DependencyProperty.Register("MatchHorizontalTableIndentsToTextEdge", typeof(bool),
		typeof(DXRichEditDraftViewLayoutOptions), new FrameworkPropertyMetadata(false,
		(d, e) => ((DXRichEditDraftViewLayoutOptions)d).OnMatchHorizontalTableIndentsToTextEdgeChanged((bool)e.OldValue, (bool)e.NewValue),
		(d, v) => ((DXRichEditDraftViewLayoutOptions)d).OnMatchHorizontalTableIndentsToTextEdgeCoerceValue((bool)v)));
		void OnMatchHorizontalTableIndentsToTextEdgeChanged(bool oldValue, bool newValue) { }
		/// <summary>
		/// Same pattern: on a true result the property adopts
		/// Source.MatchHorizontalTableIndentsToTextEdge, otherwise the requested value.
		/// </summary>
		object OnMatchHorizontalTableIndentsToTextEdgeCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.MatchHorizontalTableIndentsToTextEdge = value))
				return Source.MatchHorizontalTableIndentsToTextEdge;
			return value;
		}
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.DraftViewLayoutOptionsDescription_MatchHorizontalTableIndentsToTextEdge)]
		public bool MatchHorizontalTableIndentsToTextEdge {
			get { return (bool)GetValue(MatchHorizontalTableIndentsToTextEdgeProperty); }
			set { SetValue(MatchHorizontalTableIndentsToTextEdgeProperty, value); }
		}
		/// <summary>
		/// Only the two Source-backed properties are pushed, inside one BeginUpdate/EndUpdate pair;
		/// line numbers and padding are left out.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.AllowTablesToExtendIntoMargins = AllowTablesToExtendIntoMargins;
			Source.MatchHorizontalTableIndentsToTextEdge = MatchHorizontalTableIndentsToTextEdge;
			Source.EndUpdate();
		}
		/// <summary>
		/// Pulls the same two Source-backed properties back from Source.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(AllowTablesToExtendIntoMarginsProperty, Source.AllowTablesToExtendIntoMargins);
			SetPropertyValue(MatchHorizontalTableIndentsToTextEdgeProperty, Source.MatchHorizontalTableIndentsToTextEdge);
		}
		protected override Freezable CreateInstanceCore() { return new DXRichEditDraftViewLayoutOptions(); }
	}
}
