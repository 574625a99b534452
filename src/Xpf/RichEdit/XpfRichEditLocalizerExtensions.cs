/*
 * Provides XAML markup extensions and value converters that turn rich edit localization ids into
 * display strings. Several static constructors make one localizer call and discard the result, so
 * the localizer type is initialized before any instance does work. The shared base extension
 * returns itself, a plain string, or a one-time binding, depending on where the markup is used.
 * The page margin converters format a control's predefined margins in its current UI unit. The
 * supertip converter adds the keyboard shortcut bound to a command to a menu caption.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Office;
using DevExpress.Office.Design.Internal;
using DevExpress.Portable.Input;
using DevExpress.Utils.Localization;
using DevExpress.Xpf.RichEdit.Localization;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.DXBinding;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office.Internal;
using DevExpress.Utils.Commands;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// Resolves ids through whichever localizer is active when the property is read, not one
	/// captured at construction.
	/// </summary>
	public class RichEditStringIdConverter : StringIdConverter<RichEditControlStringId> {
		static RichEditStringIdConverter() {
			// Calling GetString runs the static initialization of XpfRichEditLocalizer before the
			// converter is first used; the returned string is ignored.
			XpfRichEditLocalizer.GetString(RichEditControlStringId.Caption_BookmarkFormAddButton);
		}
		protected override XtraLocalizer<RichEditControlStringId> Localizer { get { return XtraLocalizer<RichEditControlStringId>.Active; } }
	}


	public abstract class RichEditLocalizerExtensionBase : DXMarkupExtensionBase {
		protected abstract string GetString();
		/// <summary>
		/// Checks run in a fixed order. Inside a template the extension returns itself, so it is
		/// evaluated later for each templated instance. Inside a binding it yields the raw string.
		/// In a setter it is wrapped in a binding.
		/// </summary>
		protected sealed override object ProvideValueCore() {
			if(IsInTemplate(TargetProvider))
				return this;
			if(IsInBinding(TargetProvider))
				return GetString();
			if(IsInSetter(TargetProvider))
				return CreateBinding();
			return GetString();
		}
		BindingBase CreateBinding() {
			// A binding with no Path uses Source itself as its value. OneTime fits because the
			// string is fixed when the binding is created.
			return new Binding() { Mode = BindingMode.OneTime, Source = GetString() };
		}
	}
	public class RichEditLocalizerExtension : RichEditLocalizerExtensionBase {
		static RichEditLocalizerExtension() {
			XpfRichEditLocalizer.GetString(RichEditControlStringId.Caption_BookmarkFormAddButton);
		}
		public RichEditLocalizerExtension() {
		}


		/// <summary>
		/// If the markup leaves this unset, the enum's default value is looked up.
		/// </summary>
		public RichEditControlStringId StringId { get; set; }
		protected override string GetString() {
			// Reads Active on every call, so a localizer that was swapped before evaluation is
			// honoured.
			return XtraLocalizer<RichEditControlStringId>.Active.GetLocalizedString(StringId);
		}
	}


	public class RichEditControlLocalizedStringExtension : MarkupExtension {
		/// <summary>
		/// The parameterless constructor leaves this at the enum's default value.
		/// </summary>
		private readonly RichEditControlStringId stringId;

		static RichEditControlLocalizedStringExtension() {
			XpfRichEditLocalizer.GetString(RichEditControlStringId.Caption_BookmarkFormAddButton);
		}
		public RichEditControlLocalizedStringExtension() {
		}

		public RichEditControlLocalizedStringExtension(RichEditControlStringId stringId) {
			this.stringId = stringId;
		}

		/// <summary>
		/// The service provider is ignored, and the string is looked up again on every evaluation.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return XpfRichEditLocalizer.GetString(stringId);
		}
	}

	public class RichEditLocalizedStringExtension : MarkupExtension {
		private readonly XtraRichEditStringId stringId;
		private readonly BarItemCaptionConverter captionConverter;

		static RichEditLocalizedStringExtension() {
			XtraRichEditLocalizer.GetString(XtraRichEditStringId.Commmon_Name);
		}
		/// <summary>
		/// A new caption converter is created per extension, so no converter state is shared
		/// between usages.
		/// </summary>
		public RichEditLocalizedStringExtension(XtraRichEditStringId stringId) {
			this.stringId = stringId;
			this.captionConverter = new BarItemCaptionConverter();
		}

		public override object ProvideValue(IServiceProvider serviceProvider) {
			string finalText = XtraRichEditLocalizer.GetString(stringId);
			return this.captionConverter.RemoveShortcuts(finalText);
		}
	}

	public abstract class RichEditPageMarginsStringExtension : MarkupExtension, IMultiValueConverter {
		static RichEditPageMarginsStringExtension() {
			XtraRichEditLocalizer.GetString(XtraRichEditStringId.Commmon_Name);
		}
		protected RichEditPageMarginsStringExtension() {
		}

		/// <summary>
		/// Expects values[0] to be the RichEditControl. values[1] is never read but must be
		/// present; with fewer than two values, or with no control or inner control, the result is
		/// an empty string.
		/// </summary>
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			if(values.Length < 2)
				return string.Empty;
			var richEditControl = values[0] as RichEditControl;
			if(richEditControl == null || richEditControl.InnerControl == null)
				return string.Empty;
			// The cast assumes the inner control is an InnerRichEditDocumentServer; any other type
			// throws InvalidCastException.
			DocumentUnit selectedUnit = ((InnerRichEditDocumentServer)richEditControl.InnerControl).UIUnit;
			// The localized format receives Left, Top, Right and Bottom as placeholders {0} to
			// {3}, each converted from twips to the control's UI unit with the default precisions.
			string pageMarginsFormat = XtraRichEditLocalizer.GetString(StringId);
			UIUnitConverter converter = new UIUnitConverter(UnitPrecisionDictionary.DefaultPrecisions);
			PageMargins pageMargins = GetPredefinedMarginsInTwips();
			return string.Format(pageMarginsFormat,
				converter.ToUIUnit(pageMargins.Left, selectedUnit).ToString(),
				converter.ToUIUnit(pageMargins.Top, selectedUnit).ToString(),
				converter.ToUIUnit(pageMargins.Right, selectedUnit).ToString(),
				converter.ToUIUnit(pageMargins.Bottom, selectedUnit).ToString());
		}
		/// <summary>
		/// Conversion is one-way only.
		/// </summary>
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}

		protected abstract XtraRichEditStringId StringId { get; }

		protected abstract PageMargins GetPredefinedMarginsInTwips();
	}

	public class NormalPageMarginsConverter : RichEditPageMarginsStringExtension {
		/// <summary>
		/// Caches the converter per extension object. The first ProvideValue creates a separate
		/// converter, and later calls on the same extension return that same object.
		/// </summary>
		private NormalPageMarginsConverter instance;
		public NormalPageMarginsConverter() {
		}

		protected override XtraRichEditStringId StringId { get { return XtraRichEditStringId.PageMarginsFormat_Normal; } }

		protected override PageMargins GetPredefinedMarginsInTwips() {
			return PageMarginsProvider.GetNormalMarginsInTwips();
		}
		/// <summary>
		/// Returns a converter object rather than a string, so the markup can be used where an
		/// IMultiValueConverter is expected.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			if(this.instance == null)
				this.instance = new NormalPageMarginsConverter();
			return this.instance;
		}
	}

	public class NarrowPageMarginsConverter : RichEditPageMarginsStringExtension {
		private NarrowPageMarginsConverter instance;
		public NarrowPageMarginsConverter() {
		}

		protected override XtraRichEditStringId StringId { get { return XtraRichEditStringId.PageMarginsFormat_Narrow; } }

		protected override PageMargins GetPredefinedMarginsInTwips() {
			return PageMarginsProvider.GetNarrowMarginsInTwips();
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			if(this.instance == null)
				this.instance = new NarrowPageMarginsConverter();
			return this.instance;
		}
	}

	public class ModeratePageMarginsConverter : RichEditPageMarginsStringExtension {
		private ModeratePageMarginsConverter instance;
		public ModeratePageMarginsConverter() {
		}

		protected override XtraRichEditStringId StringId { get { return XtraRichEditStringId.PageMarginsFormat_Moderate; } }

		protected override PageMargins GetPredefinedMarginsInTwips() {
			return PageMarginsProvider.GetModerateMarginsInTwips();
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			if(this.instance == null)
				this.instance = new ModeratePageMarginsConverter();
			return this.instance;
		}
	}

	public class WidePageMarginsConverter : RichEditPageMarginsStringExtension {
		private WidePageMarginsConverter instance;
		public WidePageMarginsConverter() {
		}

		protected override XtraRichEditStringId StringId { get { return XtraRichEditStringId.PageMarginsFormat_Wide; } }

		protected override PageMargins GetPredefinedMarginsInTwips() {
			return PageMarginsProvider.GetWideMarginsInTwips();
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			if(this.instance == null)
				this.instance = new WidePageMarginsConverter();
			return this.instance;
		}
	}

	public class SuperTipHeaderExtension : MarkupExtension, IValueConverter {
		private readonly XtraRichEditStringId menuCaptionStringId;
		private readonly RichEditCommandId commandId;
		private readonly BarItemCaptionConverter captionConverter;

		static SuperTipHeaderExtension() {
			XtraRichEditLocalizer.GetString(XtraRichEditStringId.Commmon_Name);
		}

		/// <summary>
		/// The raw integer is wrapped in a RichEditCommandId so it can be used to look up key
		/// bindings.
		/// </summary>
		public SuperTipHeaderExtension(int commandId, XtraRichEditStringId menuCaptionStringId) {
			this.commandId = new RichEditCommandId(commandId);
			this.menuCaptionStringId = menuCaptionStringId;
			this.captionConverter = new BarItemCaptionConverter();
		}

		/// <summary>
		/// Returning itself lets the same object act as the binding's IValueConverter.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			string menuCaption = XtraRichEditLocalizer.GetString(menuCaptionStringId);
			// Keys stay 0 when the value is not a command-aware control or has no keyboard
			// handler.
			PortableKeys keys = 0;
			ICommandAwareControl<RichEditCommandId> control = value as ICommandAwareControl<RichEditCommandId>;
			if(control != null && control.KeyboardHandler != null)
				keys = control.KeyboardHandler.GetKeys(this.commandId);
			string shortcut = KeysConverter.ToString(keys);
			// When the shortcut text is empty, the caption is used alone. Otherwise, for example,
			// "Bold" with "Ctrl+B" becomes "Bold (Ctrl+B)" before RemoveShortcuts is applied.
			string finalText = String.IsNullOrEmpty(shortcut) ? menuCaption : String.Format("{0} ({1})", menuCaption, shortcut);
			return this.captionConverter.RemoveShortcuts(finalText);
		}
		/// <summary>
		/// Only one-way use is supported; converting back throws.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
