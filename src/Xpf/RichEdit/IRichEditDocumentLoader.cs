/*
 * Contract exposing a read-only DocumentFormat paired with a read-only Stream.
 */
using System.IO;
namespace DevExpress.Xpf.RichEdit {
	public interface IRichEditDocumentLoader {
		DevExpress.XtraRichEdit.DocumentFormat Format { get; }
		Stream Stream { get; }
	}
}
