/*
 * Wraps the SimpleViewLayoutOptions held in Source with dependency properties of two kinds.
 * AllowTablesToExtendIntoMargins, MatchHorizontalTableIndentsToTextEdge and
 * ResizeTablesToFitContent mirror Source: each coerce callback writes the value into Source and
 * adopts what Source reads back, and UpdateSourceProperties and UpdateOwnProperties copy all three
 * in bulk. AllowDisplayLineNumbers and Padding exist only on this object. They never reach Source
 * and instead raise the special notification when they change, as does a change of Source.
 */
namespace DevExpress.Xpf.RichEdit {
	using System;
	using DevExpress.XtraRichEdit;
	using System.Windows;
	using DevExpress.Xpf.Core;
	using DevExpress.XtraRichEditLocalizedDescription;
	using SRCategoryNames = DevExpress.XtraRichEditLocalizedDescription.XtraRichEditStringId;
	using SRDescriptions = DevExpress.XtraRichEditLocalizedDescription.XtraRichEditStringId;
	public class DXRichEditSimpleViewLayoutOptions : DXRichEditOptionsBase<SimpleViewLayoutOptions> {
		/// <summary>
		/// A change only raises the special notification; Source has no counterpart that is updated
		/// here.
		/// </summary>
		void OnAllowDisplayLineNumbersChanged(bool oldValue, bool newValue) { RaiseSpecialPropertyChanged(); }
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.SimpleViewLayoutOptionsDescription_AllowDisplayLineNumbers)]
		public bool AllowDisplayLineNumbers {
			get { return (bool)GetValue(AllowDisplayLineNumbersProperty); }
			set { SetValue(AllowDisplayLineNumbersProperty, value); }
		}
		/// <summary>
		/// Raised only when the Thickness actually changes, since WPF skips the callback when old
		/// and new values are equal.
		/// </summary>
		void OnPaddingChanged(Thickness oldValue, Thickness newValue) { RaiseSpecialPropertyChanged(); }
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.SimpleViewLayoutOptionsDescription_Padding)]
		public Thickness Padding {
			get { return (Thickness)GetValue(PaddingProperty); }
			set { SetValue(PaddingProperty, value); }
		}
		/// <summary>
		/// The notification goes out first, then the base class processes the new Source.
		/// </summary>
		protected override void OnSourceChanged() {
			RaiseSpecialPropertyChanged();
			base.OnSourceChanged();
		}
		public DXRichEditSimpleViewLayoutOptions() {
		}
		/// <summary>
		/// Declared after the members that use them, which is fine because every static initializer
		/// runs before an instance can exist. This registration and Padding's lack a coerce
		/// callback, so they stay local.
		/// </summary>
		public static readonly DependencyProperty AllowDisplayLineNumbersProperty = DependencyProperty.Register("AllowDisplayLineNumbers", typeof(bool),
		typeof(DXRichEditSimpleViewLayoutOptions), new FrameworkPropertyMetadata(false,
		(d, e) => ((DXRichEditSimpleViewLayoutOptions)d).OnAllowDisplayLineNumbersChanged((bool)e.OldValue, (bool)e.NewValue)));
		/// <summary>
		/// Thickness order is left, top, right, bottom: the default is 15 left, 4 top, 4 right, 0
		/// bottom, unlike the draft view's zero right padding.
		/// </summary>
		public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness),
		typeof(DXRichEditSimpleViewLayoutOptions), new FrameworkPropertyMetadata(new Thickness(15, 4, 4, 0),
		(d, e) => ((DXRichEditSimpleViewLayoutOptions)d).OnPaddingChanged((Thickness)e.OldValue, (Thickness)e.NewValue)));
		public static readonly DependencyProperty AllowTablesToExtendIntoMarginsProperty = DependencyProperty.Register("AllowTablesToExtendIntoMargins", typeof(bool),
		typeof(DXRichEditSimpleViewLayoutOptions), new FrameworkPropertyMetadata(true,
		(d, e) => ((DXRichEditSimpleViewLayoutOptions)d).OnAllowTablesToExtendIntoMarginsChanged((bool)e.OldValue, (bool)e.NewValue),
		(d, v) => ((DXRichEditSimpleViewLayoutOptions)d).OnAllowTablesToExtendIntoMarginsCoerceValue((bool)v)));
		void OnAllowTablesToExtendIntoMarginsChanged(bool oldValue, bool newValue) { }
		object OnAllowTablesToExtendIntoMarginsCoerceValue(bool value) {
			// Writes into Source; on a true result from UpdateSourceProperty the property becomes
			// Source's value.
			if(UpdateSourceProperty(() => Source.AllowTablesToExtendIntoMargins = value))
				return Source.AllowTablesToExtendIntoMargins;
			return value;
		}
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.SimpleViewLayoutOptionsDescription_AllowTablesToExtendIntoMargins)]
		public bool AllowTablesToExtendIntoMargins {
			get { return (bool)GetValue(AllowTablesToExtendIntoMarginsProperty); }
			set { SetValue(AllowTablesToExtendIntoMarginsProperty, value); }
		}
		/// <summary>
		/// Defaults to true in this view, whereas the draft view's counterpart defaults to false.
		/// </summary>
		public static readonly DependencyProperty MatchHorizontalTableIndentsToTextEdgeProperty = DependencyProperty.Register("MatchHorizontalTableIndentsToTextEdge", typeof(bool),
		typeof(DXRichEditSimpleViewLayoutOptions), new FrameworkPropertyMetadata(true,
		(d, e) => ((DXRichEditSimpleViewLayoutOptions)d).OnMatchHorizontalTableIndentsToTextEdgeChanged((bool)e.OldValue, (bool)e.NewValue),
		(d, v) => ((DXRichEditSimpleViewLayoutOptions)d).OnMatchHorizontalTableIndentsToTextEdgeCoerceValue((bool)v)));
		void OnMatchHorizontalTableIndentsToTextEdgeChanged(bool oldValue, bool newValue) { }
		object OnMatchHorizontalTableIndentsToTextEdgeCoerceValue(bool value) {
			// On a true result the property adopts Source's value, otherwise the requested value.
			if(UpdateSourceProperty(() => Source.MatchHorizontalTableIndentsToTextEdge = value))
				return Source.MatchHorizontalTableIndentsToTextEdge;
			return value;
		}
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.SimpleViewLayoutOptionsDescription_MatchHorizontalTableIndentsToTextEdge)]
		public bool MatchHorizontalTableIndentsToTextEdge {
			get { return (bool)GetValue(MatchHorizontalTableIndentsToTextEdgeProperty); }
			set { SetValue(MatchHorizontalTableIndentsToTextEdgeProperty, value); }
		}
		public static readonly DependencyProperty ResizeTablesToFitContentProperty = DependencyProperty.Register("ResizeTablesToFitContent", typeof(bool),
		typeof(DXRichEditSimpleViewLayoutOptions), new FrameworkPropertyMetadata(false,
		(d, e) => ((DXRichEditSimpleViewLayoutOptions)d).OnResizeTablesToFitContentChanged((bool)e.OldValue, (bool)e.NewValue),
		(d, v) => ((DXRichEditSimpleViewLayoutOptions)d).OnResizeTablesToFitContentCoerceValue((bool)v)));
		void OnResizeTablesToFitContentChanged(bool oldValue, bool newValue) { }
		/// <summary>
		/// Passes the flag to Source; when UpdateSourceProperty returns true, a Source that changes
		/// or refuses the value decides what the property ends up holding.
		/// </summary>
		object OnResizeTablesToFitContentCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.ResizeTablesToFitContent = value))
				return Source.ResizeTablesToFitContent;
			return value;
		}
		[DevExpressXtraRichEditLocalizedDescription(SRDescriptions.SimpleViewLayoutOptionsDescription_ResizeTablesToFitContent)]
		public bool ResizeTablesToFitContent {
			get { return (bool)GetValue(ResizeTablesToFitContentProperty); }
			set { SetValue(ResizeTablesToFitContentProperty, value); }
		}
		/// <summary>
		/// Pushes the three Source-backed properties inside one BeginUpdate/EndUpdate pair; line
		/// numbers and padding are not part of Source.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.AllowTablesToExtendIntoMargins = AllowTablesToExtendIntoMargins;
			Source.MatchHorizontalTableIndentsToTextEdge = MatchHorizontalTableIndentsToTextEdge;
			Source.ResizeTablesToFitContent = ResizeTablesToFitContent;
			Source.EndUpdate();
		}
		/// <summary>
		/// Copies the same three properties back from Source.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(AllowTablesToExtendIntoMarginsProperty, Source.AllowTablesToExtendIntoMargins);
			SetPropertyValue(MatchHorizontalTableIndentsToTextEdgeProperty, Source.MatchHorizontalTableIndentsToTextEdge);
			SetPropertyValue(ResizeTablesToFitContentProperty, Source.ResizeTablesToFitContent);
		}
		/// <summary>
		/// Forwards any event to RaiseSpecialPropertyChanged, ignoring the sender and arguments.
		/// </summary>
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable cloning uses this to create a blank instance of this type.
		/// </summary>
		protected override Freezable CreateInstanceCore() { return new DXRichEditSimpleViewLayoutOptions(); }
	}
}
