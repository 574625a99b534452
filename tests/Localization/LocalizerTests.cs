using DevExpress.Utils.Localization;
using DevExpress.Xpf.RichEdit.Localization;
using Xunit;

namespace RichEditWpf.Tests.Localization {
	public class LocalizerTests {
		[Fact]
		public void ResourceLocalizerFallsBackToDefaultText() {
			Assert.Equal("Paragraph", new XpfRichEditResLocalizer().GetLocalizedString(RichEditControlStringId.TablePositioningForm_VerticalPositionTypeParagraph));
		}
		[Fact]
		public void ControlLocalizerMakesResourceLocalizerActive() {
			Assert.Equal("Add", XpfRichEditLocalizer.GetString(RichEditControlStringId.Caption_BookmarkFormAddButton));
			Assert.IsType<XpfRichEditResLocalizer>(XtraLocalizer<RichEditControlStringId>.Active);
		}
	}
}
