/*
 * Wraps an import-side UpdateFieldOptions object, exposing its Date and Time switches as
 * dependency properties that both default to true. Setting either switch sends the value through
 * the base helper into Source during coercion, and the property may then take the value Source
 * holds. The two overrides copy both switches between this wrapper and Source in either direction.
 * The WordML importer wrapper below creates an instance of this class and links it to its
 * importer's UpdateField object.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit.Import;

namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditUpdateFieldOptions: DXRichEditOptionsBase<UpdateFieldOptions> {
		#region Static
		public static readonly DependencyProperty DateProperty = DependencyProperty.Register("Date", typeof(bool), typeof(DXRichEditUpdateFieldOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditUpdateFieldOptions)d).OnDateChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditUpdateFieldOptions)d).OnDateCoerceValue((bool)v)));
		public static readonly DependencyProperty TimeProperty = DependencyProperty.Register("Time", typeof(bool), typeof(DXRichEditUpdateFieldOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditUpdateFieldOptions)d).OnTimeChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditUpdateFieldOptions)d).OnTimeCoerceValue((bool)v)));
		#endregion
		public DXRichEditUpdateFieldOptions() {
		}
		#region Date
		void OnDateChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// The base helper assigns Source.Date. When it returns true, the property takes Source's
		/// current value; otherwise it keeps the requested one. The changed callback is empty, so
		/// nothing else reacts to the change.
		/// </summary>
		object OnDateCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.Date = value))
				return Source.Date;
			return value;
		}
		[Description("Gets or sets whether to update the DATE fields while loading a document. This is a dependency property.")]
		public bool Date { get { return (bool)GetValue(DateProperty); } set { SetValue(DateProperty, value); } }
		#endregion
		#region Time
		void OnTimeChanged(bool oldValue, bool newValue) {
		}
		object OnTimeCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.Time = value))
				return Source.Time;
			return value;
		}
		[Description("Gets or sets whether to update the TIME fields while loading a document. This is a dependency property.")]
		public bool Time { get { return (bool)GetValue(TimeProperty); } set { SetValue(TimeProperty, value); } }
		#endregion
		/// <summary>
		/// Writes both switches into Source inside a single BeginUpdate/EndUpdate block.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Date = Date;
			Source.Time = Time;
			Source.EndUpdate();
		}
		/// <summary>
		/// Copies Date and Time from Source into the dependency properties, the opposite direction
		/// of UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(DateProperty, Source.Date);
			SetPropertyValue(TimeProperty, Source.Time);
		}
		/// <summary>
		/// Freezable cloning uses this, so a clone is of this type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditUpdateFieldOptions();
		}
	}
}
