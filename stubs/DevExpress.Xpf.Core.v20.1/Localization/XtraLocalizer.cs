// Stand-in for the suite's localization base: the active localizer per string id type, and a
// resource-backed localizer that falls back to the one it was given.
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Data;

namespace DevExpress.Utils.Localization {
	public abstract class XtraLocalizer<T> where T : struct {
		public static XtraLocalizer<T> Active { get; set; }
		public abstract string GetLocalizedString(T id);
	}
	public abstract class DXResXLocalizer<T> : XtraLocalizer<T> where T : struct {
		readonly XtraLocalizer<T> embeddedLocalizer;
		ResourceManager manager;
		protected DXResXLocalizer(XtraLocalizer<T> embeddedLocalizer) {
			this.embeddedLocalizer = embeddedLocalizer;
		}
		protected abstract ResourceManager CreateResourceManagerCore();
		/// <summary>
		/// The resource named after the id wins; without it, or without the resources, the given localizer answers.
		/// </summary>
		public override string GetLocalizedString(T id) {
			string result = null;
			try {
				if (manager == null)
					manager = CreateResourceManagerCore();
				result = manager.GetString(typeof(T).Name + "." + id, CultureInfo.CurrentUICulture);
			}
			catch (MissingManifestResourceException) {
			}
			return result ?? embeddedLocalizer.GetLocalizedString(id);
		}
	}
	/// <summary>
	/// Converts a string id, or its name, to its localized text.
	/// </summary>
	public abstract class StringIdConverter<T> : IValueConverter where T : struct {
		protected abstract XtraLocalizer<T> Localizer { get; }
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			T id;
			if (value is T)
				return Localizer.GetLocalizedString((T)value);
			if (value != null && Enum.TryParse(value.ToString(), out id))
				return Localizer.GetLocalizedString(id);
			return value;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
