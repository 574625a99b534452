// Stand-in for what the table style dialog leans on: validation arguments and error types, the
// message box, font size checks, form callbacks, and the commands that change the borders of the
// cells a control edits (on a preview control, the borders of the style region it previews).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraEditors.DXErrorProvider {
	public enum ErrorType { None, Default, Information, Warning, Critical }
}
namespace DevExpress.Xpf.Editors {
	public class ValidationEventArgs : EventArgs {
		public ValidationEventArgs(object value) {
			Value = value;
			IsValid = true;
		}
		public object Value { get; private set; }
		public bool IsValid { get; set; }
		public XtraEditors.DXErrorProvider.ErrorType ErrorType { get; set; }
		public object ErrorContent { get; set; }
	}
}
namespace DevExpress.Xpf.Core {
	public static class DXMessageBox {
		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) {
			// Shows the standard WPF MessageBox with the same four arguments, unlike the library's
			// DXMessageBox, which opens its own themed window.
			return MessageBox.Show(messageBoxText, caption, button, icon);
		}
	}
}
namespace DevExpress.Portable {
	public enum PortableDialogResult { None, OK, Cancel }
}
namespace DevExpress.XtraRichEdit.Forms {
	public interface IFormOwner {
	}
}
namespace DevExpress.XtraRichEdit.Utils.Internal {
	public static class EditStyleHelper {
		public const int MinFontSize = 1;
		public const int MaxFontSize = 1638;
		/// <summary>
		/// A size in points, whole or half, within the allowed range; given back in half-points.
		/// </summary>
		public static bool IsFontSizeValid(object value, out string errorMessage, out int doubleFontSize) {
			double size;
			doubleFontSize = 0;
			if (value == null || !double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out size) || Math.Abs(size * 2 - Math.Round(size * 2)) > 1e-6) {
				errorMessage = "The number is not valid.";
				return false;
			}
			if (size < MinFontSize || size > MaxFontSize) {
				errorMessage = string.Format(CultureInfo.CurrentCulture, "The number must be between {0} and {1}.", MinFontSize, MaxFontSize);
				return false;
			}
			errorMessage = null;
			doubleFontSize = (int)Math.Round(size * 2);
			return true;
		}
	}
}
namespace DevExpress.XtraRichEdit {
	public delegate void ShowParagraphFormCallback(MergedParagraphProperties properties, object callbackData);
	public delegate void ShowTabsFormCallback(TabFormattingInfo tabInfo, int defaultTabWidth, object callbackData);
	public delegate DevExpress.Portable.PortableDialogResult TabsClickCallback(Forms.IFormOwner formOwner);
}
namespace DevExpress.Utils.Commands {
	/// <summary>
	/// Only EditValue is kept here, while the library's ICommandUIState also carries Enabled,
	/// Checked and Visible, so no command state beyond the edited value can be read or set.
	/// </summary>
	public interface ICommandUIState {
		object EditValue { get; set; }
	}
	public class DefaultCommandUIState : ICommandUIState {
		public object EditValue { get; set; }
	}
	/// <summary>
	/// The library's Command also offers Execute, CanExecute and UpdateUIState, but this one
	/// declares only ForceExecute, so a command here always runs without first checking whether it
	/// is enabled.
	/// </summary>
	public abstract class Command {
		public virtual ICommandUIState CreateDefaultCommandUIState() {
			return new DefaultCommandUIState();
		}
		public abstract void ForceExecute(ICommandUIState state);
	}
}
namespace DevExpress.XtraRichEdit.Commands {
	using DevExpress.Utils.Commands;
	/// <summary>
	/// A command on the borders a control edits: those of the style region a preview control
	/// previews, otherwise those of the selected table's first cell style.
	/// </summary>
	public abstract class TableCellsBorderCommand : Command {
		protected TableCellsBorderCommand(IRichEditControl control) {
			Control = control;
		}
		protected IRichEditControl Control { get; private set; }
		protected ITableBorders Borders {
			get {
				IPreviewRichEditControl preview = Control as IPreviewRichEditControl;
				if (preview != null)
					return preview.CurrentBorders;
				Table table = Control.InnerControl.DocumentModel.Selection.Table;
				return table != null && table.Style != null ? table.Style.GetConditionalStyle(ConditionalTableStyleFormattingTypes.WholeTable).Cell.Borders : null;
			}
		}
		/// <summary>
		/// The line that borders are drawn with, kept by the control's engine.
		/// </summary>
		protected BorderInfoCore Pen { get { return Control.InnerControl.TableBorderPen; } }
		protected IEnumerable<BorderBase> DrawnBorders {
			get {
				ITableBorders borders = Borders;
				if (borders == null)
					yield break;
				foreach (BorderBase border in new[] { borders.TopBorder, borders.RightBorder, borders.BottomBorder, borders.LeftBorder, borders.InsideHorizontalBorder, borders.InsideVerticalBorder })
					if (border.Style != BorderLineStyle.None && border.Style != BorderLineStyle.Nil)
						yield return border;
			}
		}
	}
	public class ChangeTableCellsBorderLineStyleCommand : TableCellsBorderCommand {
		public ChangeTableCellsBorderLineStyleCommand(IRichEditControl control)
			: base(control) {
		}
		public override void ForceExecute(ICommandUIState state) {
			BorderInfoCore line = state.EditValue as BorderInfoCore;
			if (line == null)
				return;
			Pen.Style = line.Style;
			foreach (BorderBase border in DrawnBorders)
				border.Info.Style = line.Style;
		}
	}
	public class ChangeTableCellsBorderLineWeightCommand : TableCellsBorderCommand {
		public ChangeTableCellsBorderLineWeightCommand(IRichEditControl control)
			: base(control) {
		}
		public override void ForceExecute(ICommandUIState state) {
			int width = Convert.ToInt32(state.EditValue, CultureInfo.InvariantCulture);
			Pen.Width = width;
			foreach (BorderBase border in DrawnBorders)
				border.Info.Width = width;
		}
	}
	public class ChangeTableCellsBorderColorCommand : TableCellsBorderCommand {
		public ChangeTableCellsBorderColorCommand(IRichEditControl control)
			: base(control) {
		}
		public override void ForceExecute(ICommandUIState state) {
			System.Drawing.Color color = (System.Drawing.Color)state.EditValue;
			Pen.Color = color;
			foreach (BorderBase border in DrawnBorders)
				border.Info.Color = color;
		}
	}
	/// <summary>
	/// Draws the chosen borders with the current line, or takes them away when all of them are
	/// drawn already.
	/// </summary>
	public class ToggleTableCellsBordersCommand : TableCellsBorderCommand {
		readonly Func<ITableBorders, BorderBase[]> selectBorders;
		public ToggleTableCellsBordersCommand(IRichEditControl control, Func<ITableBorders, BorderBase[]> selectBorders)
			: base(control) {
			this.selectBorders = selectBorders;
		}
		public override void ForceExecute(ICommandUIState state) {
			ITableBorders borders = Borders;
			if (borders == null)
				return;
			BorderBase[] selected = selectBorders(borders);
			bool allDrawn = Array.TrueForAll(selected, b => b.Style != BorderLineStyle.None && b.Style != BorderLineStyle.Nil);
			foreach (BorderBase border in selected)
				border.Info = new BorderInfo() { Style = allDrawn ? BorderLineStyle.None : Pen.Style, Width = Pen.Width, Color = Pen.Color };
		}
	}
	public static class RichEditCommandFactory {
		public static Command CreateCommand(IRichEditControl control, RichEditCommandId id) {
			if (id.Equals(RichEditCommandId.ChangeTableCellsBorderLineStyle))
				return new ChangeTableCellsBorderLineStyleCommand(control);
			if (id.Equals(RichEditCommandId.ChangeTableCellsBorderLineWeight))
				return new ChangeTableCellsBorderLineWeightCommand(control);
			if (id.Equals(RichEditCommandId.ChangeTableCellsBorderColor))
				return new ChangeTableCellsBorderColorCommand(control);
			if (id.Equals(RichEditCommandId.ToggleTableCellsBottomBorder))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.BottomBorder });
			if (id.Equals(RichEditCommandId.ToggleTableCellsTopBorder))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.TopBorder });
			if (id.Equals(RichEditCommandId.ToggleTableCellsLeftBorder))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.LeftBorder });
			if (id.Equals(RichEditCommandId.ToggleTableCellsRightBorder))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.RightBorder });
			if (id.Equals(RichEditCommandId.ToggleTableCellsInsideHorizontalBorder))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.InsideHorizontalBorder });
			if (id.Equals(RichEditCommandId.ToggleTableCellsInsideVerticalBorder))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.InsideVerticalBorder });
			if (id.Equals(RichEditCommandId.ToggleTableCellsInsideBorder))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.InsideHorizontalBorder, b.InsideVerticalBorder });
			if (id.Equals(RichEditCommandId.ToggleTableCellsOutsideBorder))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.TopBorder, b.RightBorder, b.BottomBorder, b.LeftBorder });
			if (id.Equals(RichEditCommandId.ToggleTableCellsAllBorders))
				return new ToggleTableCellsBordersCommand(control, b => new[] { b.TopBorder, b.RightBorder, b.BottomBorder, b.LeftBorder, b.InsideHorizontalBorder, b.InsideVerticalBorder });
			if (id.Equals(RichEditCommandId.ResetTableCellsAllBorders))
				return new ResetTableCellsBordersCommand(control);
			throw new ArgumentException("The command is not supported.", "id");
		}
	}
	public class ResetTableCellsBordersCommand : TableCellsBorderCommand {
		public ResetTableCellsBordersCommand(IRichEditControl control)
			: base(control) {
		}
		public override void ForceExecute(ICommandUIState state) {
			ITableBorders borders = Borders;
			if (borders == null)
				return;
			foreach (BorderBase border in new[] { borders.TopBorder, borders.RightBorder, borders.BottomBorder, borders.LeftBorder, borders.InsideHorizontalBorder, borders.InsideVerticalBorder })
				border.Info = new BorderInfo();
		}
	}
}
