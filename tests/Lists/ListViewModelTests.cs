using DevExpress.Xpf.RichEdit.ViewModel;
using DevExpress.XtraRichEdit.Model;
using Xunit;

namespace RichEditWpf.Tests.Lists {
	public class ListViewModelTests {
		static ListLevelCollection<ListLevel> CreateLevels(string displayFormat, string fontName) {
			ListLevelCollection<ListLevel> levels = new ListLevelCollection<ListLevel>();
			for (int i = 0; i < 3; i++) {
				ListLevel level = new ListLevel() { DisplayFormatString = displayFormat, LeftIndent = 720 * (i + 1), FirstLineIndent = -360 };
				level.CharacterProperties.FontName = fontName;
				levels.Add(level);
			}
			return levels;
		}
		[Fact]
		public void BulletedListSelectsTheLevelsBullet() {
			CustomizeBulletedListViewModel viewModel = CustomizeBulletedListViewModel.Create(CreateLevels("v", "Wingdings"), 1, new TestRichEditControl());
			Assert.Equal(3, viewModel.SelectIndex);
			Assert.Equal('·', viewModel.SymbolProperties[0].UnicodeChar);
			Assert.Equal(1080, viewModel.AlignedAt);
			Assert.Equal(1440, viewModel.IndentAt);
		}
		[Fact]
		public void BulletedListPutsUnmatchedBulletFirst() {
			CustomizeBulletedListViewModel viewModel = CustomizeBulletedListViewModel.Create(CreateLevels("*", "Arial"), 0, new TestRichEditControl());
			Assert.Equal(0, viewModel.SelectIndex);
			Assert.Equal('*', viewModel.SymbolProperties[0].UnicodeChar);
			Assert.Equal("Arial", viewModel.SymbolProperties[0].FontName);
			Assert.Equal(6, viewModel.SymbolProperties.Length);
		}
		[Fact]
		public void ChosenBulletAndIndentsReachTheLevel() {
			ListLevelCollection<ListLevel> levels = CreateLevels("·", "Symbol");
			CustomizeBulletedListViewModel viewModel = CustomizeBulletedListViewModel.Create(levels, 0, new TestRichEditControl());
			viewModel.SelectIndex = 4;
			viewModel.IndentAt = 1000;
			Assert.Equal("·", levels[0].DisplayFormatString);
			viewModel.ApplyChanges();
			Assert.Equal("Ї", levels[0].DisplayFormatString);
			Assert.Equal("Wingdings 2", levels[0].CharacterProperties.FontName);
			Assert.Equal(1000, levels[0].LeftIndent);
			Assert.Equal(360, levels[0].LeftIndent + levels[0].FirstLineIndent);
		}
		[Fact]
		public void SymbolChosenInTheSymbolFormReachesTheLevel() {
			ListLevelCollection<ListLevel> levels = CreateLevels("·", "Symbol");
			CustomizeBulletedListViewModel viewModel = CustomizeBulletedListViewModel.Create(levels, 0, new TestRichEditControl());
			ChangeSymbolViewModel symbolViewModel = new ChangeSymbolViewModel(viewModel.Control, viewModel, viewModel.SymbolProperties[viewModel.SelectIndex]) { FontName = "Webdings", UnicodeChar = '=' };
			symbolViewModel.ApplyChanges();
			viewModel.ApplyChanges();
			Assert.Equal("=", levels[0].DisplayFormatString);
			Assert.Equal("Webdings", levels[0].CharacterProperties.FontName);
			Assert.Equal('=', viewModel.SymbolProperties[0].UnicodeChar);
		}
		[Fact]
		public void NumberingStartStyleAndAlignmentReachTheLevel() {
			ListLevelCollection<ListLevel> levels = CreateLevels("{0}.", null);
			CustomizeNumberingListModel viewModel = CustomizeNumberingListModel.Create(levels, 0, new TestRichEditControl(), 1);
			Assert.Equal("1.", viewModel.RichEditText);
			Assert.DoesNotContain(NumberingFormat.Arabic1, viewModel.NumberStyleItems);
			viewModel.StartAt = 4;
			viewModel.NumberStyle = NumberingFormat.UpperRoman;
			viewModel.NumberPosition = ListNumberAlignment.Right;
			Assert.Equal("IV.", viewModel.RichEditText);
			Assert.Equal(1, viewModel.MinStartValue);
			Assert.Equal(4, viewModel.Controller.Start);
			viewModel.RichEditText = "(IV)";
			Assert.Equal("({0})", viewModel.Controller.DisplayFormat);
			viewModel.ApplyChanges();
			Assert.Equal(4, levels[0].Start);
			Assert.Equal(NumberingFormat.UpperRoman, levels[0].Format);
			Assert.Equal(ListNumberAlignment.Right, levels[0].Alignment);
			Assert.Equal("({0})", levels[0].DisplayFormatString);
		}
	}
}
