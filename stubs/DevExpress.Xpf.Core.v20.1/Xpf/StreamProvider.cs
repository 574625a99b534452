// Stand-in for the suite's stream provider: hands a source to the overload for its kind.
using System;
using System.IO;

namespace DevExpress.Xpf.Utils.Native {
	public class StreamProvider {
		public virtual Stream GetStream(object source) {
			if (source is string)
				return GetStream((string)source);
			if (source is Uri)
				return GetStream((Uri)source);
			return source as Stream;
		}
		protected virtual Stream GetStream(string path) {
			return new FileStream(path, FileMode.Open, FileAccess.Read);
		}
		protected virtual Stream GetStream(Uri uri) {
			if (!uri.IsAbsoluteUri || !uri.IsFile)
				return null;
			try {
				return new FileStream(uri.LocalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			}
			catch (IOException) {
				return null;
			}
			catch (UnauthorizedAccessException) {
				return null;
			}
		}
	}
}
