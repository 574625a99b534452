using DevExpress.XtraRichEdit;

namespace DevExpress.Xpf.RichEdit.ViewModel {
	/// <summary>
	/// The symbol dialog's values: a font and a character. ApplyChanges inserts the symbol into the
	/// control's document; a dialog that picks a symbol for something else overrides it.
	/// </summary>
	public class RichEditInsertSymbolViewModel {
		readonly IRichEditControl control;
		public RichEditInsertSymbolViewModel(IRichEditControl control) {
			this.control = control;
		}
		public string FontName { get; set; }
		public char UnicodeChar { get; set; }
		public virtual void ApplyChanges() {
			control.InnerControl.DocumentModel.InsertSymbol(UnicodeChar, FontName);
		}
	}
}
