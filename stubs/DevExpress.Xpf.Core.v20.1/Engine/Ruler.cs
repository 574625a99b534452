// Stand-in for the rich-text engine's rulers: the section, paragraph and table state a ruler
// shows, the ruler view info base and the vertical ruler's view info. The horizontal view info
// and its hot zones stand in src/XtraRichEdit/Ruler, beside the ruler control interface they name.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Internal.PrintLayout;
using DevExpress.XtraRichEdit.Layout.TableLayout;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Model {
	public enum TabAlignmentType { Left, Center, Right, Decimal }
	public class TabInfo {
		public TabInfo(int position, TabAlignmentType alignment) {
			Position = position;
			Alignment = alignment;
		}
		public int Position { get; set; }
		public TabAlignmentType Alignment { get; private set; }
	}
	/// <summary>
	/// A paragraph's indents and tabs, in model units (twips).
	/// </summary>
	public class Paragraph {
		readonly List<TabInfo> tabs = new List<TabInfo>();
		public int LeftIndent { get; set; }
		public int RightIndent { get; set; }
		public int FirstLineIndent { get; set; }
		public bool RightToLeft { get; set; }
		public List<TabInfo> Tabs { get { return tabs; } }
	}
	public class SectionColumn {
		public int Width { get; set; }
		public int Space { get; set; }
	}
	/// <summary>
	/// The page width and margins in model units, and the columns between the margins; without
	/// columns the text takes the whole width.
	/// </summary>
	public class SectionProperties {
		readonly List<SectionColumn> columns = new List<SectionColumn>();
		public int PageWidth { get; set; } = 12240;
		public int PageHeight { get; set; } = 15840;
		public int LeftMargin { get; set; } = 1440;
		public int RightMargin { get; set; } = 1440;
		public int TopMargin { get; set; } = 1440;
		public int BottomMargin { get; set; } = 1440;
		public List<SectionColumn> Columns { get { return columns; } }
	}
	public class TableCell {
		public int Width { get; set; }
	}
}
namespace DevExpress.XtraRichEdit.Layout.TableLayout {
	/// <summary>
	/// A table as the ruler sees it: its left indent and cells, in model units.
	/// </summary>
	public class TableViewInfo {
		readonly List<TableCell> cells = new List<TableCell>();
		public int LeftIndent { get; set; }
		public List<TableCell> Cells { get { return cells; } }
	}
	/// <summary>
	/// The cell at the selection: where its text starts, from the active area's left edge, and
	/// how wide it is, in layout units.
	/// </summary>
	public class TableCellViewInfo {
		public TableCellViewInfo(TableViewInfo tableViewInfo, TableCell cell) {
			TableViewInfo = tableViewInfo;
			Cell = cell;
		}
		public TableViewInfo TableViewInfo { get; private set; }
		public TableCell Cell { get; private set; }
		public int TextLeft { get; set; }
		public int TextWidth { get; set; }
	}
}
namespace DevExpress.XtraRichEdit.Internal.PrintLayout {
	public class LayoutPageInfo {
		public Rectangle ClientBounds { get; set; }
	}
	public class PageViewInfo {
		public PageViewInfo(LayoutPageInfo page) {
			Page = page;
		}
		public LayoutPageInfo Page { get; private set; }
	}
}
namespace DevExpress.XtraRichEdit.Utils {
	public class SortedList<T> : List<T> {
	}
}
namespace DevExpress.XtraRichEdit {
	public interface IRulerControl {
		bool IsVisible { get; }
	}
	public interface IOrientation {
	}
	public class HorizontalOrientation : IOrientation {
	}
	public class VerticalOrientation : IOrientation {
	}
	/// <summary>
	/// Which way positions grow along the ruler.
	/// </summary>
	public interface IDirection {
		int Offset(int position, int offset);
	}
	public class LTRDirection : IDirection {
		public static readonly LTRDirection Instance = new LTRDirection();
		public int Offset(int position, int offset) {
			return position + offset;
		}
	}
	public class RTLDirection : IDirection {
		public static readonly RTLDirection Instance = new RTLDirection();
		public int Offset(int position, int offset) {
			return position - offset;
		}
	}
	/// <summary>
	/// Draws a ruler's view info.
	/// </summary>
	public abstract class RulerPainterBase {
		public abstract void Draw(RulerViewInfoBase viewInfo);
	}
	/// <summary>
	/// A ruler's layout: its active areas in layout units, zoomed, along the ruler.
	/// </summary>
	public abstract class RulerViewInfoBase {
		readonly List<RectangleF> activeAreaCollection = new List<RectangleF>();
		protected RulerViewInfoBase(DocumentModel documentModel, SectionProperties sectionProperties) {
			DocumentModel = documentModel;
			SectionProperties = sectionProperties;
			ToDocumentLayoutUnitConverter = documentModel.ToDocumentLayoutUnitConverter;
		}
		public DocumentModel DocumentModel { get; private set; }
		public SectionProperties SectionProperties { get; private set; }
		public DocumentModelUnitToLayoutUnitConverter ToDocumentLayoutUnitConverter { get; private set; }
		public List<RectangleF> ActiveAreaCollection { get { return activeAreaCollection; } }
		public Rectangle RulerClientBounds { get; protected set; }
	}
	/// <summary>
	/// The vertical ruler: the page's text area between its top and bottom margins.
	/// </summary>
	public class VerticalRulerViewInfo : RulerViewInfoBase {
		public VerticalRulerViewInfo(DocumentModel documentModel, SectionProperties sectionProperties, float zoom)
			: base(documentModel, sectionProperties) {
			int top = ToDocumentLayoutUnitConverter.ToLayoutUnits(sectionProperties.TopMargin);
			int height = ToDocumentLayoutUnitConverter.ToLayoutUnits(sectionProperties.PageHeight);
			int bottom = height - ToDocumentLayoutUnitConverter.ToLayoutUnits(sectionProperties.BottomMargin);
			RulerClientBounds = new Rectangle(0, 0, 0, (int)(height * zoom));
			ActiveAreaCollection.Add(new RectangleF(0, top * zoom, 0, (bottom - top) * zoom));
		}
	}
}
