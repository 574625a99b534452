using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Layout.Engine {
	/// <summary>
	/// Measures with WPF's formatted text and lays out with WPF fonts.
	/// </summary>
	public class WpfMeasurementAndDrawingStrategy : MeasurementAndDrawingStrategy {
		public WpfMeasurementAndDrawingStrategy(DocumentModel documentModel)
			: base(documentModel) {
		}
		public override BoxMeasurer CreateBoxMeasurer() {
			return new WpfBoxMeasurer(DocumentModel, null);
		}
		public override FontCache CreateFontCache() {
			return new WpfFontCache(DocumentModel.LayoutUnitConverter, false, false);
		}
	}
}
