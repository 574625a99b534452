/*
 * Shows the list, font and symbol dialogs through the control's ShowDialog helper. Each list form
 * reads the list levels and the level index from the selection and returns without a dialog when
 * the selection has no list. The font form builds plain controls in code, compares their values
 * with the merged properties and sets the Use flag of each value it changes before calling back.
 * The symbol form's content writes the chosen font and character into the view model and decides,
 * with its keep-open flag, whether OK closes the window.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.RichEdit.UI;
using DevExpress.Xpf.RichEdit.ViewModel;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The list, font and symbol forms of the control.
	/// </summary>
	public partial class RichEditControl {
		/// <summary>
		/// Customizes the bulleted list at the selection; outside a list there is nothing to customize.
		/// </summary>
		public void ShowBulletedListForm() {
			Selection selection = InnerControl.DocumentModel.Selection;
			// A null ListLevels means the selection is not in a list; returning here also keeps
			// the indexing further down from running.
			if (selection.ListLevels == null)
				return;
			// The selection's own levels are passed, so ApplyChanges edits the document's list
			// directly.
			CustomizeBulletedListViewModel viewModel = CustomizeBulletedListViewModel.Create(selection.ListLevels, selection.ListLevelIndex, this);
			if (ShowDialog(new BulletedListView() { DataContext = viewModel }))
				viewModel.ApplyChanges();
		}
		public void ShowNumberingListForm() {
			Selection selection = InnerControl.DocumentModel.Selection;
			if (selection.ListLevels == null)
				return;
			// The edited level's Start value seeds the dialog's start number; the index comes from
			// the same selection, so it is expected to fall within ListLevels.
			CustomizeNumberingListModel viewModel = CustomizeNumberingListModel.Create(selection.ListLevels, selection.ListLevelIndex, this, selection.ListLevels[selection.ListLevelIndex].Start);
			if (ShowDialog(new NumberingListView() { DataContext = viewModel }))
				viewModel.ApplyChanges();
		}
		/// <summary>
		/// Switching the edited level applies the view model's changes to the levels it was given,
		/// so it edits a copy of the list, which reaches the document on OK.
		/// </summary>
		public void ShowOutlineNumberingListForm() {
			Selection selection = InnerControl.DocumentModel.Selection;
			if (selection.ListLevels == null)
				return;
			ListLevelCollection<ListLevel> levels = new ListLevelCollection<ListLevel>();
			// Each level is cloned, so the document keeps its levels while the user switches
			// between levels in the dialog.
			levels.AddRange(selection.ListLevels.Select(level => level.Clone()));
			CustomizeOutlineNumberingListModel viewModel = CustomizeOutlineNumberingListModel.Create(levels, selection.ListLevelIndex, this, levels[selection.ListLevelIndex].Start);
			// On cancel the clones are simply dropped and the document's list stays as it was.
			if (!ShowDialog(new OutlineNumberingListView() { DataContext = viewModel }))
				return;
			viewModel.ApplyChanges();
			// The clones were built from the same collection, so both have the same count and
			// level i maps to level i.
			for (int i = 0; i < levels.Count; i++)
				selection.ListLevels[i].CopyFrom(levels[i]);
		}
		/// <summary>
		/// With keepOpenAfterApply, OK inserts the symbol and the form stays open until it is
		/// cancelled; otherwise OK applies the symbol and closes.
		/// </summary>
		public void ShowSymbolForm(RichEditInsertSymbolViewModel viewModel, bool keepOpenAfterApply) {
			// The dialog result is ignored because the content applies the symbol itself, from
			// CanCloseWithOKResult, OnOk or OnApply.
			ShowDialog(new DXDialogWindow() { Title = "Symbol", Content = new SymbolFormContent(viewModel, keepOpenAfterApply) });
		}
		/// <summary>
		/// A value the user changes becomes set in the merged properties, which go to the callback on OK.
		/// </summary>
		public void ShowFontForm(MergedCharacterProperties characterProperties, ShowFontFormCallback callback, object callbackData) {
			CharacterFormattingBase info = characterProperties.Info;
			ComboBox fontName = CreateFontNameBox(info.FontName);
			// DoubleFontSize holds twice the point size, so 23 shows as "11.5".
			TextBox fontSize = new TextBox() { Text = (info.DoubleFontSize / 2f).ToString(CultureInfo.CurrentCulture) };
			CheckBox bold = new CheckBox() { Content = "Bold", IsChecked = info.FontBold };
			CheckBox italic = new CheckBox() { Content = "Italic", IsChecked = info.FontItalic };
			// Any underline type counts as checked here, so a double underline also shows a ticked
			// box.
			CheckBox underline = new CheckBox() { Content = "Underline", IsChecked = info.FontUnderlineType != UnderlineType.None };
			StackPanel content = new StackPanel() { Margin = new Thickness(8), MinWidth = 220 };
			foreach (UIElement element in new UIElement[] { new TextBlock() { Text = "Font:" }, fontName, new TextBlock() { Text = "Size:" }, fontSize, bold, italic, underline })
				content.Children.Add(element);
			if (!ShowDialog(new DXDialogWindow() { Title = "Font", Content = content }))
				return;
			CharacterFormattingOptions options = characterProperties.Options;
			// Only a value that differs from the start gets its Use flag set; untouched values
			// keep the flags the merged properties came with.
			if (fontName.Text != info.FontName) {
				info.FontName = fontName.Text;
				options.UseFontName = true;
			}
			float size;
			// Unparsable text leaves the size alone. Sizes round to half points: "11.3" gives
			// Math.Round(22.6) = 23, the same as 11.5, so no change is recorded.
			if (float.TryParse(fontSize.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out size) && (int)Math.Round(size * 2) != info.DoubleFontSize) {
				info.DoubleFontSize = (int)Math.Round(size * 2);
				options.UseDoubleFontSize = true;
			}
			if (bold.IsChecked != info.FontBold) {
				info.FontBold = bold.IsChecked == true;
				options.UseFontBold = true;
			}
			if (italic.IsChecked != info.FontItalic) {
				info.FontItalic = italic.IsChecked == true;
				options.UseFontItalic = true;
			}
			if (underline.IsChecked != (info.FontUnderlineType != UnderlineType.None)) {
				// A ticked box becomes Single only when the underline state flips from none; an
				// existing double underline that stays ticked is not rewritten.
				info.FontUnderlineType = underline.IsChecked == true ? UnderlineType.Single : UnderlineType.None;
				options.UseFontUnderlineType = true;
			}
			callback(characterProperties, callbackData);
		}
		static ComboBox CreateFontNameBox(string fontName) {
			// The box is editable, so a font name outside the sorted system list can still be
			// typed.
			return new ComboBox() { IsEditable = true, ItemsSource = Fonts.SystemFontFamilies.Select(f => f.Source).OrderBy(n => n).ToList(), Text = fontName };
		}

		class SymbolFormContent : StackPanel, IDialogContent {
			readonly RichEditInsertSymbolViewModel viewModel;
			readonly bool keepOpenAfterApply;
			readonly ComboBox fontName;
			readonly TextBox character = new TextBox() { MaxLength = 1, FontSize = 24, MinWidth = 40 };
			public SymbolFormContent(RichEditInsertSymbolViewModel viewModel, bool keepOpenAfterApply) {
				this.viewModel = viewModel;
				this.keepOpenAfterApply = keepOpenAfterApply;
				Margin = new Thickness(8);
				fontName = CreateFontNameBox(viewModel.FontName);
				// A '\0' char means the view model has no symbol yet, so the box starts empty.
				if (viewModel.UnicodeChar != '\0')
					character.Text = viewModel.UnicodeChar.ToString();
				if (!string.IsNullOrEmpty(viewModel.FontName))
					character.FontFamily = new FontFamily(viewModel.FontName);
				// The preview follows only list picks; a typed name leaves SelectedItem null and
				// the glyph keeps its last font.
				fontName.SelectionChanged += (s, e) => {
					if (fontName.SelectedItem != null)
						character.FontFamily = new FontFamily((string)fontName.SelectedItem);
				};
				Children.Add(new TextBlock() { Text = "Font:" });
				Children.Add(fontName);
				Children.Add(new TextBlock() { Text = "Character:" });
				Children.Add(character);
			}
			void Apply() {
				viewModel.FontName = fontName.Text;
				// An empty box keeps the view model's previous character; the font name is written
				// either way.
				if (character.Text.Length > 0)
					viewModel.UnicodeChar = character.Text[0];
				viewModel.ApplyChanges();
			}
			/// <summary>
			/// Returning false after Apply inserts the symbol but keeps the window open for the
			/// next one.
			/// </summary>
			public bool CanCloseWithOKResult() {
				if (!keepOpenAfterApply)
					return true;
				Apply();
				return false;
			}
			/// <summary>
			/// OK and Apply both go through Apply, so both write the font and the character before
			/// ApplyChanges.
			/// </summary>
			public void OnOk() {
				Apply();
			}
			public void OnApply() {
				Apply();
			}
		}
	}
}
