/*
 * Wraps a DocDocumentExporterCompatibilityOptions held in Source. Its
 * AllowNonLinkedListDefinitions flag is exposed as a WPF dependency property that pushes each set
 * value into Source during coercion and can be bulk-synced in either direction.
 */
namespace DevExpress.Xpf.RichEdit {
	using DevExpress.XtraRichEdit.Export;
	using DevExpress.XtraRichEdit;
	using System.ComponentModel;
	using System.Windows;
	using DevExpress.Xpf.Core;
	public class DXRichEditDocDocumentExporterCompatibilityOptions : DXRichEditOptionsBase<DocDocumentExporterCompatibilityOptions> {
		public static readonly DependencyProperty AllowNonLinkedListDefinitionsProperty = DependencyProperty.Register("AllowNonLinkedListDefinitions", typeof(bool),
		typeof(DXRichEditDocDocumentExporterCompatibilityOptions), new FrameworkPropertyMetadata(false,
		(d, e) => ((DXRichEditDocDocumentExporterCompatibilityOptions)d).OnAllowNonLinkedListDefinitionsChanged((bool)e.OldValue, (bool)e.NewValue),
		(d, v) => ((DXRichEditDocDocumentExporterCompatibilityOptions)d).OnAllowNonLinkedListDefinitionsCoerceValue((bool)v)));
		public DXRichEditDocDocumentExporterCompatibilityOptions() {
		}
		void OnAllowNonLinkedListDefinitionsChanged(bool oldValue, bool newValue) { }
		/// <summary>
		/// Hands the value to Source. When UpdateSourceProperty returns true, the property keeps
		/// what Source reads back; otherwise it keeps the requested value.
		/// </summary>
		object OnAllowNonLinkedListDefinitionsCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.AllowNonLinkedListDefinitions = value))
				return Source.AllowNonLinkedListDefinitions;
			return value;
		}
		[Description("Gets or sets whether to enable list compatibility with previous versions of Microsoft Word. This is a dependency property.")]
		public bool AllowNonLinkedListDefinitions {
			get { return (bool)GetValue(AllowNonLinkedListDefinitionsProperty); }
			set { SetValue(AllowNonLinkedListDefinitionsProperty, value); }
		}
		/// <summary>
		/// Bracketed by BeginUpdate/EndUpdate even for a single assignment, the same shape every
		/// options wrapper here uses.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.AllowNonLinkedListDefinitions = AllowNonLinkedListDefinitions;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(AllowNonLinkedListDefinitionsProperty, Source.AllowNonLinkedListDefinitions);
		}
		/// <summary>
		/// Used by Freezable cloning to create a fresh instance of this type.
		/// </summary>
		protected override Freezable CreateInstanceCore() { return new DXRichEditDocDocumentExporterCompatibilityOptions(); }
	}
}
