/*
 * Combo box editors for table positioning forms that turn the editor's text into typed values. A
 * shared generic base maps enum values to localized string ids and recovers an enum value by
 * matching the text against each localized string. Relative-position editors first try to parse
 * the text as a measurement in DefaultUnitType and store it in TwipsValue. If parsing fails, they
 * look up an alignment enum and store it in AlignValue. Position-type editors only perform the
 * enum lookup, into AnchorType. Concrete horizontal and vertical subclasses supply the static
 * tables that drive the lookups.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows;
using DevExpress.Office;
using DevExpress.Office.Design.Internal;
using DevExpress.Office.Utils;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.RichEdit.Localization;
using DevExpress.Xpf.Utils;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Xpf.RichEdit.UI {
	[DXToolboxBrowsable(false)]
	public abstract class TablePositionComboBoxEditBase<T> : ComboBoxEdit where T : struct {
		/// <summary>
		/// Supplied by each concrete subclass: every enum value the editor understands, paired with
		/// the string id whose localized text is shown for it.
		/// </summary>
		protected abstract Dictionary<T, RichEditControlStringId> Map { get; }
		/// <summary>
		/// Compares the text with XpfRichEditLocalizer.GetString for each entry using ordinary
		/// case-sensitive string equality and returns the first matching key. The match therefore
		/// depends on the current localization. Returns null when nothing matches.
		/// </summary>
		protected T? FindEnumValue(string value) {
			foreach (KeyValuePair<T, RichEditControlStringId> pair in Map) {
				if (value.ToString() == XpfRichEditLocalizer.GetString(pair.Value))
					return pair.Key;
			}
			return null;
		}
	}
	[DXToolboxBrowsable(false)]
	public abstract class TableRelativePositionComboBoxEdit<T> : TablePositionComboBoxEditBase<T> where T : struct {
		/// <summary>
		/// The handler subscribed here keeps TwipsValue and AlignValue in step with every edit
		/// value change. The converter uses the default precision table.
		/// </summary>
		public TableRelativePositionComboBoxEdit() {
			this.UiUnitConverter = new UIUnitConverter(UnitPrecisionDictionary.DefaultPrecisions);
			this.EditValueChanged += OnTableRelativePositionComboBoxEditEditValueChanged;
		}
		/// <summary>
		/// Passed to UIUnit.TryParse as the unit used to interpret the typed text. Defaults to
		/// inches.
		/// </summary>
		public static readonly DependencyProperty DefaultUnitTypeProperty = DependencyPropertyManager.Register("DefaultUnitType", typeof(DocumentUnit), typeof(TableRelativePositionComboBoxEdit<T>), new PropertyMetadata(DocumentUnit.Inch));
		/// <summary>
		/// The change callbacks for TwipsValue and AlignValue have empty bodies, so these
		/// properties only hold the results computed by the edit value handler.
		/// </summary>
		public static readonly DependencyProperty TwipsValueProperty = DependencyPropertyManager.Register("TwipsValue", typeof(int?), typeof(TableRelativePositionComboBoxEdit<T>), new PropertyMetadata(null, OnTwipsValueChanged));
		public static readonly DependencyProperty AlignValueProperty = DependencyPropertyManager.Register("AlignValue", typeof(T?), typeof(TableRelativePositionComboBoxEdit<T>), new PropertyMetadata(null, OnAlignValueChanged));
		public DocumentUnit DefaultUnitType {
			get { return (DocumentUnit)GetValue(TableRelativePositionComboBoxEdit<T>.DefaultUnitTypeProperty); }
			set { SetValue(TableRelativePositionComboBoxEdit<T>.DefaultUnitTypeProperty, value); }
		}
		public int? TwipsValue {
			get { return (int?)GetValue(TableRelativePositionComboBoxEdit<T>.TwipsValueProperty); }
			set { SetValue(TableRelativePositionComboBoxEdit<T>.TwipsValueProperty, value); }
		}
		protected static void OnTwipsValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		}
		public T? AlignValue {
			get { return (T?)GetValue(TableRelativePositionComboBoxEdit<T>.AlignValueProperty); }
			set { SetValue(TableRelativePositionComboBoxEdit<T>.AlignValueProperty, value); }
		}
		protected static void OnAlignValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		}
		public UIUnitConverter UiUnitConverter { get; private set; }
		/// <summary>
		/// The measurement parse is tried before the enum lookup, so text that parses as a
		/// measurement never reaches FindEnumValue. If the text neither parses nor matches a
		/// localized entry, both TwipsValue and AlignValue end up null.
		/// </summary>
		void OnTableRelativePositionComboBoxEditEditValueChanged(object sender, EditValueChangedEventArgs e) {
			UIUnit unit;
			if (UIUnit.TryParse(System.Convert.ToString(e.NewValue), DefaultUnitType, out unit))
			{
				TwipsValue = UiUnitConverter.ToTwipsUnit(unit);
				// Set to default(T), the enum's zero value, rather than null when a measurement is
				// entered.
				AlignValue = default(T);
			}
			else {
				TwipsValue = null;
				AlignValue = FindEnumValue(System.Convert.ToString(e.NewValue));
			}
		}
		public int? CoreValue {
			get;
			set;
		}
	}
	[DXToolboxBrowsable(false)]
	public class TableHorizontalRelativePositionComboBoxEdit : TableRelativePositionComboBoxEdit<HorizontalAlignMode> {
		/// <summary>
		/// Five horizontal alignment modes, each mapped to its positioning-form string id. Adding a
		/// mode here is enough to make FindEnumValue recognize its localized text.
		/// </summary>
		static Dictionary<HorizontalAlignMode, RichEditControlStringId> CreateHorizontalAlignModeTable() {
			Dictionary<HorizontalAlignMode, RichEditControlStringId> result = new Dictionary<HorizontalAlignMode, RichEditControlStringId>();
			result.Add(HorizontalAlignMode.Left, RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentLeft);
			result.Add(HorizontalAlignMode.Right, RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentRight);
			result.Add(HorizontalAlignMode.Center, RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentCenter);
			result.Add(HorizontalAlignMode.Inside, RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentInside);
			result.Add(HorizontalAlignMode.Outside, RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentOutside);
			return result;
		}
		/// <summary>
		/// Built once by the static initializer and shared by every instance. Because the field is
		/// public, changes to it affect the Map of all such editors.
		/// </summary>
		public static Dictionary<HorizontalAlignMode, RichEditControlStringId> HorizontalAlignModeTable = CreateHorizontalAlignModeTable();
		protected override Dictionary<HorizontalAlignMode, RichEditControlStringId> Map {
			get { return HorizontalAlignModeTable; }
		}
	}
	public class TableVerticalRelativePositionComboBoxEdit : TableRelativePositionComboBoxEdit<VerticalAlignMode> {
		/// <summary>
		/// Same shape as the horizontal table, with five vertical alignment modes.
		/// </summary>
		static Dictionary<VerticalAlignMode, RichEditControlStringId> CreateVerticalAlignModeTable() {
			Dictionary<VerticalAlignMode, RichEditControlStringId> result = new Dictionary<VerticalAlignMode, RichEditControlStringId>();
			result.Add(VerticalAlignMode.Top, RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentTop);
			result.Add(VerticalAlignMode.Bottom, RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentBottom);
			result.Add(VerticalAlignMode.Center, RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentCenter);
			result.Add(VerticalAlignMode.Inside, RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentInside);
			result.Add(VerticalAlignMode.Outside, RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentOutside);
			return result;
		}
		/// <summary>
		/// Shared static table returned by Map for every vertical relative-position editor.
		/// </summary>
		public static Dictionary<VerticalAlignMode, RichEditControlStringId> VerticalAlignModeTable = CreateVerticalAlignModeTable();
		protected override Dictionary<VerticalAlignMode, RichEditControlStringId> Map {
			get { return VerticalAlignModeTable; }
		}
	}
	[DXToolboxBrowsable(false)]
	public abstract class TablePositionTypeComboBoxEdit<T> : TablePositionComboBoxEditBase<T> where T : struct {
		/// <summary>
		/// Holds the anchor enum matched from the editor text. It is null when the text matches no
		/// entry. The change callback is empty.
		/// </summary>
		public static readonly DependencyProperty AnchorTypeProperty = DependencyPropertyManager.Register("AnchorType", typeof(T?), typeof(TablePositionTypeComboBoxEdit<T>), new PropertyMetadata(null, OnAnchorTypeChanged));
		public T? AnchorType {
			get { return (T?)GetValue(TablePositionTypeComboBoxEdit<T>.AnchorTypeProperty); }
			set { SetValue(TablePositionTypeComboBoxEdit<T>.AnchorTypeProperty, value); }
		}
		protected static void OnAnchorTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		}
		/// <summary>
		/// Every edit value change is routed through FindEnumValue into AnchorType. No measurement
		/// parsing is attempted here.
		/// </summary>
		public TablePositionTypeComboBoxEdit() {
			this.EditValueChanged += OnTablePositionTypeComboBoxEditEditValueChanged;
		}
		void OnTablePositionTypeComboBoxEditEditValueChanged(object sender, EditValueChangedEventArgs e) {
			AnchorType = FindEnumValue(System.Convert.ToString(e.NewValue));
		}
	}
	[DXToolboxBrowsable(false)]
	public class TableHorizontalPositionTypeComboBoxEdit : TablePositionTypeComboBoxEdit<HorizontalAnchorTypes> {
		/// <summary>
		/// Horizontal anchors offered by the form: column, page and margin.
		/// </summary>
		static Dictionary<HorizontalAnchorTypes, RichEditControlStringId> CreateHorizontalAnchorTypesTable() {
			Dictionary<HorizontalAnchorTypes, RichEditControlStringId> result = new Dictionary<HorizontalAnchorTypes, RichEditControlStringId>();
			result.Add(HorizontalAnchorTypes.Column, RichEditControlStringId.TablePositioningForm_HorizontalPositionTypeColumn);
			result.Add(HorizontalAnchorTypes.Page, RichEditControlStringId.TablePositioningForm_HorizontalPositionTypePage);
			result.Add(HorizontalAnchorTypes.Margin, RichEditControlStringId.TablePositioningForm_HorizontalPositionTypeMargin);
			return result;
		}
		public static Dictionary<HorizontalAnchorTypes, RichEditControlStringId> HorizontalAnchorTypesTable = CreateHorizontalAnchorTypesTable();
		protected override Dictionary<HorizontalAnchorTypes, RichEditControlStringId> Map {
			get { return HorizontalAnchorTypesTable; }
		}
	}
	[DXToolboxBrowsable(false)]
	public class TableVerticalPositionTypeComboBoxEdit : TablePositionTypeComboBoxEdit<VerticalAnchorTypes> {
		/// <summary>
		/// Vertical anchors offered by the form: margin, page and paragraph.
		/// </summary>
		static Dictionary<VerticalAnchorTypes, RichEditControlStringId> CreateVerticalAnchorTypesTable() {
			Dictionary<VerticalAnchorTypes, RichEditControlStringId> result = new Dictionary<VerticalAnchorTypes, RichEditControlStringId>();
			result.Add(VerticalAnchorTypes.Margin, RichEditControlStringId.TablePositioningForm_VerticalPositionTypeMargin);
			result.Add(VerticalAnchorTypes.Page, RichEditControlStringId.TablePositioningForm_VerticalPositionTypePage);
			result.Add(VerticalAnchorTypes.Paragraph, RichEditControlStringId.TablePositioningForm_VerticalPositionTypeParagraph);
			return result;
		}
		/// <summary>
		/// Shared static table returned by Map for every vertical position-type editor.
		/// </summary>
		public static Dictionary<VerticalAnchorTypes, RichEditControlStringId> VerticalAnchorTypesTable = CreateVerticalAnchorTypesTable();
		protected override Dictionary<VerticalAnchorTypes, RichEditControlStringId> Map {
			get { return VerticalAnchorTypesTable; }
		}
	}
}
