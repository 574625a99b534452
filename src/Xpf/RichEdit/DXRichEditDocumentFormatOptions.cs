/*
 * Declares five format wrappers, for RTF import, RTF export, plain text export, MHT export and DOC
 * export, none of which has dependency properties of its own.
 */
using System.Windows;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Import;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The per-format wrappers that bind no value of their own: each follows its engine object so
	/// that the import and export containers can hand it on.
	/// </summary>
	public class DXRichEditRtfDocumentImporterOptions : DXRichEditOptionsBase<RtfDocumentImporterOptions> {
		/// <summary>
		/// Both update steps are empty. Attaching one of these wrappers only subscribes it to its
		/// object's Changed event and copies nothing in either direction.
		/// </summary>
		protected override void UpdateSourceProperties() {
		}
		protected override void UpdateOwnProperties() {
		}
		/// <summary>
		/// Each class returns its own type here, so Freezable's new instances keep the concrete
		/// wrapper type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditRtfDocumentImporterOptions();
		}
	}
	public class DXRichEditRtfDocumentExporterOptions : DXRichEditOptionsBase<RtfDocumentExporterOptions> {
		protected override void UpdateSourceProperties() {
		}
		protected override void UpdateOwnProperties() {
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditRtfDocumentExporterOptions();
		}
	}
	public class DXRichEditPlainTextDocumentExporterOptions : DXRichEditOptionsBase<PlainTextDocumentExporterOptions> {
		protected override void UpdateSourceProperties() {
		}
		protected override void UpdateOwnProperties() {
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditPlainTextDocumentExporterOptions();
		}
	}
	public class DXRichEditMhtDocumentExporterOptions : DXRichEditOptionsBase<MhtDocumentExporterOptions> {
		protected override void UpdateSourceProperties() {
		}
		protected override void UpdateOwnProperties() {
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditMhtDocumentExporterOptions();
		}
	}
	public class DXRichEditDocDocumentExporterOptions : DXRichEditOptionsBase<DocDocumentExporterOptions> {
		protected override void UpdateSourceProperties() {
		}
		protected override void UpdateOwnProperties() {
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocDocumentExporterOptions();
		}
	}
}
