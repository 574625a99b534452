/*
 * Opens read streams for byte arrays, FileInfo objects and path strings, and passes any other
 * source to the base provider.
 */
using DevExpress.Xpf.Utils.Native;
using System;
using System.IO;

namespace DevExpress.Office.Internal {
	public class RichEditStreamProvider : StreamProvider {
		public override Stream GetStream(object source) {
			if (source is byte[]) {
				return new MemoryStream((byte[])source);
			}
			if (source is FileInfo) {
				// FileShare.ReadWrite lets a file that is already open for writing elsewhere still
				// be read.
				return ((FileInfo)source).Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			}
			return base.GetStream(source);
		}
		protected override Stream GetStream(string path) {
			try {
				return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			}
			catch {
				Uri uri;
				// A path that cannot be opened as a file is retried as a URI; a string that is not
				// a valid URI yields null.
				if(Uri.TryCreate(path, UriKind.RelativeOrAbsolute, out uri)) {
					return GetStream(uri);
				}
			}
			return null;
		}
	}
}
