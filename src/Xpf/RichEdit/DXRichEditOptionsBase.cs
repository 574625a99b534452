using System;
using System.Reflection;
using System.Windows;
using DevExpress.Utils.Controls;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The base of the bindable option wrappers. A wrapper writes each property through to its
	/// engine object (Source) while the property is coerced, and follows Source when the engine
	/// changes it. When a Source is first set, the values set on the wrapper before reach it
	/// through UpdateSourceProperties, and what Source then keeps is read back.
	/// </summary>
	public abstract class DXRichEditOptionsBase<T> : Freezable where T : BaseOptions {
		T source;
		bool isUpdatingOwnProperties;
		bool isUpdatingSource;

		public T Source { get { return source; } }
		public event EventHandler SpecialPropertyChanged;

		/// <summary>
		/// Swaps the engine object: stops listening to the old one and listens to the new one.
		/// </summary>
		protected internal void SetSource(T source) {
			if (ReferenceEquals(this.source, source))
				return;
			if (this.source != null)
				this.source.Changed -= OnSourceOptionsChanged;
			this.source = source;
			if (source == null)
				return;
			source.Changed += OnSourceOptionsChanged;
			OnSourceChanged();
		}
		protected virtual void OnSourceChanged() {
			isUpdatingSource = true;
			try {
				UpdateSourceProperties();
			}
			finally {
				isUpdatingSource = false;
			}
			CopyOwnPropertiesFromSource();
		}
		/// <summary>
		/// Stops listening to Source and forgets it.
		/// </summary>
		protected internal virtual void Invalidate() {
			if (source != null)
				source.Changed -= OnSourceOptionsChanged;
			source = null;
		}
		protected abstract void UpdateSourceProperties();
		protected abstract void UpdateOwnProperties();

		/// <summary>
		/// Runs the write to Source and says whether it ran: not without a Source, nor while the
		/// own properties are being copied from Source.
		/// </summary>
		protected bool UpdateSourceProperty(Action update) {
			if (source == null || isUpdatingOwnProperties)
				return false;
			isUpdatingSource = true;
			try {
				update();
			}
			finally {
				isUpdatingSource = false;
			}
			return true;
		}
		/// <summary>
		/// Sets a property without writing it back to Source.
		/// </summary>
		protected void SetPropertyValue(DependencyProperty property, object value) {
			bool wasUpdating = isUpdatingOwnProperties;
			isUpdatingOwnProperties = true;
			try {
				SetCurrentValue(property, value);
			}
			finally {
				isUpdatingOwnProperties = wasUpdating;
			}
		}
		void OnSourceOptionsChanged(object sender, EventArgs e) {
			if (!isUpdatingSource)
				CopyOwnPropertiesFromSource();
		}
		void CopyOwnPropertiesFromSource() {
			bool wasUpdating = isUpdatingOwnProperties;
			isUpdatingOwnProperties = true;
			try {
				UpdateOwnProperties();
			}
			finally {
				isUpdatingOwnProperties = wasUpdating;
			}
		}
		protected void RaiseSpecialPropertyChanged() {
			EventHandler handler = SpecialPropertyChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
		/// <summary>
		/// Gives every value property of the wrapper its default back, and so to Source as well;
		/// nested option objects keep their own values.
		/// </summary>
		public virtual void Reset() {
			foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)) {
				DependencyProperty property = field.GetValue(null) as DependencyProperty;
				if (property != null && !property.ReadOnly && (property.PropertyType.IsValueType || property.PropertyType == typeof(string)))
					ResetProperty(property);
			}
		}
		protected void ResetProperty(DependencyProperty property) {
			SetValue(property, property.GetMetadata(GetType()).DefaultValue);
		}
		protected static TValue GetDefaultValue<TValue>(DependencyProperty property) {
			return (TValue)property.DefaultMetadata.DefaultValue;
		}
	}
}
