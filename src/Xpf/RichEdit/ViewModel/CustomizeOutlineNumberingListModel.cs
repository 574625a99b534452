/*
 * Model for the multi-level numbering dialog, plus helpers for it.
 * CustomizeOutlineNumberingListModel uses a MultiLevelNumberingListFormController and adds a
 * separator choice and a selectable edited level. Switching levels commits the current level
 * through the controller and reloads the properties from the new one. SeparatorItem pairs a
 * separator character with its localized label. ListNumberAlignmentToDisplayTextConverter renders
 * a NumberingFormat as a short sample built from the numbers 1, 2 and 3 in that format, and can be
 * used in XAML as a markup extension.
 */
using System;
using System.Text;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Xpf.RichEdit.ViewModel;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Forms;
using System.Windows.Markup;
using System.Windows.Data;
using System.Globalization;
using System.Threading;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.Office.NumberConverters;
using DevExpress.Office;

namespace DevExpress.Xpf.RichEdit.ViewModel {
	[POCOViewModel]
	public class CustomizeOutlineNumberingListModel : SimpleNumberingListModelBase {
		public static CustomizeOutlineNumberingListModel Create(ListLevelCollection<ListLevel> levels, int levelIndex, IRichEditControl control, int startNumber) {
			return ViewModelSource.Create(() => new CustomizeOutlineNumberingListModel(levels, levelIndex, control, startNumber));
		}
		public MultiLevelNumberingListFormController Controller { get { return (MultiLevelNumberingListFormController)base.Controller; } }

		public CustomizeOutlineNumberingListModel(ListLevelCollection<ListLevel> levels, int levelIndex, IRichEditControl control, int startNumber)
			: base(levels, levelIndex, control) {
			// Tab, space and '\0' separators; the '\0' entry is paired with the None label.
			SeparatorItems = new[] { 
				new SeparatorItem() { 
					Character = '\t', 
					Name = XtraRichEditLocalizer.GetString(XtraRichEditStringId.NumberingListForm_Tab) 
				},
				new SeparatorItem() { 
					Character = ' ', 
					Name = XtraRichEditLocalizer.GetString(XtraRichEditStringId.NumberingListForm_Space) 
				},
				new SeparatorItem() { 
					Character = '\0', 
					Name = XtraRichEditLocalizer.GetString(XtraRichEditStringId.NumberingListForm_None) 
				} 
			};
			// Sets the level index again after the base constructor and overrides the start value
			// with startNumber, then reloads the properties.
			Controller.EditedLevelIndex = levelIndex;
			this.Controller.Start = startNumber;
			UpdateViewModel();
		}

		#region Properties
		public virtual char Separator { get; set; }
		public virtual int EditedLevelIndex { get; set; }
		public virtual SeparatorItem[] SeparatorItems { get; set; }
		#endregion
		#region Commands

		protected void OnSeparatorChanged() {
			Controller.Separator = Separator;
		}
		/// <summary>
		/// Commits the current level through ApplyChanges before the index moves, then reloads the
		/// properties from the newly selected level.
		/// </summary>
		protected void OnEditedLevelIndexChanged() {
			Controller.ApplyChanges();
			Controller.EditedLevelIndex = EditedLevelIndex;
			UpdateViewModel();
		}
		#endregion

		/// <summary>
		/// In addition to the base refresh, syncs the start value, edited level index and separator
		/// from the controller.
		/// </summary>
		protected override void UpdateViewModel() {
			base.UpdateViewModel();
			StartAt = Controller.Start;
			EditedLevelIndex = Controller.EditedLevelIndex;
			Separator = Controller.Separator;
		}
		protected override BulletedListFormController CreateController(ListLevelCollection<ListLevel> sourceLevels) {
			return new MultiLevelNumberingListFormController(sourceLevels);
		}
	}

	public class SeparatorItem {
		public string Name { get; set; }
		public char Character { get; set; }
	} ;
	public class ListNumberAlignmentToDisplayTextConverter : MarkupExtension, IValueConverter {
		#region IValueConverter Members
		readonly LanguageId languageId;
		public ListNumberAlignmentToDisplayTextConverter() {
			// The UI culture's language is captured once, when the converter is created.
			this.languageId = CultureInfoToLanguageIdConverter.GetLanguageId(Thread.CurrentThread.CurrentUICulture);
		}
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if (value is NumberingFormat) {
				NumberingFormat format = (NumberingFormat)value;
				OrdinalBasedNumberConverter converter = OrdinalBasedNumberConverter.CreateConverter(format, languageId);
				string formatStr;
				// RTL formats use their own template from RtlNumberings; any other format gets
				// "{0},{1},{2}...". The Hebrew templates have no placeholders, so the three
				// numbers are ignored, and the Arabic templates put "..." before them.
				if (!SimpleNumberingListModelBase.RtlNumberings.TryGetValue(format, out formatStr))
					formatStr = "{0},{1},{2}...";
				return string.Format(formatStr, converter.ConvertNumber(1), converter.ConvertNumber(2), converter.ConvertNumber(3));
			}
			else
				return value;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		#endregion

		/// <summary>
		/// Returns itself so XAML can use the converter inline as a markup extension.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
	}
}
