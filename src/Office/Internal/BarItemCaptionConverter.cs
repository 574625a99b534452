/*
 * Strips mnemonic markers from a caption: a lone '&' is dropped, and "&&" collapses to one literal
 * '&'.
 */
namespace DevExpress.Office.Internal {
	using System.Text;
	public class BarItemCaptionConverter {
		public string RemoveShortcuts(string value) {
			bool isPreviousAmpersandActive = false;
			StringBuilder sb = new StringBuilder(value.Length);
			int length = value.Length;
			for (int i = 0; i < length; i++) {
				char ch = value[i];
				switch (ch) {
					case '&':
						if (isPreviousAmpersandActive)
							sb.Append(ch);
						// Toggling pairs up ampersands, so "a&&&b" yields "a&b": the second '&' is
						// kept, while the first and third are dropped.
						isPreviousAmpersandActive = !isPreviousAmpersandActive;
						break;
					default:
						sb.Append(ch);
						isPreviousAmpersandActive = false;
						break;
				}
			}
			return sb.ToString();
		}
	}
}
