// Stand-in for the office layer's exception helpers.
using System;

namespace DevExpress.Office.Utils {
	public static class Exceptions {
		public static void ThrowInvalidOperationException(string message) {
			throw new InvalidOperationException(message);
		}
		public static void ThrowInternalException() {
			throw new InvalidOperationException("Internal error");
		}
	}
}
