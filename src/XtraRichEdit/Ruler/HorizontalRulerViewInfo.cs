// Stands in for the rich-text engine's horizontal ruler: its view info, which lays out the
// section's column areas and builds its hot zones through virtual factories, and the hot zones
// that a drag moves and that write their value back in model units. They live beside their users
// because their members name this library's ruler control interface.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Xpf.RichEdit.Ruler;
using DevExpress.XtraRichEdit.Internal.PrintLayout;
using DevExpress.XtraRichEdit.Layout.TableLayout;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Ruler {
	/// <summary>
	/// The mouse position in ruler coordinates; the hot zones read only its X.
	/// </summary>
	public class RulerPosition {
		public RulerPosition(Point mousePosition) {
			MousePosition = mousePosition;
		}
		public Point MousePosition { get; private set; }
	}
	public class HotZoneCollection : Collection<RulerHotZone> {
		readonly HorizontalRulerViewInfo owner;
		public HotZoneCollection(HorizontalRulerViewInfo owner) {
			this.owner = owner;
		}
		/// <summary>
		/// Every Add or Insert comes through here, so a hot zone gets its RulerViewInfo only when
		/// added. SetNewValue and the Bounds getter need it, which is why zones are added before
		/// they are positioned.
		/// </summary>
		protected override void InsertItem(int index, RulerHotZone item) {
			item.RulerViewInfo = owner;
			base.InsertItem(index, item);
		}
	}
	/// <summary>
	/// The horizontal ruler of the current paragraph: the section's column areas, and hot zones for
	/// the paragraph's indents and tabs, the current table's borders and the columns' edges. Model
	/// positions map to the ruler from the area's left edge; a subclass may map them otherwise.
	/// </summary>
	public class HorizontalRulerViewInfo : RulerViewInfoBase {
		readonly HotZoneCollection hotZones;
		/// <summary>
		/// The steps run in a fixed order: areas first, then the active index is clamped against
		/// them, then hot zones, which read CurrentArea through that index.
		/// </summary>
		public HorizontalRulerViewInfo(IHorizontalRulerControl control, SectionProperties sectionProperties, Paragraph currentParagraph, int currentActiveAreaIndex, bool isMainPieceTable, TableCellViewInfo tableCellViewInfo, Utils.SortedList<int> tableAlignmentedPositions)
			: base(control.DocumentModel, sectionProperties) {
			Control = control;
			CurrentParagraph = currentParagraph;
			CurrentActiveAreaIndex = currentActiveAreaIndex;
			IsMainPieceTable = isMainPieceTable;
			TableCellViewInfo = tableCellViewInfo;
			TableAlignmentedPositions = tableAlignmentedPositions;
			hotZones = new HotZoneCollection(this);
			CalculateActiveAreas();
			// An index past the last area falls back to the last one: 3 with two areas becomes 1.
			// CalculateActiveAreas adds at least one area, so a non-negative index stays
			// non-negative.
			CurrentActiveAreaIndex = Math.Min(currentActiveAreaIndex, ActiveAreaCollection.Count - 1);
			CalculateHotZones();
		}
		public IHorizontalRulerControl Control { get; private set; }
		public Paragraph CurrentParagraph { get; private set; }
		public int CurrentActiveAreaIndex { get; private set; }
		public bool IsMainPieceTable { get; private set; }
		public TableCellViewInfo TableCellViewInfo { get; private set; }
		public Utils.SortedList<int> TableAlignmentedPositions { get; private set; }
		public HotZoneCollection HotZones { get { return hotZones; } }
		/// <summary>
		/// Left to right by default; a subclass can return another direction to lay out columns and
		/// place markers from the right.
		/// </summary>
		public virtual IDirection Direction { get { return LTRDirection.Instance; } }
		RectangleF CurrentArea { get { return ActiveAreaCollection[CurrentActiveAreaIndex]; } }
		/// <summary>
		/// Areas are in layout units times zoom, measured from the page's left edge, and the client
		/// bounds span the zoomed page width. Heights are 0, since only horizontal extents are
		/// used.
		/// </summary>
		void CalculateActiveAreas() {
			float zoom = Control.ZoomFactor;
			SectionProperties section = SectionProperties;
			int x = section.LeftMargin;
			int right = section.PageWidth - section.RightMargin;
			RulerClientBounds = new Rectangle(0, 0, (int)(ToDocumentLayoutUnitConverter.ToLayoutUnits(section.PageWidth) * zoom), 0);
			// Without columns, one area spans from the left margin to the page width minus the
			// right margin.
			if (section.Columns.Count == 0) {
				AddArea(x, right - x);
				return;
			}
			bool leftToRight = Direction == LTRDirection.Instance;
			// Right to left, x starts at the right margin's edge and each column is placed ending
			// at x; left to right, each column starts at x. After each column, Direction.Offset
			// moves x by the column's width and the space after it.
			if (!leftToRight)
				x = right;
			foreach (SectionColumn column in section.Columns) {
				AddArea(leftToRight ? x : x - column.Width, column.Width);
				x = Direction.Offset(x, column.Width + column.Space);
			}
		}
		void AddArea(int modelLeft, int modelWidth) {
			float zoom = Control.ZoomFactor;
			ActiveAreaCollection.Add(new RectangleF(ToDocumentLayoutUnitConverter.ToLayoutUnits(modelLeft) * zoom, 0, ToDocumentLayoutUnitConverter.ToLayoutUnits(modelWidth) * zoom, 0));
		}
		/// <summary>
		/// Zero width marks the bounds as a bare position, so the Bounds getter centres the
		/// control's hot zone size on x.
		/// </summary>
		Rectangle GetHotZoneBounds(int x) {
			return new Rectangle(x, 0, 0, 0);
		}
		/// <summary>
		/// Zones are built in a fixed order. For the paragraph come the first-line, left-bottom and
		/// left-indent markers, the right indent and the tabs. Table borders follow, then column
		/// edges, only when there are several columns. The area's truncated edges become the border
		/// values handed to the indent factories.
		/// </summary>
		void CalculateHotZones() {
			Paragraph paragraph = CurrentParagraph;
			int leftBorder = (int)CurrentArea.Left, rightBorder = (int)CurrentArea.Right;
			if (paragraph != null) {
				// Needed only to keep the right indent marker clear of the left one.
				int leftIndent = GetRulerLayoutPositionRelativeToTableCellViewInfo(paragraph.LeftIndent);
				int rightIndent = GetRightIndentLayoutPosition(paragraph.RightIndent, leftIndent);
				// The first line's position is the left indent plus the first-line indent: 720 and
				// -360 place it at 360, a hanging indent.
				FirstLineIndentHotZone firstLineHotZone = CreateFirstLineIndentHotZone(Rectangle.Empty, paragraph.LeftIndent + paragraph.FirstLineIndent, paragraph.LeftIndent, leftBorder, rightBorder);
				AddHotZone(firstLineHotZone, paragraph.LeftIndent + paragraph.FirstLineIndent);
				LeftBottomHotZone leftBottomHotZone = CreateLeftBottomHotZone(Rectangle.Empty, paragraph.LeftIndent, firstLineHotZone, leftBorder, rightBorder);
				AddHotZone(leftBottomHotZone, paragraph.LeftIndent);
				// AddLeftHotZone adds the triangle through the view info it reads from this zone,
				// so the left-bottom zone must already be in HotZones.
				leftBottomHotZone.AddLeftHotZone(Rectangle.Empty);
				leftBottomHotZone.LeftIndentHotZone.SetNewValue(paragraph.LeftIndent);
				// The right indent marker is placed from its computed position here rather than
				// through SetNewValue, so it gets the ten-pixel spacing from the left indent; its
				// later SetNewValue calls do not.
				HotZones.Add(CreateRightIndentHotZone(GetHotZoneBounds(rightIndent), paragraph.RightIndent, leftBorder, rightBorder));
				foreach (TabInfo tab in paragraph.Tabs)
					AddHotZone(CreateTabHotZone(tab, Rectangle.Empty), tab.Position);
			}
			if (TableCellViewInfo != null) {
				TableViewInfo table = TableCellViewInfo.TableViewInfo;
				// Borders sit at the table's left indent and then at running sums of cell widths.
				// A left indent of 100 with widths 500 and 700 gives borders at 100, 600 and 1300,
				// with indexes 0, 1 and 2. Border i + 1 carries cell i, the cell it ends; the left
				// border carries the first cell, or null for a table with no cells.
				int position = table.LeftIndent;
				HotZones.Add(CreateTableLeftBorderHotZone(GetHotZoneBounds(GetRulerLayoutPosition(position)), 0, table, table.Cells.Count > 0 ? table.Cells[0] : null));
				for (int i = 0; i < table.Cells.Count; i++) {
					position += table.Cells[i].Width;
					HotZones.Add(CreateTableHotZone(GetHotZoneBounds(GetRulerLayoutPosition(position)), i + 1, table, table.Cells[i]));
				}
			}
			if (ActiveAreaCollection.Count > 1) {
				for (int i = 0; i < ActiveAreaCollection.Count; i++) {
					RectangleF area = ActiveAreaCollection[i];
					// Left to right, each area's LeftColumnResizerHotZone sits on its left edge
					// and the right one on its right edge; right to left, the two swap edges.
					HotZones.Add(CreateLeftColumnResizerHotZone(GetHotZoneBounds((int)(Direction == LTRDirection.Instance ? area.Left : area.Right)), i));
					HotZones.Add(CreateRightColumnResizerHotZone(GetHotZoneBounds((int)(Direction == LTRDirection.Instance ? area.Right : area.Left)), i));
				}
			}
		}
		/// <summary>
		/// Adds the hot zone and places it at its value through its own SetNewValue.
		/// </summary>
		void AddHotZone(RulerHotZone hotZone, int value) {
			// Adding first attaches the view info that SetNewValue reads.
			HotZones.Add(hotZone);
			hotZone.SetNewValue(value);
		}
		/// <summary>
		/// The offset of the current cell's text from the area's left edge, unzoomed; zoomed where it
		/// offsets a ruler position. Outside a cell, none.
		/// </summary>
		public int GetAdditionalCellIndent(bool isRightIndent) {
			return TableCellViewInfo == null ? 0 : GetAdditionalCellIndent(TableCellViewInfo, isRightIndent);
		}
		public int GetAdditionalCellIndent(TableCellViewInfo tableCellViewInfo, bool isRightIndent) {
			return isRightIndent ? (int)(tableCellViewInfo.TextLeft * Control.ZoomFactor) : tableCellViewInfo.TextLeft;
		}
		public virtual float GetRightIndentBasePosition() {
			// Outside a cell, the right indent is measured from the area's right edge; inside a
			// cell, from the right end of the cell's text. Example: area left 50, text left 100,
			// text width 400 and zoom 1.5 give 50 + 750 = 800.
			if (TableCellViewInfo == null)
				return CurrentArea.Right;
			return CurrentArea.Left + (TableCellViewInfo.TextLeft + TableCellViewInfo.TextWidth) * Control.ZoomFactor;
		}
		protected internal virtual int GetRulerLayoutPosition(int modelPosition) {
			// The area's left edge plus the zoomed position in layout units, truncated to an int.
			return (int)(CurrentArea.Left + ToDocumentLayoutUnitConverter.ToLayoutUnits(modelPosition) * Control.ZoomFactor);
		}
		protected internal virtual int GetRulerModelPosition(int layoutPosition) {
			// The inverse of GetRulerLayoutPosition. The unzoomed distance is truncated before
			// conversion, so a round trip can come back slightly different.
			return ToDocumentLayoutUnitConverter.ToModelUnits((int)((layoutPosition - CurrentArea.Left) / Control.ZoomFactor));
		}
		protected internal virtual int GetRulerModelPositionRelativeToTableCellViewInfo(int layoutPosition) {
			// The cell's unzoomed text offset is subtracted in layout units before conversion to
			// model units, so the value is measured from the start of the cell's text.
			return ToDocumentLayoutUnitConverter.ToModelUnits((int)((layoutPosition - CurrentArea.Left) / Control.ZoomFactor) - GetAdditionalCellIndent(false));
		}
		/// <summary>
		/// The ruler position of a model position measured from the start of the current cell's text
		/// (its left end, or right to left its right end); outside a cell, from the area's start.
		/// </summary>
		protected internal int GetRulerLayoutPositionRelativeToTableCellViewInfo(int modelPosition) {
			return Direction.Offset(GetRulerLayoutPosition(modelPosition), Direction == LTRDirection.Instance ? GetAdditionalCellIndent(true) : this.GetAdditionalCellRightIndent());
		}
		protected internal virtual int GetRightIndentLayoutPosition(int modelPosition, int? leftIndentPosition = null) {
			// Measured leftward from the base position. When a left indent position is passed and
			// lies right of the result, the marker goes 10 pixels (at 96 dpi, in layout units)
			// right of the left indent instead, so the two markers do not cross.
			int result = (int)(GetRightIndentBasePosition() - ToDocumentLayoutUnitConverter.ToLayoutUnits(modelPosition) * Control.ZoomFactor);
			if (leftIndentPosition.HasValue && leftIndentPosition > result)
				return leftIndentPosition.Value + DocumentModel.LayoutUnitConverter.PixelsToLayoutUnits(10, 96f);
			return result;
		}
		protected internal virtual int GetRightIndentModelPosition(int layoutPosition) {
			// The inverse of GetRightIndentLayoutPosition, without the left-indent spacing: the
			// distance from the base position, unzoomed, truncated and converted to model units.
			return ToDocumentLayoutUnitConverter.ToModelUnits((int)((GetRightIndentBasePosition() - layoutPosition) / Control.ZoomFactor));
		}
		/// <summary>
		/// The zone factories are virtual so a subclass can supply its own zone types;
		/// CalculateHotZones adds and positions whatever they return.
		/// </summary>
		protected virtual RightIndentHotZone CreateRightIndentHotZone(Rectangle bounds, int rightIndent, int leftBorder, int rightBorder) {
			return new RightIndentHotZone(Control, bounds, rightIndent) { LeftBorder = leftBorder };
		}
		protected virtual FirstLineIndentHotZone CreateFirstLineIndentHotZone(Rectangle bounds, int firstLinePosition, int leftIndent, int leftBorder, int rightBorder) {
			return new FirstLineIndentHotZone(Control, bounds, firstLinePosition, leftIndent) { RightBorder = rightBorder };
		}
		protected virtual LeftBottomHotZone CreateLeftBottomHotZone(Rectangle bounds, int leftIndent, FirstLineIndentHotZone firstLineHotZone, int leftBorder, int rightBorder) {
			return new LeftBottomHotZone(Control, bounds, leftIndent, rightBorder, firstLineHotZone);
		}
		protected internal virtual TabHotZone CreateTabHotZone(TabInfo tabInfo, Rectangle bounds) {
			// Any alignment other than right, center or decimal gets a left tab marker.
			switch (tabInfo.Alignment) {
				case TabAlignmentType.Right: return new RightTabHotZone(Control, bounds, tabInfo);
				case TabAlignmentType.Center: return new CenterTabHotZone(Control, bounds, tabInfo);
				case TabAlignmentType.Decimal: return new DecimalTabHotZone(Control, bounds, tabInfo);
				default: return new LeftTabHotZone(Control, bounds, tabInfo);
			}
		}
		protected internal virtual TableHotZone CreateTableHotZone(Rectangle bounds, int borderIndex, TableViewInfo tableViewInfo, TableCell tableCell) {
			return new TableHotZone(Control, bounds, borderIndex, tableViewInfo, tableCell);
		}
		protected internal virtual TableLeftBorderHotZone CreateTableLeftBorderHotZone(Rectangle bounds, int borderIndex, TableViewInfo tableViewInfo, TableCell tableCell) {
			return new TableLeftBorderHotZone(Control, bounds, borderIndex, tableViewInfo, tableCell);
		}
		protected internal virtual LeftColumnResizerHotZone CreateLeftColumnResizerHotZone(Rectangle bounds, int columnIndex) {
			return new LeftColumnResizerHotZone(Control, bounds, columnIndex);
		}
		protected internal virtual RightColumnResizerHotZone CreateRightColumnResizerHotZone(Rectangle bounds, int columnIndex) {
			return new RightColumnResizerHotZone(Control, bounds, columnIndex);
		}
	}
	/// <summary>
	/// A draggable marker of the ruler: the drag gives a new value, which Commit writes back.
	/// </summary>
	public abstract class RulerHotZone {
		Rectangle bounds;
		protected RulerHotZone(IHorizontalRulerControl control, Rectangle bounds) {
			HorizontalRulerControl = control;
			this.bounds = bounds;
		}
		public IHorizontalRulerControl HorizontalRulerControl { get; private set; }
		/// <summary>
		/// Set by HotZoneCollection when the zone is added, and null until then; the members that
		/// read it need it set.
		/// </summary>
		public HorizontalRulerViewInfo RulerViewInfo { get; internal set; }
		public HorizontalRulerViewInfo HorizontalRulerViewInfo { get { return RulerViewInfo; } }
		public float ZoomFactor { get { return HorizontalRulerControl.ZoomFactor; } }
		public Rectangle RulerClientBounds { get { return RulerViewInfo.RulerClientBounds; } }
		public SectionProperties SectionProperties { get { return RulerViewInfo.SectionProperties; } }
		public int LeftBorder { get; set; }
		public int RightBorder { get; set; }
		/// <summary>
		/// Centred on its position; sized by the ruler control.
		/// </summary>
		public Rectangle Bounds {
			// A stored zero-width rectangle is a bare position, centred and sized on each read
			// once the zone is attached. SetNewValue stores a sized rectangle, which is then
			// returned as it is, unless the control gave a width of 0.
			get { return bounds.Width == 0 && RulerViewInfo != null ? CalculateBounds(bounds) : bounds; }
			protected set { bounds = value; }
		}
		protected virtual Size CalculateSize() {
			return HorizontalRulerControl.CalculateHotZoneSize(this as HorizontalRulerHotZone);
		}
		protected virtual Rectangle CalculateBounds(Rectangle bounds) {
			Size size = CalculateSize();
			// Integer halving centres the zone on x: x = 200 with width 9 gives a rectangle from
			// 196 to 205.
			return new Rectangle(bounds.X - size.Width / 2, bounds.Y, size.Width, size.Height);
		}
		/// <summary>
		/// Implementations copy the current Bounds and the values given at construction, not the
		/// dragged ones. The clone gets its RulerViewInfo only when added to a HotZoneCollection.
		/// </summary>
		public abstract RulerHotZone CreateEmptyClone();
		protected virtual int CalculateNewValue(RulerPosition rulerPosition) {
			// By default, the mouse's ruler x as a model position measured from the current area's
			// left edge.
			return RulerViewInfo.GetRulerModelPosition(rulerPosition.MousePosition.X);
		}
		protected internal virtual void SetNewValue(int newValue) {
			// Keeps the vertical position and moves the marker to the ruler position of the new
			// value, sized through CalculateBounds.
			Bounds = CalculateBounds(new Rectangle(RulerViewInfo.GetRulerLayoutPosition(newValue), Bounds.Y, 0, 0));
		}
		/// <summary>
		/// Moves the marker to where the mouse is dragging it.
		/// </summary>
		public void OnMove(RulerPosition rulerPosition) {
			// Only the marker changes, along with the value that subclasses record; the model is
			// written only by Commit.
			SetNewValue(CalculateNewValue(rulerPosition));
		}
		public abstract void Commit();
		/// <summary>
		/// Where the drag's feedback line stands in the document, in layout units.
		/// </summary>
		protected internal virtual int GetVisualFeedbackValue(RulerPosition rulerPosition, PageViewInfo pageViewInfo) {
			int offset = pageViewInfo != null ? pageViewInfo.Page.ClientBounds.X : 0;
			// The unzoomed mouse x plus the page's client offset, if any: x 300 at zoom 1.5 with
			// an offset of 40 gives 240. The area's left edge is not subtracted.
			return (int)(rulerPosition.MousePosition.X / ZoomFactor) + offset;
		}
	}
	public abstract class HorizontalRulerHotZone : RulerHotZone {
		protected HorizontalRulerHotZone(IHorizontalRulerControl control, Rectangle bounds)
			: base(control, bounds) {
		}
	}
	public abstract class IndentHotZone : HorizontalRulerHotZone {
		protected IndentHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent)
			: base(control, bounds) {
			// Indent keeps the value from construction; NewIndent follows the drag and is what
			// Commit writes.
			Indent = indent;
			NewIndent = indent;
		}
		public int Indent { get; private set; }
		public int NewIndent { get; protected set; }
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			// Measured from the start of the current cell's text, so indents inside a table cell
			// are relative to that cell.
			return RulerViewInfo.GetRulerModelPositionRelativeToTableCellViewInfo(rulerPosition.MousePosition.X);
		}
		protected internal override void SetNewValue(int newIndent) {
			NewIndent = newIndent;
			Bounds = CalculateBounds(new Rectangle(RulerViewInfo.GetRulerLayoutPositionRelativeToTableCellViewInfo(newIndent), Bounds.Y, 0, 0));
		}
		protected Paragraph Paragraph { get { return RulerViewInfo.CurrentParagraph; } }
	}
	public class FirstLineIndentHotZone : IndentHotZone {
		public FirstLineIndentHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent, int leftIndent)
			: base(control, bounds, indent) {
			LeftIndent = leftIndent;
		}
		public int LeftIndent { get; private set; }
		public override RulerHotZone CreateEmptyClone() {
			return new FirstLineIndentHotZone(HorizontalRulerControl, Bounds, Indent, LeftIndent);
		}
		/// <summary>
		/// The first line's position minus the left indent is the first-line indent.
		/// </summary>
		public override void Commit() {
			// Example: the first line dragged to 360, with a left indent of 720, gives a
			// first-line indent of -360.
			Paragraph.FirstLineIndent = NewIndent - Paragraph.LeftIndent;
		}
	}
	/// <summary>
	/// The square under the left indent: moves the left indent, the first line keeping its distance.
	/// </summary>
	public class LeftBottomHotZone : IndentHotZone {
		public LeftBottomHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent, int rightBorder, FirstLineIndentHotZone firstLineHotZone)
			: base(control, bounds, indent) {
			RightBorder = rightBorder;
			FirstLineHotZone = firstLineHotZone;
		}
		public FirstLineIndentHotZone FirstLineHotZone { get; private set; }
		public LeftIndentHotZone LeftIndentHotZone { get; protected set; }
		public override RulerHotZone CreateEmptyClone() {
			return new LeftBottomHotZone(HorizontalRulerControl, Bounds, Indent, RightBorder, FirstLineHotZone);
		}
		protected internal virtual void AddLeftHotZone(Rectangle bounds) {
			// The triangle's first-line value is the first line's position minus the left indent,
			// which is the paragraph's first-line indent: 360 - 720 = -360. It inherits this
			// zone's borders and is added to the view info's collection directly.
			LeftIndentHotZone = new LeftIndentHotZone(HorizontalRulerControl, bounds, Indent, this, FirstLineHotZone.Indent - Indent);
			LeftIndentHotZone.LeftBorder = LeftBorder;
			LeftIndentHotZone.RightBorder = RightBorder;
			RulerViewInfo.HotZones.Add(LeftIndentHotZone);
		}
		public override void Commit() {
			// Only the left indent changes and the first-line indent stays, so the first line
			// moves with it: moving the left indent from 720 to 1080 with a first-line indent of
			// -360 moves the first line from 360 to 720.
			Paragraph.LeftIndent = NewIndent;
		}
	}
	/// <summary>
	/// The left indent's triangle: moves the left indent alone, the first line staying put.
	/// </summary>
	public class LeftIndentHotZone : IndentHotZone {
		public LeftIndentHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent, LeftBottomHotZone leftBottomHotZone, int firstLineIndent)
			: base(control, bounds, indent) {
			LeftBottomHotZone = leftBottomHotZone;
			FirstLineIndent = firstLineIndent;
		}
		public LeftBottomHotZone LeftBottomHotZone { get; private set; }
		public int FirstLineIndent { get; private set; }
		public override RulerHotZone CreateEmptyClone() {
			return new LeftIndentHotZone(HorizontalRulerControl, Bounds, Indent, LeftBottomHotZone, FirstLineIndent);
		}
		public override void Commit() {
			// The first line's position must be read before the left indent changes, or it would
			// include the new indent. Example: left 720 and first-line -360 (position 360),
			// dragged to 1080, give a first-line indent of -720, which keeps the first line at
			// 360.
			int firstLinePosition = Paragraph.LeftIndent + Paragraph.FirstLineIndent;
			Paragraph.LeftIndent = NewIndent;
			Paragraph.FirstLineIndent = firstLinePosition - NewIndent;
		}
	}
	public class RightIndentHotZone : IndentHotZone {
		public RightIndentHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent)
			: base(control, bounds, indent) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RightIndentHotZone(HorizontalRulerControl, Bounds, Indent);
		}
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			// Measured leftward from the right indent base, so dragging left makes the indent
			// larger.
			return RulerViewInfo.GetRightIndentModelPosition(rulerPosition.MousePosition.X);
		}
		protected internal override void SetNewValue(int newIndent) {
			NewIndent = newIndent;
			// Uses the right indent position without the left-indent spacing, so during a drag the
			// marker follows the value as it is.
			Bounds = CalculateBounds(new Rectangle(RulerViewInfo.GetRightIndentLayoutPosition(newIndent), Bounds.Y, 0, 0));
		}
		public override void Commit() {
			Paragraph.RightIndent = NewIndent;
		}
	}
	public abstract class TabHotZone : HorizontalRulerHotZone {
		protected TabHotZone(IHorizontalRulerControl control, Rectangle bounds, TabInfo tabInfo)
			: base(control, bounds) {
			TabInfo = tabInfo;
			// Starts at the tab's position, so committing without a drag writes the same value
			// back.
			NewPosition = tabInfo.Position;
		}
		public TabInfo TabInfo { get; private set; }
		public int NewPosition { get; private set; }
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			// Like indents, measured from the start of the current cell's text.
			return RulerViewInfo.GetRulerModelPositionRelativeToTableCellViewInfo(rulerPosition.MousePosition.X);
		}
		protected internal override void SetNewValue(int newValue) {
			NewPosition = newValue;
			Bounds = CalculateBounds(new Rectangle(RulerViewInfo.GetRulerLayoutPositionRelativeToTableCellViewInfo(newValue), Bounds.Y, 0, 0));
		}
		public override void Commit() {
			TabInfo.Position = NewPosition;
		}
	}
	public class LeftTabHotZone : TabHotZone {
		public LeftTabHotZone(IHorizontalRulerControl control, Rectangle bounds, TabInfo tabInfo)
			: base(control, bounds, tabInfo) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new LeftTabHotZone(HorizontalRulerControl, Bounds, TabInfo);
		}
	}
	public class RightTabHotZone : TabHotZone {
		public RightTabHotZone(IHorizontalRulerControl control, Rectangle bounds, TabInfo tabInfo)
			: base(control, bounds, tabInfo) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RightTabHotZone(HorizontalRulerControl, Bounds, TabInfo);
		}
	}
	public class CenterTabHotZone : TabHotZone {
		public CenterTabHotZone(IHorizontalRulerControl control, Rectangle bounds, TabInfo tabInfo)
			: base(control, bounds, tabInfo) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new CenterTabHotZone(HorizontalRulerControl, Bounds, TabInfo);
		}
	}
	public class DecimalTabHotZone : TabHotZone {
		public DecimalTabHotZone(IHorizontalRulerControl control, Rectangle bounds, TabInfo tabInfo)
			: base(control, bounds, tabInfo) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new DecimalTabHotZone(HorizontalRulerControl, Bounds, TabInfo);
		}
	}
	/// <summary>
	/// A table border between two cells: the drag sets the width of the cell before it.
	/// </summary>
	public class TableHotZone : HorizontalRulerHotZone {
		public TableHotZone(IHorizontalRulerControl control, Rectangle bounds, int borderIndex, TableViewInfo tableViewInfo, TableCell tableCell)
			: base(control, bounds) {
			BorderIndex = borderIndex;
			TableViewInfo = tableViewInfo;
			TableCell = tableCell;
		}
		public int BorderIndex { get; private set; }
		public TableViewInfo TableViewInfo { get; private set; }
		public TableCell TableCell { get; private set; }
		public int NewValue { get; private set; }
		public override RulerHotZone CreateEmptyClone() {
			return new TableHotZone(HorizontalRulerControl, Bounds, BorderIndex, TableViewInfo, TableCell);
		}
		protected internal override void SetNewValue(int newValue) {
			// Records the value; placement uses the base method, which measures from the area's
			// left edge rather than from the cell's text.
			NewValue = newValue;
			base.SetNewValue(newValue);
		}
		public override void Commit() {
			// The cell's start is the table's left indent plus the widths of the cells before it.
			// The width is the new border position minus that start, and never negative. Example:
			// left indent 100, widths 500 and 700, border 2 dragged to 1500 gives a start of 600
			// and a width of 900; dragged to 400, it gives 0.
			int cellStart = TableViewInfo.LeftIndent;
			for (int i = 0; i < BorderIndex - 1; i++)
				cellStart += TableViewInfo.Cells[i].Width;
			TableCell.Width = Math.Max(0, NewValue - cellStart);
		}
	}
	/// <summary>
	/// The table's left border: the drag sets the table's left indent.
	/// </summary>
	public class TableLeftBorderHotZone : TableHotZone {
		public TableLeftBorderHotZone(IHorizontalRulerControl control, Rectangle bounds, int borderIndex, TableViewInfo tableViewInfo, TableCell tableCell)
			: base(control, bounds, borderIndex, tableViewInfo, tableCell) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new TableLeftBorderHotZone(HorizontalRulerControl, Bounds, BorderIndex, TableViewInfo, TableCell);
		}
		protected internal virtual int GetDocumentLayoutDistanceToCurrentAreaStart(int mouseX) {
			// The mouse x relative to the current area's left edge, unzoomed, in layout units.
			return (int)((mouseX - RulerViewInfo.ActiveAreaCollection[RulerViewInfo.CurrentActiveAreaIndex].Left) / ZoomFactor);
		}
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			// The table's left indent in model units from the area's left edge, matching how
			// SetNewValue places the marker with GetRulerLayoutPosition.
			return RulerViewInfo.ToDocumentLayoutUnitConverter.ToModelUnits(GetDocumentLayoutDistanceToCurrentAreaStart(rulerPosition.MousePosition.X));
		}
		public override void Commit() {
			TableViewInfo.LeftIndent = NewValue;
		}
	}
	/// <summary>
	/// A column's edge. The left edge's drag gives the space before the column, the right edge's
	/// the column's width, both in model units.
	/// </summary>
	public abstract class ColumnResizerHotZone : HorizontalRulerHotZone {
		protected ColumnResizerHotZone(IHorizontalRulerControl control, Rectangle bounds, int columnIndex)
			: base(control, bounds) {
			ColumnIndex = columnIndex;
		}
		public int ColumnIndex { get; private set; }
		public int NewValue { get; private set; }
		/// <summary>
		/// The marker's left edge, not its centre, once the bounds have been sized.
		/// </summary>
		public int LeftColumnX { get { return Bounds.X; } }
		protected SectionColumn Column { get { return SectionProperties.Columns[ColumnIndex]; } }
		/// <summary>
		/// Records only; the marker's bounds do not follow the drag.
		/// </summary>
		protected internal override void SetNewValue(int newValue) {
			NewValue = newValue;
		}
	}
	public class LeftColumnResizerHotZone : ColumnResizerHotZone {
		public LeftColumnResizerHotZone(IHorizontalRulerControl control, Rectangle bounds, int columnIndex)
			: base(control, bounds, columnIndex) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new LeftColumnResizerHotZone(HorizontalRulerControl, Bounds, ColumnIndex);
		}
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			// Measured from this column's own area, picked by ColumnIndex, rather than from the
			// current area.
			return RulerViewInfo.ToDocumentLayoutUnitConverter.ToModelUnits((int)((rulerPosition.MousePosition.X - RulerViewInfo.ActiveAreaCollection[ColumnIndex].Left) / ZoomFactor));
		}
		/// <summary>
		/// Moving the column's start into it by the value widens the space before it and narrows
		/// the column; right to left, the start is the right edge and into the column is leftward.
		/// </summary>
		public override void Commit() {
			// Example: a delta of 360 adds 360 to the previous column's space and takes 360 from
			// this column's width. The first column has no space before it, so only its width
			// changes.
			int delta = RulerViewInfo.Direction.Offset(0, NewValue);
			if (ColumnIndex > 0)
				SectionProperties.Columns[ColumnIndex - 1].Space += delta;
			Column.Width -= delta;
		}
	}
	public class RightColumnResizerHotZone : ColumnResizerHotZone {
		public RightColumnResizerHotZone(IHorizontalRulerControl control, Rectangle bounds, int columnIndex)
			: base(control, bounds, columnIndex) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RightColumnResizerHotZone(HorizontalRulerControl, Bounds, ColumnIndex);
		}
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			return RulerViewInfo.ToDocumentLayoutUnitConverter.ToModelUnits((int)((rulerPosition.MousePosition.X - RulerViewInfo.ActiveAreaCollection[ColumnIndex].Left) / ZoomFactor));
		}
		/// <summary>
		/// The value is where the column's end moves from its left edge: left to right, the new
		/// width; right to left, the end is that left edge, and moving it left widens the column.
		/// </summary>
		public override void Commit() {
			// Example, right to left: a width of 3000 with the edge dragged to -500 from the
			// area's left gives 3500. Left to right, a value of 2500 is the new width. Either way,
			// the width is at least 0.
			Column.Width = Math.Max(0, RulerViewInfo.Direction == LTRDirection.Instance ? NewValue : Column.Width - NewValue);
		}
	}
}
