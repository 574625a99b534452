// Stand-in for the rich-text engine's document model.
namespace DevExpress.XtraRichEdit.Model {
	public class DocumentModel {
		public bool TrackChanges { get; set; }
	}
}
