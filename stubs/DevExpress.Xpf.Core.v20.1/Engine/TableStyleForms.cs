// Stand-in for the engine's table style dialog controller and the preview control's contract.
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Model {
	public interface ITableBorders {
	}
}
namespace DevExpress.XtraRichEdit.Forms {
	public abstract class TableStyleFormControllerBase {
		public abstract ITableBorders CurrentBorders { get; }
	}
}
namespace DevExpress.XtraRichEdit {
	public interface IPreviewRichEditControl {
		ITableBorders CurrentBorders { get; }
	}
}
