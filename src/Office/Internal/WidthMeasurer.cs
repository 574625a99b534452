/*
 * Sizes tab grids and combo boxes to fit their widest content so that groups of controls line up.
 * A tab grid group takes the largest of the first grid's current width and the other grids'
 * unconstrained desired widths. A combo box is measured by selecting the item whose text is widest
 * in the control's font and measuring the box with that selection. The result is never below the
 * box's MinWidth, and the group overloads apply one shared width to every box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Office.Utils;
using DevExpress.Xpf.Editors;
using System.Windows.Media;

namespace DevExpress.Office.Internal {
	public static class WidthMeasurer {
		public static void SetDesiredTabWidth(Grid[] tabGrids) {
			double desiredWidth = GetDesiredTabWidth(tabGrids);
			foreach (Grid grid in tabGrids)
				grid.Width = desiredWidth;
		}

		static double GetDesiredTabWidth(Grid[] tabGrids) {
			int count = tabGrids.Length;
			// A tab grid array with fewer than two grids is rejected through
			// Exceptions.ThrowInvalidOperationException.
			if (count <= 1)
				Exceptions.ThrowInvalidOperationException("Incorrect items count!");
			// The first grid is not measured; its ActualWidth from the last layout pass is the
			// starting value. For example, 80 against desired widths of 60 and 95 gives 95.
			double result = tabGrids[0].ActualWidth;
			for (int i = 1; i < count; i++) {
				Grid grid = tabGrids[i];
				// An infinite available size yields the width the grid wants with no constraint.
				grid.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
				result = Math.Max(result, grid.DesiredSize.Width);
			}
			return result;
		}

		public delegate string ItemTextAccessor(object item);

		public static void SetDesiredWidth(ComboBoxEdit comboBox, IEnumerable itemSource) {
			comboBox.Width = MeasureDesiredWidth(comboBox, itemSource);
		}

		public static void SetDesiredWidth(ComboBoxEdit comboBox, IEnumerable itemSource, ItemTextAccessor getText) {
			comboBox.Width = MeasureDesiredWidth(comboBox, itemSource, getText);
		}

		public static void SetDesiredWidth(ComboBoxEdit comboBox1, ComboBoxEdit comboBox2, IEnumerable itemSource1, IEnumerable itemSource2) {
			SetDesiredWidth(new ComboBoxEdit[] { comboBox1, comboBox2 }, new IEnumerable[] { itemSource1, itemSource2 });
		}

		public static void SetDesiredWidth(ComboBoxEdit[] comboBoxes, IEnumerable[] itemSources) {
			double maxWidth = 0;
			int count = comboBoxes.Length;
			// Boxes and item sources are paired by index, so the two arrays must be the same
			// length.
			if (count != itemSources.Length)
				Exceptions.ThrowInvalidOperationException("Incorrect items count!");
			for (int i = 0; i < count; i++)
				maxWidth = Math.Max(maxWidth, MeasureDesiredWidth(comboBoxes[i], itemSources[i]));
			for (int i = 0; i < count; i++)
				comboBoxes[i].Width = maxWidth;
		}
		public static void SetDesiredWidth(ComboBoxEdit[] comboBoxes, IEnumerable itemSource) {
			// Only the first box is measured, so its font and MinWidth decide the width given to
			// every box in the array.
			double width = MeasureDesiredWidth(comboBoxes[0], itemSource);
			foreach (ComboBoxEdit comboBox in comboBoxes)
				comboBox.Width = width;
		}

		static double MeasureDesiredWidth(ComboBoxEdit comboBox, IEnumerable itemSource) {
			return MeasureDesiredWidth(comboBox, itemSource, (item) => { return item.ToString(); });
		}

		static double MeasureDesiredWidth(ComboBoxEdit comboBox, IEnumerable itemSource, ItemTextAccessor getText) {
			// Setting the selection is a side effect, and the widest item stays selected after
			// measuring.
			comboBox.SelectedItem = FindBiggestItem(comboBox, itemSource, getText);
			comboBox.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
			return Math.Max(comboBox.MinWidth, comboBox.DesiredSize.Width);
		}

		public static double MeasureTextWidth(System.Windows.Controls.Control control, string text) {
			Typeface typeface = new Typeface(control.FontFamily, control.FontStyle, control.FontWeight, control.FontStretch);
			// The text is shaped left to right in the current UI culture; the brush has no effect
			// on the width.
			FormattedText ft = new FormattedText(text, System.Globalization.CultureInfo.CurrentUICulture, System.Windows.FlowDirection.LeftToRight, typeface, control.FontSize, System.Windows.Media.Brushes.Black);
			return ft.Width;
		}

		static object FindBiggestItem(ComboBoxEdit comboBox, IEnumerable itemSource, ItemTextAccessor getText) {
			object result = null;
			// Because the width starts at zero and the comparison is strict, an empty source or
			// empty texts leave the result null, and a tie keeps the earliest item.
			double width = 0;
			foreach (object item in itemSource) {
				double itemWidth = MeasureTextWidth(comboBox, getText(item));
				if (itemWidth > width) {
					result = item;
					width = itemWidth;
				}
			}
			return result;
		}
	}
}
