/*
 * Static holder for one string constant, Options, whose value matches its name.
 */
namespace DevExpress.Xpf.RichEdit {
	public static class RichEditCategories {
		public const string Options = "Options";
	}
}
