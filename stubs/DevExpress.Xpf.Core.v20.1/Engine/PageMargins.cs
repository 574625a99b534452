// Stand-in for the engine's page margin presets, in twips.
namespace DevExpress.XtraRichEdit.Model {
	public class PageMargins {
		public PageMargins(int left, int top, int right, int bottom) {
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
	}
	public static class PageMarginsProvider {
		public static PageMargins GetNormalMarginsInTwips() {
			return new PageMargins(1440, 1440, 1440, 1440);
		}
		public static PageMargins GetNarrowMarginsInTwips() {
			return new PageMargins(720, 720, 720, 720);
		}
		public static PageMargins GetModerateMarginsInTwips() {
			return new PageMargins(1080, 1440, 1080, 1440);
		}
		public static PageMargins GetWideMarginsInTwips() {
			return new PageMargins(2880, 1440, 2880, 1440);
		}
	}
}
