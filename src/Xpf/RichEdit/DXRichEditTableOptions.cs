/*
 * Exposes the grid-line visibility setting of a table options object as a WPF dependency property
 * and keeps it synchronised with Source. Coercion writes each new value into Source and adopts
 * Source's value when UpdateSourceProperty returns true, while UpdateSourceProperties and
 * UpdateOwnProperties copy the single setting in either direction.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using DevExpress.XtraRichEdit;

namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditTableOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.TableOptions> {
		#region GridLines
		/// <summary>
		/// Defaults to RichEditTableGridLinesVisibility.Auto, and the coerce callback, not the
		/// empty changed callback, writes the value to Source.
		/// </summary>
		public static readonly DependencyProperty GridLinesProperty =
			DependencyProperty.Register("GridLines", typeof(RichEditTableGridLinesVisibility), typeof(DXRichEditTableOptions),
			new FrameworkPropertyMetadata(RichEditTableGridLinesVisibility.Auto, (d, e) => ((DXRichEditTableOptions)d).OnGridLinesChanged((RichEditTableGridLinesVisibility)e.OldValue, (RichEditTableGridLinesVisibility)e.NewValue),
				(d, v) => ((DXRichEditTableOptions)d).OnGridLinesCoerceValue((RichEditTableGridLinesVisibility)v)));
		void OnGridLinesChanged(RichEditTableGridLinesVisibility oldValue, RichEditTableGridLinesVisibility newValue) {
		}
		object OnGridLinesCoerceValue(RichEditTableGridLinesVisibility value) {
			if(UpdateSourceProperty(() => { Source.GridLines = value; }))
				return Source.GridLines;
			return value;
		}
		[Description("Gets or sets whether the boundaries of cells without borders applied are visible. This is a dependency property.")]
		[SuppressMessage("Microsoft.Design", "CA1033:ExplicitInterfaceImplementationMethodsShouldCallBaseClassMethods")]
		public RichEditTableGridLinesVisibility GridLines { get { return (RichEditTableGridLinesVisibility)GetValue(GridLinesProperty); } set { SetValue(GridLinesProperty, value); } }
		#endregion
		/// <summary>
		/// BeginUpdate and EndUpdate bracket the one assignment, as in the spell-checker options
		/// class.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.GridLines = GridLines;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(GridLinesProperty, Source.GridLines);
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditTableOptions();
		}
	}
}
