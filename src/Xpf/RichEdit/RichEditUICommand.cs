using System;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// A command of the control's bar items whose checked state is read from the control's engine.
	/// </summary>
	public class RichEditUICommand {
		readonly RichEditControl control;
		readonly Func<RichEditControl, bool> isCheckedSource;
		public RichEditUICommand(RichEditControl control, Func<RichEditControl, bool> isCheckedSource) {
			this.control = control;
			this.isCheckedSource = isCheckedSource;
		}
		public bool IsChecked { get; private set; }
		/// <summary>
		/// The state is read anew from the engine on every call, forced or not.
		/// </summary>
		public void UpdateState(bool force) {
			IsChecked = isCheckedSource(control);
		}
	}
	public class RichEditCommandProvider {
		readonly RichEditUICommand trackChangesSubItem;
		public RichEditCommandProvider(RichEditControl control) {
			trackChangesSubItem = new RichEditUICommand(control, c => c.InnerControl.DocumentModel.TrackChanges);
		}
		public RichEditUICommand TrackChangesSubItem { get { return trackChangesSubItem; } }
	}
}
