// Stand-in for the engine's option base: a change event that fires when a value changes, once per
// BeginUpdate/EndUpdate batch.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils.Controls {
	public abstract class BaseOptions {
		int updateLevel;
		bool changedInUpdate;
		public event EventHandler Changed;
		public void BeginUpdate() {
			updateLevel++;
		}
		public void EndUpdate() {
			if (updateLevel == 0 || --updateLevel > 0 || !changedInUpdate)
				return;
			changedInUpdate = false;
			RaiseChanged();
		}
		protected void SetValue<T>(ref T field, T value) {
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			if (updateLevel > 0)
				changedInUpdate = true;
			else
				RaiseChanged();
		}
		void RaiseChanged() {
			EventHandler handler = Changed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
