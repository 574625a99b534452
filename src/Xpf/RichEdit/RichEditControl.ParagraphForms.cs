/*
 * Holds the control's command factory entry point, the table style dialog, and the paragraph and
 * tabs forms built from plain controls in code. The two forms share CreateNumberBox and
 * ReadNumber, which show and read whole numbers in the current culture and fall back to the prior
 * value. On OK each form writes the read values into the object it was given and hands that object
 * to its callback; on cancel nothing is written.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils.Commands;
using DevExpress.Xpf.Core;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.View;
using DevExpress.XtraRichEdit.ViewModel;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The table style dialog, the paragraph and tabs forms, and the control's commands.
	/// </summary>
	public partial class RichEditControl {
		public Command CreateCommand(RichEditCommandId commandId) {
			// The factory gets this control as the target, so every command acts on its engine.
			return RichEditCommandFactory.CreateCommand(this, commandId);
		}
		/// <summary>
		/// Edits the style of the table at the selection; outside a table there is nothing to edit.
		/// </summary>
		public void ShowTableStyleForm() {
			Table table = InnerControl.DocumentModel.Selection.Table;
			// A table without a style also returns, since there is no style to edit.
			if (table == null || table.Style == null)
				return;
			TableStyleViewModel viewModel = TableStyleViewModel.Create(new TableStyleFormControllerParameters(this, table.Style));
			TableStyleView view = new TableStyleView() { DataContext = viewModel };
			// Init runs before the dialog opens, so its preview control is ready when it is first
			// shown.
			viewModel.Init(view.previewRichEditControl);
			if (ShowDialog(view))
				viewModel.ApplyChanges();
		}
		static TextBox CreateNumberBox(int value) {
			return new TextBox() { Text = value.ToString(CultureInfo.CurrentCulture), MinWidth = 80 };
		}
		static int ReadNumber(TextBox box, int value) {
			int result;
			// NumberStyles.Integer rejects group separators, so "1,000" falls back to the given
			// value, as does "abc".
			return int.TryParse(box.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result) ? result : value;
		}
		/// <summary>
		/// The alignment and indents (in model units) of the properties; on OK the callback gets them.
		/// </summary>
		public void ShowParagraphForm(MergedParagraphProperties paragraphProperties, ShowParagraphFormCallback callback, object callbackData, TabsClickCallback tabsCallback) {
			ParagraphProperties info = paragraphProperties.Info;
			// The box lists every ParagraphAlignment value and starts on the paragraph's own.
			ComboBox alignment = new ComboBox() { ItemsSource = Enum.GetValues(typeof(ParagraphAlignment)), SelectedItem = info.Alignment };
			TextBox left = CreateNumberBox(info.LeftIndent), right = CreateNumberBox(info.RightIndent), firstLine = CreateNumberBox(info.FirstLineIndent);
			Button tabs = new Button() { Content = "Tabs...", HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(0, 8, 0, 0), IsEnabled = tabsCallback != null };
			// The button is disabled without a tabs callback, so the handler only runs when one
			// was given; it passes null as its argument.
			tabs.Click += (s, e) => tabsCallback(null);
			// The layout follows the paragraph's direction, so a right-to-left paragraph shows a
			// mirrored form.
			StackPanel content = new StackPanel() { Margin = new Thickness(8), MinWidth = 220, FlowDirection = info.RightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight };
			foreach (UIElement element in new UIElement[] { new TextBlock() { Text = "Alignment:" }, alignment, new TextBlock() { Text = "Left indent:" }, left,
				new TextBlock() { Text = "Right indent:" }, right, new TextBlock() { Text = "First line indent:" }, firstLine, tabs })
				content.Children.Add(element);
			if (!ShowDialog(new DXDialogWindow() { Title = "Paragraph", Content = content }))
				return;
			// The box is not editable and starts with a selection, so SelectedItem holds an enum
			// value here.
			info.Alignment = (ParagraphAlignment)alignment.SelectedItem;
			// Each indent keeps its old value when its text cannot be parsed; no Use flags of the
			// merged properties are touched in this form.
			info.LeftIndent = ReadNumber(left, info.LeftIndent);
			info.RightIndent = ReadNumber(right, info.RightIndent);
			info.FirstLineIndent = ReadNumber(firstLine, info.FirstLineIndent);
			callback(paragraphProperties, callbackData);
		}
		/// <summary>
		/// The tab stops (positions in model units) and the default tab width; on OK the callback
		/// gets them.
		/// </summary>
		public void ShowTabsForm(TabFormattingInfo tabInfo, int defaultTabWidth, ShowTabsFormCallback callback, bool rightToLeft, object callbackData) {
			// The edits go to a copy, so cancel leaves tabInfo as it was.
			ObservableCollection<TabInfo> tabs = new ObservableCollection<TabInfo>(tabInfo);
			ListBox list = new ListBox() { ItemsSource = tabs, MinHeight = 80 };
			TextBox position = CreateNumberBox(0), defaultWidth = CreateNumberBox(defaultTabWidth);
			ComboBox alignment = new ComboBox() { ItemsSource = Enum.GetValues(typeof(TabAlignmentType)), SelectedIndex = 0 };
			Button add = new Button() { Content = "Set" }, remove = new Button() { Content = "Clear" };
			// Each click adds a new entry; an unparsable position reads as 0.
			add.Click += (s, e) => tabs.Add(new TabInfo(ReadNumber(position, 0), (TabAlignmentType)alignment.SelectedItem));
			// With nothing selected the cast yields null and Remove finds nothing to take out.
			remove.Click += (s, e) => tabs.Remove(list.SelectedItem as TabInfo);
			// The list shows each tab stop by its Position.
			list.DisplayMemberPath = "Position";
			StackPanel buttons = new StackPanel() { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 4, 0, 0) };
			buttons.Children.Add(add);
			buttons.Children.Add(remove);
			StackPanel content = new StackPanel() { Margin = new Thickness(8), MinWidth = 220, FlowDirection = rightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight };
			foreach (UIElement element in new UIElement[] { new TextBlock() { Text = "Tab stop position:" }, position, alignment, buttons, list, new TextBlock() { Text = "Default tab stops:" }, defaultWidth })
				content.Children.Add(element);
			if (!ShowDialog(new DXDialogWindow() { Title = "Tabs", Content = content }))
				return;
			// tabInfo is emptied and refilled with the edited stops, in list order.
			tabInfo.Clear();
			tabInfo.AddRange(tabs);
			// An unparsable default width falls back to the width the form was opened with.
			callback(tabInfo, ReadNumber(defaultWidth, defaultTabWidth), callbackData);
		}
	}
}
