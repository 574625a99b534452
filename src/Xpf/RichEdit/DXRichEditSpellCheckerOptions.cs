/*
 * Exposes five spell-checker settings as WPF dependency properties and keeps them in step with an
 * options object reached through Source. Each property registers a coercion callback that writes
 * the incoming value into Source through UpdateSourceProperty. When that call returns true, the
 * callback adopts Source's value as the effective one. UpdateSourceProperties copies all five
 * current values into Source, UpdateOwnProperties copies them back through SetPropertyValue, and
 * CreateInstanceCore supports Freezable cloning.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The generic argument names the options type whose members this class mirrors one for one.
	/// </summary>
	public class DXRichEditSpellCheckerOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.SpellCheckerOptions> {
		#region AutoDetectDocumentCulture
		/// <summary>
		/// Defaults to true, and both callbacks cast d to this class and the values to bool,
		/// matching the owner and property types given to Register.
		/// </summary>
		public static readonly DependencyProperty AutoDetectDocumentCultureProperty =
			DependencyProperty.Register("AutoDetectDocumentCulture", typeof(bool), typeof(DXRichEditSpellCheckerOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnAutoDetectDocumentCultureChanged((bool)e.OldValue, (bool)e.NewValue), 
				(d, v) => ((DXRichEditSpellCheckerOptions)d).OnAutoDetectDocumentCultureCoerceValue((bool)v)));
		/// <summary>
		/// Left empty because the value already reaches Source during coercion, which WPF runs
		/// before this changed callback.
		/// </summary>
		void OnAutoDetectDocumentCultureChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Example: setting true runs an action that assigns true to
		/// Source.AutoDetectDocumentCulture; if UpdateSourceProperty returns true, the property
		/// takes whatever Source now reports, otherwise it keeps true as requested.
		/// </summary>
		object OnAutoDetectDocumentCultureCoerceValue(bool value) {
			if(UpdateSourceProperty(() => { Source.AutoDetectDocumentCulture = value; }))
				return Source.AutoDetectDocumentCulture;
			return value;
		}
		[Description("Gets or sets whether the spell checker should ignore language settings for document ranges and determine the language automatically. This is a dependency property.")]
		[SuppressMessage("Microsoft.Design", "CA1033:ExplicitInterfaceImplementationMethodsShouldCallBaseClassMethods")]
		public bool AutoDetectDocumentCulture { get { return (bool)GetValue(AutoDetectDocumentCultureProperty); } set { SetValue(AutoDetectDocumentCultureProperty, value); } }
		#endregion
		#region IgnoreNoProof
		/// <summary>
		/// Defaults to false, unlike the two other Boolean settings here, which default to true.
		/// </summary>
		public static readonly DependencyProperty IgnoreNoProofProperty =
			DependencyProperty.Register("IgnoreNoProof", typeof(bool), typeof(DXRichEditSpellCheckerOptions),
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnIgnoreNoProofChanged((bool)e.OldValue, (bool)e.NewValue), 
				(d, v) => ((DXRichEditSpellCheckerOptions)d).OnIgnoreNoProofCoerceValue((bool)v)));
		void OnIgnoreNoProofChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Same pattern as the AutoDetectDocumentCulture coercion: Source's value replaces the
		/// requested one only when UpdateSourceProperty returns true.
		/// </summary>
		object OnIgnoreNoProofCoerceValue(bool value) {
			if(UpdateSourceProperty(() => { Source.IgnoreNoProof = value; }))
				return Source.IgnoreNoProof;
			return value;
		}
		[Description("Gets or sets whether the spell checker should ignore \"no-proof\" settings for text ranges in a document. This is a dependency property.")]
		[SuppressMessage("Microsoft.Design", "CA1033:ExplicitInterfaceImplementationMethodsShouldCallBaseClassMethods")]
		public bool IgnoreNoProof { get { return (bool)GetValue(IgnoreNoProofProperty); } set { SetValue(IgnoreNoProofProperty, value); } }
		#endregion
		#region UpperErrorLimit
		/// <summary>
		/// The default of 2000 is twice the LowerErrorLimit default of 1000, and no validation
		/// callback is registered, so any int reaches the coercion callback.
		/// </summary>
		public static readonly DependencyProperty UpperErrorLimitProperty =
			DependencyProperty.Register("UpperErrorLimit", typeof(int), typeof(DXRichEditSpellCheckerOptions),
			new FrameworkPropertyMetadata(2000, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnUpperErrorLimitChanged((int)e.OldValue, (int)e.NewValue), 
				(d, v) => ((DXRichEditSpellCheckerOptions)d).OnUpperErrorLimitCoerceValue((int)v)));
		void OnUpperErrorLimitChanged(int oldValue, int newValue) {
		}
		/// <summary>
		/// Coerced on its own, with no comparison against LowerErrorLimit made here.
		/// </summary>
		object OnUpperErrorLimitCoerceValue(int value) {
			if(UpdateSourceProperty(() => { Source.UpperErrorLimit = value; }))
				return Source.UpperErrorLimit;
			return value;
		}
		[Description("Gets or sets the number of errors at which the spell check stops. This is a dependency property.")]
		[SuppressMessage("Microsoft.Design", "CA1033:ExplicitInterfaceImplementationMethodsShouldCallBaseClassMethods")]
		public int UpperErrorLimit { get { return (int)GetValue(UpperErrorLimitProperty); } set { SetValue(UpperErrorLimitProperty, value); } }
		#endregion
		#region LowerErrorLimit
		public static readonly DependencyProperty LowerErrorLimitProperty =
			DependencyProperty.Register("LowerErrorLimit", typeof(int), typeof(DXRichEditSpellCheckerOptions),
			new FrameworkPropertyMetadata(1000, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnLowerErrorLimitChanged((int)e.OldValue, (int)e.NewValue), 
				(d, v) => ((DXRichEditSpellCheckerOptions)d).OnLowerErrorLimitCoerceValue((int)v)));
		void OnLowerErrorLimitChanged(int oldValue, int newValue) {
		}
		object OnLowerErrorLimitCoerceValue(int value) {
			if(UpdateSourceProperty(() => { Source.LowerErrorLimit = value; }))
				return Source.LowerErrorLimit;
			return value;
		}
		[Description("Gets or sets the number of misspelled words at which spell check is resumed after it has been stopped due to the high number of misspellings. This is a dependency property.")]
		[SuppressMessage("Microsoft.Design", "CA1033:ExplicitInterfaceImplementationMethodsShouldCallBaseClassMethods")]
		public int LowerErrorLimit { get { return (int)GetValue(LowerErrorLimitProperty); } set { SetValue(LowerErrorLimitProperty, value); } }
		#endregion
		#region ClearErrorsAfterLimitExceeded
		/// <summary>
		/// Defaults to true and follows the same coercion pattern as the other four settings.
		/// </summary>
		public static readonly DependencyProperty ClearErrorsAfterLimitExceededProperty =
			DependencyProperty.Register("ClearErrorsAfterLimitExceeded", typeof(bool), typeof(DXRichEditSpellCheckerOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditSpellCheckerOptions)d).OnClearErrorsAfterLimitExceededChanged((bool)e.OldValue, (bool)e.NewValue), 
				(d, v) => ((DXRichEditSpellCheckerOptions)d).OnClearErrorsAfterLimitExceededCoerceValue((bool)v)));
		void OnClearErrorsAfterLimitExceededChanged(bool oldValue, bool newValue) {
		}
		object OnClearErrorsAfterLimitExceededCoerceValue(bool value) {
			if(UpdateSourceProperty(() => { Source.ClearErrorsAfterLimitExceeded = value; }))
				return Source.ClearErrorsAfterLimitExceeded;
			return value;
		}
		[Description("Specifies whether the spell check stops and the list of misspelled words is cleared when the number of found misspellings exceeds a predefined limit. This is a dependency property.")]
		[SuppressMessage("Microsoft.Design", "CA1033:ExplicitInterfaceImplementationMethodsShouldCallBaseClassMethods")]
		public bool ClearErrorsAfterLimitExceeded { get { return (bool)GetValue(ClearErrorsAfterLimitExceededProperty); } set { SetValue(ClearErrorsAfterLimitExceededProperty, value); } }
		#endregion
		/// <summary>
		/// Pushes all five values into Source between BeginUpdate and EndUpdate, and each getter
		/// read here returns the property's effective, already coerced value.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.AutoDetectDocumentCulture = AutoDetectDocumentCulture;
			Source.IgnoreNoProof = IgnoreNoProof;
			Source.UpperErrorLimit = UpperErrorLimit;
			Source.LowerErrorLimit = LowerErrorLimit;
			Source.ClearErrorsAfterLimitExceeded = ClearErrorsAfterLimitExceeded;
			Source.EndUpdate();
		}
		/// <summary>
		/// Works in the reverse direction, reading each setting from Source and applying it through
		/// SetPropertyValue in the same order used by UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(AutoDetectDocumentCultureProperty, Source.AutoDetectDocumentCulture);
			SetPropertyValue(IgnoreNoProofProperty, Source.IgnoreNoProof);
			SetPropertyValue(UpperErrorLimitProperty, Source.UpperErrorLimit);
			SetPropertyValue(LowerErrorLimitProperty, Source.LowerErrorLimit);
			SetPropertyValue(ClearErrorsAfterLimitExceededProperty, Source.ClearErrorsAfterLimitExceeded);
		}
		/// <summary>
		/// Freezable needs this override so that Clone and related copies produce a
		/// DXRichEditSpellCheckerOptions instead of failing to create an instance.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditSpellCheckerOptions();
		}
	}
}
