// Stand-in for the suite's argument guard.
using System;

namespace DevExpress.Utils {
	public static class Guard {
		public static void ArgumentNotNull(object value, string name) {
			if (value == null)
				throw new ArgumentNullException(name);
		}
	}
}
namespace DevExpress.Utils {
	/// <summary>
	/// The encoding that stands for none chosen; it reads and writes as UTF-8.
	/// </summary>
	public sealed class EmptyEncoding : System.Text.UTF8Encoding {
		public static readonly EmptyEncoding Instance = new EmptyEncoding();
		EmptyEncoding() {
		}
	}
	public static class DXEncoding {
		public static System.Text.Encoding Default { get { return System.Text.Encoding.UTF8; } }
	}
}
