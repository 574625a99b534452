// Stand-in for the suite's markup extension base: tells where the extension is used.
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Xpf.DXBinding {
	public abstract class DXMarkupExtensionBase : MarkupExtension {
		protected IProvideValueTarget TargetProvider { get; private set; }
		public sealed override object ProvideValue(IServiceProvider serviceProvider) {
			TargetProvider = serviceProvider == null ? null : serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
			return ProvideValueCore();
		}
		protected abstract object ProvideValueCore();
		/// <summary>
		/// While a template is parsed its target is the parser's shared placeholder, not an element.
		/// </summary>
		protected static bool IsInTemplate(IProvideValueTarget target) {
			return target != null && target.TargetObject != null && target.TargetObject.GetType().FullName == "System.Windows.SharedDp";
		}
		protected static bool IsInBinding(IProvideValueTarget target) {
			return target != null && target.TargetObject is BindingBase;
		}
		protected static bool IsInSetter(IProvideValueTarget target) {
			return target != null && target.TargetObject is Setter;
		}
	}
}
