using DevExpress.Utils.Localization;
using DevExpress.Xpf.RichEdit.Localization;
using Xunit;

namespace RichEditWpf.Tests.Localization {
	public class LocalizerTests {
		/// <summary>
		/// The resource-backed localizer's resources cannot be read here: the resource manager reads
		/// the assembly's attributes, among them WPF's ThemeInfo.
		/// </summary>
		[Fact]
		public void ControlLocalizerMakesResourceLocalizerActive() {
			Assert.Equal("Add", new XpfRichEditLocalizer().GetLocalizedString(RichEditControlStringId.Caption_BookmarkFormAddButton));
			Assert.IsType<XpfRichEditResLocalizer>(XtraLocalizer<RichEditControlStringId>.Active);
		}
	}
}
