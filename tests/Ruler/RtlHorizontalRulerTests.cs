using System.Drawing;
using System.Linq;
using DevExpress.Office.Drawing;
using DevExpress.Xpf.RichEdit.Ruler;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Layout.TableLayout;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Ruler;
using DevExpress.XtraRichEdit.Utils;
using Xunit;

namespace RichEditWpf.Tests.Ruler {
	public class RtlHorizontalRulerTests {
		/// <summary>
		/// A horizontal ruler without WPF, at zoom 1.5, 96 dpi.
		/// </summary>
		class TestRulerControl : IHorizontalRulerControl {
			readonly DocumentModel documentModel = new DocumentModel();
			public bool IsVisible { get { return true; } }
			public float ZoomFactor { get { return 1.5f; } }
			public DocumentModel DocumentModel { get { return documentModel; } }
			public RulerViewInfoBase ViewInfoBase { get { return ViewInfo; } }
			public float DpiX { get { return 96; } }
			public float DpiY { get { return 96; } }
			public FontInfo TickMarkFont { get { return null; } }
			public RulerPainterBase Painter { get { return null; } }
			public IOrientation Orientation { get { return new HorizontalOrientation(); } }
			public HorizontalRulerViewInfo ViewInfo { get; private set; }
			public int TabTypeIndex { get; set; }
			public void Reset() {
			}
			public Rectangle LayoutUnitsToPixels(Rectangle value) {
				return value;
			}
			public Rectangle PixelsToLayoutUnits(Rectangle value) {
				return value;
			}
			public HorizontalRulerViewInfo CreateViewInfoCore(SectionProperties sectionProperties, bool isMainPieceTable) {
				// Always builds the right-to-left view info, from the selection's paragraph and
				// table cell.
				return new RTLHorizontalRulerViewInfo(this, sectionProperties, documentModel.Selection.Paragraph, 0, isMainPieceTable, documentModel.Selection.TableCellViewInfo, new SortedList<int>());
			}
			public void SetViewInfo(HorizontalRulerViewInfo newViewInfo) {
				ViewInfo = newViewInfo;
			}
			public Size CalculateHotZoneSize(HorizontalRulerHotZone hotZone) {
				return new Size(20, 20);
			}
			public Size GetTabTypeToggleActiveAreaSize() {
				return new Size(40, 40);
			}
			public Rectangle CalculateTabTypeToggleBackgroundBounds() {
				return new Rectangle(0, 0, 40, 40);
			}
		}
		[Fact]
		public void StartIndentIsMeasuredFromTheAreasRightEdge() {
			TestRulerControl control = new TestRulerControl();
			Paragraph paragraph = control.DocumentModel.Selection.Paragraph;
			paragraph.RightToLeft = true;
			paragraph.LeftIndent = 720;
			HorizontalRulerViewInfo viewInfo = control.CreateViewInfoCore(control.DocumentModel.SectionProperties, true);
			// The area runs from 450 to 3375 zoomed layout units; 720 twips are 150 layout units.
			LeftIndentHotZone startIndent = viewInfo.HotZones.OfType<LeftIndentHotZone>().Single();
			// The hot zone is centred on the indent: 3375 - 150 * 1.5 = 3150, less half of the
			// 20-wide zone.
			Assert.Equal(3150 - 10, startIndent.Bounds.X);
			// 3000 lies 375 zoomed units, 250 layout units, 1200 twips from the right edge.
			startIndent.OnMove(new RulerPosition(new Point(3000, 0)));
			startIndent.Commit();
			Assert.Equal(1200, paragraph.LeftIndent);
			// The first line keeps its start at 720 twips: 720 - 1200 = -480.
			Assert.Equal(-480, paragraph.FirstLineIndent);
		}
		[Fact]
		public void ColumnEndDragWidensTheColumnLeftward() {
			TestRulerControl control = new TestRulerControl();
			SectionProperties section = control.DocumentModel.SectionProperties;
			// 4320 twips are 900 layout units, 1350 zoomed. The space adds 225, so the two columns
			// fill the 2925 wide area.
			section.Columns.Add(new SectionColumn() { Width = 4320, Space = 720 });
			section.Columns.Add(new SectionColumn() { Width = 4320 });
			control.DocumentModel.Selection.Paragraph.RightToLeft = true;
			HorizontalRulerViewInfo viewInfo = control.CreateViewInfoCore(section, true);
			// Right to left, the first column lies at the right, from 2025 to 3375.
			Assert.Equal(new RectangleF(2025, 0, 1350, 0), viewInfo.ActiveAreaCollection[0]);
			RightColumnResizerHotZone resizer = viewInfo.HotZones.OfType<RightColumnResizerHotZone>().First(z => z.ColumnIndex == 0);
			Assert.IsType<RtlRightColumnResizerHotZone>(resizer);
			// Its end, the left edge, is dragged from 2025 to 1875: 100 layout units, 480 twips.
			resizer.OnMove(new RulerPosition(new Point(1875, 0)));
			resizer.Commit();
			// 4320 + 480 = 4800.
			Assert.Equal(4800, section.Columns[0].Width);
			// A fresh view info reads the width back from the model. The right edge stays at 3375.
			RectangleF area = control.CreateViewInfoCore(section, true).ActiveAreaCollection[0];
			Assert.Equal(1875, area.Left);
			Assert.Equal(3375, area.Right);
		}
		[Fact]
		public void IndentsInATableCellAreMeasuredFromTheCellsText() {
			TestRulerControl control = new TestRulerControl();
			Selection selection = control.DocumentModel.Selection;
			selection.Paragraph.RightToLeft = true;
			selection.TableCellViewInfo = new TableCellViewInfo(new TableViewInfo(), new TableCell()) { TextLeft = 600, TextWidth = 1000 };
			HorizontalRulerViewInfo viewInfo = control.CreateViewInfoCore(control.DocumentModel.SectionProperties, true);
			// The cell's text ends at 450 + 1600 * 1.5 = 2850, where the start indent 0 stands.
			LeftIndentHotZone startIndent = viewInfo.HotZones.OfType<LeftIndentHotZone>().Single();
			Assert.Equal(2850 - 10, startIndent.Bounds.X);
			// Dropping the zone where it already stands commits an indent of 0.
			startIndent.OnMove(new RulerPosition(new Point(2850, 0)));
			startIndent.Commit();
			Assert.Equal(0, selection.Paragraph.LeftIndent);
		}
	}
}
