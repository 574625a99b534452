// Stand-in for the rich-text engine under an editor control: its document model and view state.
using DevExpress.Office;
using DevExpress.Office.Layout;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Internal {
	public class InnerRichEditDocumentServer : IRichEditDocumentServer {
		readonly DocumentModel documentModel;
		readonly RichEditKeyboardHandler keyboardHandler = new RichEditKeyboardHandler();
		readonly RichEditControlOptions options = new RichEditControlOptions();
		public InnerRichEditDocumentServer()
			: this(DocumentLayoutUnitConverter.DocumentsPerInch) {
		}
		/// <summary>
		/// An engine whose document is laid out in the given number of layout units per inch.
		/// </summary>
		public InnerRichEditDocumentServer(float layoutUnitsPerInch) {
			documentModel = new DocumentModel(layoutUnitsPerInch);
			documentModel.TrackChangesChanged += (s, e) => RaiseUpdateUI();
		}
		public RichEditControlOptions Options { get { return options; } }
		public DocumentModel DocumentModel { get { return documentModel; } }
		public RichEditKeyboardHandler KeyboardHandler { get { return keyboardHandler; } }
		public DocumentUnit UIUnit { get; set; } = DocumentUnit.Inch;
		public DocumentViewDirection DocumentViewDirection { get; set; }
		/// <summary>
		/// The line that table borders are drawn with.
		/// </summary>
		public BorderInfoCore TableBorderPen { get; } = new BorderInfoCore() { Style = BorderLineStyle.Single, Width = 15, Color = System.Drawing.Color.Black };
		public event System.EventHandler UpdateUI;
		/// <summary>
		/// Tells the control's UI to read its state again.
		/// </summary>
		public void RaiseUpdateUI() {
			System.EventHandler handler = UpdateUI;
			if (handler != null)
				handler(this, System.EventArgs.Empty);
		}
		public int HorizontalScrollPosition { get; private set; }
		public int VerticalScrollPosition { get; private set; }
		/// <summary>
		/// Scrolls the view by the wheel delta, sideways for a tilted wheel; a zero delta is not handled.
		/// </summary>
		public bool OnMouseWheel(OfficeMouseEventArgs e) {
			if (e.Delta == 0)
				return false;
			if (e.IsHorizontal)
				HorizontalScrollPosition += e.Delta;
			else
				VerticalScrollPosition -= e.Delta;
			return true;
		}
	}
}
