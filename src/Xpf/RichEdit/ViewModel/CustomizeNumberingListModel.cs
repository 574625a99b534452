/*
 * View models and value converters for the numbered-list customization dialogs.
 * CustomizeNumberingListViewModelBase owns a BulletedListFormController made by the subclass's
 * CreateController and maps indent settings onto it. SimpleNumberingListModelBase adds number
 * style, alignment and start value. It also keeps the level's display format in step with text
 * edited in a separate RichEditDocumentServer, through a DisplayFormatHelper. Virtual properties
 * follow the DevExpress POCO convention, and the On...Changed methods write new values into the
 * controller. UpdateViewModel copies controller state back into the properties; it runs from the
 * base constructor before subclass fields are set, and again at the end of the subclass
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Utils;
using System.Windows.Data;
using System.Globalization;
using System.Windows;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.DataAnnotations;
using System.Windows.Media;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office.NumberConverters;
using System.Windows.Markup;
using DevExpress.Office;

namespace DevExpress.Xpf.RichEdit.ViewModel {
	/// <summary>
	/// Lets XAML bind a font name string to a FontFamily; any non-string value passes through
	/// unchanged.
	/// </summary>
	public class FontNameToFontFamilyConverter : IValueConverter {
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if (value is string)
				return new FontFamily((string)value);
			else
				return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		#endregion
	}

	/// <summary>
	/// Turns a char into a one-character string for display; other values pass through unchanged.
	/// </summary>
	public class UnicodeCharToTextConverter : IValueConverter {
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if (value is char)
				return ((char)value).ToString();
			else
				return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		#endregion
	}

	[POCOViewModel]
	public abstract class CustomizeNumberingListViewModelBase {
		readonly IRichEditControl control;
		readonly BulletedListFormController controller;

		protected abstract BulletedListFormController CreateController(ListLevelCollection<ListLevel> levels);

		/// <summary>
		/// CreateController is dispatched to the override here, before any subclass constructor
		/// body runs, so overrides can rely only on their argument.
		/// </summary>
		public CustomizeNumberingListViewModelBase(ListLevelCollection<ListLevel> levels, int levelIndex, IRichEditControl control) {
			this.control = control;
			controller = CreateController(levels);
			controller.EditedLevelIndex = levelIndex;
			// The cast on the next line requires the inner control to be an
			// InnerRichEditDocumentServer.
			ValueUnitConverter = this.control.InnerDocumentServer.DocumentModel.UnitConverter;
			DefaultUnitType = ((InnerRichEditDocumentServer)Control.InnerControl).UIUnit;
			// Calls the most-derived override, which therefore runs while that subclass's own
			// fields are still unset.
			UpdateViewModel();
		}

		public IRichEditControl Control { get { return control; } }

		public BulletedListFormController Controller { get { return controller; } }

		public DocumentModelUnitConverter ValueUnitConverter { get; set; }

		public DocumentUnit DefaultUnitType { get; set; }

		#region Properties

		public virtual int AlignedAt { get; set; }

		public virtual int IndentAt { get; set; }

		#endregion

		#region Commands 

		/// <summary>
		/// Changing one indent passes the other one from the controller, so only the edited value
		/// moves; for example, setting AlignedAt keeps LeftIndent as it is.
		/// </summary>
		protected void OnAlignedAtChanged() {
			Controller.AssignControllerIndentValues(AlignedAt, Controller.LeftIndent);
		}

		protected void OnIndentAtChanged() {
			Controller.AssignControllerIndentValues(Controller.CalculateFirstLineIndent(), IndentAt);
		}

		public virtual void OpenFontForm() {
			Controller.ShowFontForm(control);
		}

		public void ApplyChanges() {
			Controller.ApplyChanges();
		}
		#endregion

		/// <summary>
		/// Pulls the edited level's first-line indent and left indent from the controller into the
		/// bound properties.
		/// </summary>
		protected virtual void UpdateViewModel() {
			AlignedAt = Controller.CalculateFirstLineIndent();
			IndentAt = Controller.LeftIndent;
		}
	}

	[POCOViewModel]
	public class SimpleNumberingListModelBase : CustomizeNumberingListViewModelBase {
		DisplayFormatHelper displayFormatHelper;
		RichEditDocumentServer server;
		IInputLanguageService languageService;

		public SimpleNumberingListController Controller { get { return (SimpleNumberingListController)base.Controller; } }
		public SimpleNumberingListModelBase(ListLevelCollection<ListLevel> levels, int levelIndex, IRichEditControl control)
			: base(levels, levelIndex, control) {
			// Resolved before NumberStyleItems is filtered, because IsItemVisible reads it; if the
			// service is missing, every right-to-left format is hidden.
			this.languageService = (IInputLanguageService)control.GetService(typeof(IInputLanguageService));
			// Starts from the extended numbering format list and drops the formats that
			// IsItemVisible rejects.
			this.NumberStyleItems = DevExpress.Office.NumberConverters.OrdinalBasedNumberConverter.GetExtendedNumberingFormatList().Where(i => IsItemVisible(i)).ToList();
			UpdateMinAndMaxValueStart();
			// A separate document server holds the format text edited in the dialog. Its
			// ContentChanged event feeds RichEditText, and the helper converts between that text
			// and the controller's display format for the edited level.
			server = new RichEditDocumentServer();
			server.ContentChanged += ContentChanged;
			displayFormatHelper = new DisplayFormatHelper(server, Controller.EditedLevels, Controller.EditedLevelIndex);
			// Second refresh: the one run from the base constructor happened while
			// displayFormatHelper was null, so the display format had not yet reached the server.
			UpdateViewModel();
		}

		#region Properties

		public virtual ListNumberAlignment NumberPosition { get; set; }
		public virtual NumberingFormat NumberStyle { get; set; }
		public virtual decimal StartAt { get; set; }
		public virtual decimal MaxStartValue { get; set; }
		public virtual decimal MinStartValue { get; set; }
		public virtual string RichEditText { get; set; }
		public virtual List<NumberingFormat> NumberStyleItems { get; set; }

		/// <summary>
		/// Right-to-left formats mapped to the sample template shown for them in the style list.
		/// The keys also mark the formats that IsItemVisible filters by installed input languages.
		/// </summary>
		static public Dictionary<NumberingFormat, string> RtlNumberings = new Dictionary<NumberingFormat, string> {
			{ NumberingFormat.LowerLetterHebrew, "...א...י,י" + '\u202c' + "א" + '\u202c' + "...כ" + '\u202C' },
			{ NumberingFormat.UpperLetterHebrew, "...א...ת,ת" + '\u202c' + "א" + '\u202c' + "...תת" + '\u202C' },
			{ NumberingFormat.Arabic1, "...{0},{1},{2}" },
			{ NumberingFormat.ArabicAbjad, "...{0},{1},{2}" }
		};
		/// <summary>
		/// Non-RTL formats are always shown. The Hebrew formats need a Hebrew input language
		/// installed, and the two Arabic formats need an Arabic one.
		/// </summary>
		bool IsItemVisible(NumberingFormat format) {
			if (RtlNumberings.ContainsKey(format)) {
				if (languageService == null)
					return false;
				return (languageService.HasHebrewLanguagesInstalled && (format == NumberingFormat.LowerLetterHebrew || format == NumberingFormat.UpperLetterHebrew)) ||
					(languageService.HasArabicLanguagesInstalled && (format == NumberingFormat.Arabic1 || format == NumberingFormat.ArabicAbjad));
			}
			return true;
		}

		#endregion


		#region Methods

		/// <summary>
		/// Copies the edited text into the server, then lets the helper rebuild the display format
		/// string from it. The null check covers calls made during construction.
		/// </summary>
		protected void OnRichEditTextChanged() {
			server.Text = RichEditText;
			if (displayFormatHelper != null)
				Controller.DisplayFormat = displayFormatHelper.GetDisplayFormatString();
		}
		/// <summary>
		/// Clamps the lower bound at zero: a converter minimum of -1 gives 0, while a minimum of 1
		/// stays 1. The maximum is taken as is.
		/// </summary>
		protected internal virtual void UpdateMinAndMaxValueStart(long minValue, long maxValue) {
			MinStartValue = Math.Max(0, minValue);
			MaxStartValue = maxValue;
		}

		/// <summary>
		/// Edits made in the server flow back to the bound text property.
		/// </summary>
		void ContentChanged(object sender, EventArgs e) {
			RichEditText = server.Text;
		}
		#endregion

		#region Commands

		/// <summary>
		/// The decimal is truncated to int, so 3.7 becomes 3, and a value outside the int range
		/// throws OverflowException. The sample format is then refreshed.
		/// </summary>
		protected void OnStartAtChanged() {
			Controller.Start = (int)StartAt;
			UpdateNumberFormat();
		}

		protected void OnNumberPositionChanged() {
			Controller.Alignment = NumberPosition;
		}

		/// <summary>
		/// A new style can change the valid start range, so the bounds are recomputed before the
		/// display format is regenerated.
		/// </summary>
		protected void OnNumberStyleChanged() {
			Controller.Format = NumberStyle;
			UpdateMinAndMaxValueStart();
			UpdateNumberFormat();
		}
		#endregion
		/// <summary>
		/// The bounds come from the ordinal converter that the controller returns for its current
		/// format.
		/// </summary>
		void UpdateMinAndMaxValueStart() {
			OrdinalBasedNumberConverter ordinalNumberConverter = Controller.GetOrdinalNumberConverter();
			UpdateMinAndMaxValueStart(ordinalNumberConverter.MinValue, ordinalNumberConverter.MaxValue);
		}
		protected override BulletedListFormController CreateController(ListLevelCollection<ListLevel> sourceLevels) {
			return new SimpleNumberingListController(sourceLevels);
		}

		/// <summary>
		/// Pushes the controller's display format into the server document; skipped while the
		/// helper does not exist yet.
		/// </summary>
		void UpdateNumberFormat() {
			if (displayFormatHelper != null)
				displayFormatHelper.SetDisplayFormat(Controller.DisplayFormat);
		}

		/// <summary>
		/// Refreshes the base indents first, then number style, alignment and start value, and
		/// finally the server text for the display format.
		/// </summary>
		protected override void UpdateViewModel() {
			base.UpdateViewModel();
			NumberStyle = Controller.Format;
			NumberPosition = Controller.Alignment;
			StartAt = Controller.Start;
			UpdateNumberFormat();
		}

	}

	/// <summary>
	/// Numbered-list dialog model. Create returns a ViewModelSource proxy so the property change
	/// handlers run.
	/// </summary>
	[POCOViewModel]
	public class CustomizeNumberingListModel : SimpleNumberingListModelBase {
		public static CustomizeNumberingListModel Create(ListLevelCollection<ListLevel> levels, int levelIndex, IRichEditControl control, int startNumber) {
			return ViewModelSource.Create(() => new CustomizeNumberingListModel(levels, levelIndex, control, startNumber));
		}
		public CustomizeNumberingListModel(ListLevelCollection<ListLevel> levels, int levelIndex, IRichEditControl control, int startNumber)
			: base(levels, levelIndex, control) {
		}

	}
}
