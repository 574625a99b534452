// Stand-in for the engine's command ids, command-aware controls and their keyboard shortcuts.
using System.Collections.Generic;
using DevExpress.Portable.Input;
using DevExpress.Utils.Commands;

namespace DevExpress.XtraRichEdit.Commands {
	public struct RichEditCommandId {
		public static readonly RichEditCommandId Undo = new RichEditCommandId(1);
		public static readonly RichEditCommandId Redo = new RichEditCommandId(2);
		public static readonly RichEditCommandId CopySelection = new RichEditCommandId(3);
		public static readonly RichEditCommandId PasteSelection = new RichEditCommandId(4);
		public static readonly RichEditCommandId CutSelection = new RichEditCommandId(5);
		public static readonly RichEditCommandId SelectAll = new RichEditCommandId(6);
		public static readonly RichEditCommandId ToggleFontBold = new RichEditCommandId(7);
		public static readonly RichEditCommandId ToggleFontItalic = new RichEditCommandId(8);
		public static readonly RichEditCommandId ToggleFontUnderline = new RichEditCommandId(9);
		public static readonly RichEditCommandId ChangeTableCellsBorderLineStyle = new RichEditCommandId(10);
		public static readonly RichEditCommandId ChangeTableCellsBorderLineWeight = new RichEditCommandId(11);
		public static readonly RichEditCommandId ChangeTableCellsBorderColor = new RichEditCommandId(12);
		public static readonly RichEditCommandId ToggleTableCellsBottomBorder = new RichEditCommandId(13);
		public static readonly RichEditCommandId ToggleTableCellsTopBorder = new RichEditCommandId(14);
		public static readonly RichEditCommandId ToggleTableCellsLeftBorder = new RichEditCommandId(15);
		public static readonly RichEditCommandId ToggleTableCellsRightBorder = new RichEditCommandId(16);
		public static readonly RichEditCommandId ResetTableCellsAllBorders = new RichEditCommandId(17);
		public static readonly RichEditCommandId ToggleTableCellsAllBorders = new RichEditCommandId(18);
		public static readonly RichEditCommandId ToggleTableCellsOutsideBorder = new RichEditCommandId(19);
		public static readonly RichEditCommandId ToggleTableCellsInsideBorder = new RichEditCommandId(20);
		public static readonly RichEditCommandId ToggleTableCellsInsideHorizontalBorder = new RichEditCommandId(21);
		public static readonly RichEditCommandId ToggleTableCellsInsideVerticalBorder = new RichEditCommandId(22);
		readonly int id;
		public RichEditCommandId(int id) {
			this.id = id;
		}
		public override bool Equals(object obj) {
			return obj is RichEditCommandId && ((RichEditCommandId)obj).id == id;
		}
		public override int GetHashCode() {
			return id;
		}
	}
	/// <summary>
	/// The engine's shortcut table: each command's keys, starting from the usual editing shortcuts.
	/// </summary>
	public class RichEditKeyboardHandler : ICommandKeyboardHandler<RichEditCommandId> {
		readonly Dictionary<RichEditCommandId, PortableKeys> keys = new Dictionary<RichEditCommandId, PortableKeys> {
			{ RichEditCommandId.Undo, PortableKeys.Control | PortableKeys.Z },
			{ RichEditCommandId.Redo, PortableKeys.Control | PortableKeys.Y },
			{ RichEditCommandId.CopySelection, PortableKeys.Control | PortableKeys.C },
			{ RichEditCommandId.PasteSelection, PortableKeys.Control | PortableKeys.V },
			{ RichEditCommandId.CutSelection, PortableKeys.Control | PortableKeys.X },
			{ RichEditCommandId.SelectAll, PortableKeys.Control | PortableKeys.A },
			{ RichEditCommandId.ToggleFontBold, PortableKeys.Control | PortableKeys.B },
			{ RichEditCommandId.ToggleFontItalic, PortableKeys.Control | PortableKeys.I },
			{ RichEditCommandId.ToggleFontUnderline, PortableKeys.Control | PortableKeys.U }
		};
		public PortableKeys GetKeys(RichEditCommandId commandId) {
			PortableKeys result;
			return keys.TryGetValue(commandId, out result) ? result : PortableKeys.None;
		}
	}
}
namespace DevExpress.Utils.Commands {
	public interface ICommandKeyboardHandler<T> {
		PortableKeys GetKeys(T commandId);
	}
	public interface ICommandAwareControl<T> {
		ICommandKeyboardHandler<T> KeyboardHandler { get; }
		Command CreateCommand(T commandId);
	}
}
