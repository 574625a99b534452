/*
 * Adapts the horizontal ruler to right-to-left layout by measuring ruler positions back from the
 * active area's right edge rather than forward from its left edge. RTLHorizontalRulerViewInfo
 * converts between model units and ruler pixels with that mirrored formula. Its factory overrides
 * create the Rtl hot zone subclasses, and each subclass's CreateEmptyClone rebuilds the same
 * subclass from the current values. The indent hot zones place their markers by taking the
 * mirrored ruler position and shifting it through the view info's Direction by the cell offset
 * that GetAdditionalCellRightIndent computes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Office;
using DevExpress.Office.Internal;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Internal.PrintLayout;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Ruler;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.Services.Implementation;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.XtraRichEdit.Layout.TableLayout;

namespace DevExpress.Xpf.RichEdit.Ruler {
	static class RTLHorizontalRulerViewInfoExt {
		/// <summary>
		/// Returns the distance in ruler pixels from the end of the current cell's text to the
		/// active area's right edge; outside a table it returns the base class's
		/// GetAdditionalCellIndent(true).
		/// </summary>
		public static int GetAdditionalCellRightIndent(this HorizontalRulerViewInfo info) {
			TableCellViewInfo tableCellViewInfo = info.TableCellViewInfo;
			if (tableCellViewInfo == null)
				return info.GetAdditionalCellIndent(true);
			// Truncated to int at the return. Example: area Left 100 and Right 700, cell indent
			// 20, TextWidth 400, zoom 1: begin offset is 100 + 420 = 520, so the result is 180.
			float cellBeginOffset = info.ActiveAreaCollection[info.CurrentActiveAreaIndex].Left + (info.GetAdditionalCellIndent(tableCellViewInfo, false) + tableCellViewInfo.TextWidth) * info.Control.ZoomFactor;
			return (int)(info.ActiveAreaCollection[info.CurrentActiveAreaIndex].Right - cellBeginOffset);
		}
	}

	/// <summary>
	/// View info for right-to-left paragraphs, which mirrors position conversions and supplies Rtl
	/// hot zones.
	/// </summary>
	class RTLHorizontalRulerViewInfo : HorizontalRulerViewInfo {
		/// <summary>
		/// The hot zones read this object when they call Direction.Offset to place a marker.
		/// </summary>
		public override IDirection Direction { get { return RTLDirection.Instance; } }
		public RTLHorizontalRulerViewInfo(IHorizontalRulerControl control, SectionProperties sectionProperties, Paragraph currentParagraph, int currentActiveAreaIndex, bool isMainPieceTable, TableCellViewInfo tableCellViewInfo, SortedList<int> tableAlignmentedPositions)
			: base(control, sectionProperties, currentParagraph, currentActiveAreaIndex, isMainPieceTable, tableCellViewInfo, tableAlignmentedPositions) {
		}
		/// <summary>
		/// The end indent is anchored at the area's left edge, moved right by the cell's left-side
		/// indent, scaled by zoom, when the paragraph is inside a table cell.
		/// </summary>
		public override float GetRightIndentBasePosition() {
			if (TableCellViewInfo == null)
				return ActiveAreaCollection[CurrentActiveAreaIndex].Left;
			return ActiveAreaCollection[CurrentActiveAreaIndex].Left + GetAdditionalCellIndent(TableCellViewInfo, false) * Control.ZoomFactor;
		}
		/// <summary>
		/// Converts model units to layout units, scales them by zoom, and subtracts the result from
		/// the area's right edge. Example: Right 700, 200 layout units, zoom 1.5 give 700 - 300 =
		/// 400.
		/// </summary>
		protected internal override int GetRulerLayoutPosition(int modelPosition) {
			int layoutPosition = Control.DocumentModel.ToDocumentLayoutUnitConverter.ToLayoutUnits(modelPosition);
			return (int)(ActiveAreaCollection[CurrentActiveAreaIndex].Right - layoutPosition * Control.ZoomFactor);
		}
		/// <summary>
		/// Inverse of GetRulerLayoutPosition; both casts truncate. Example: (700 - 400) / 1.5 = 200
		/// layout units, which are then converted to model units.
		/// </summary>
		protected internal override int GetRulerModelPosition(int layoutPosition) {
			int rightBegin = (int)((ActiveAreaCollection[CurrentActiveAreaIndex].Right - layoutPosition) / Control.ZoomFactor);
			return Control.DocumentModel.ToDocumentLayoutUnitConverter.ToModelUnits(rightBegin);
		}
		/// <summary>
		/// Like GetRulerModelPosition, but the cell's right-side gap is subtracted first, so the
		/// result is measured from where the cell text ends rather than from the area edge.
		/// </summary>
		protected internal override int GetRulerModelPositionRelativeToTableCellViewInfo(int layoutPosition) {
			int borderOffset = this.GetAdditionalCellRightIndent();
			int rightBegin = (int)((ActiveAreaCollection[CurrentActiveAreaIndex].Right - layoutPosition - borderOffset) / Control.ZoomFactor);
			return Control.DocumentModel.ToDocumentLayoutUnitConverter.ToModelUnits(rightBegin);
		}
		/// <summary>
		/// The end indent grows to the right from the base position, unlike the start positions,
		/// which are measured from the right edge.
		/// </summary>
		protected internal override int GetRightIndentLayoutPosition(int modelPosition, int? leftIndentPosition = null) {
			float baseOffset = GetRightIndentBasePosition();
			int endlayoutPosition = Control.DocumentModel.ToDocumentLayoutUnitConverter.ToLayoutUnits(modelPosition);
			int result = (int)(baseOffset + endlayoutPosition * Control.ZoomFactor);
			// When a start indent position is given and lies left of the computed end marker, the
			// method returns a point 10 pixels (converted to layout units) left of that start
			// position instead. Example: base 100 and 50 layout units at zoom 1 give 150; a start
			// position of 140 triggers this branch.
			if (leftIndentPosition.HasValue && leftIndentPosition < result)
				return leftIndentPosition.Value - Control.DocumentModel.LayoutUnitConverter.PixelsToLayoutUnits(10);
			return result;
		}
		/// <summary>
		/// Inverse of GetRightIndentLayoutPosition without the start-indent check.
		/// </summary>
		protected internal override int GetRightIndentModelPosition(int layoutPosition) {
			float baseOffset = GetRightIndentBasePosition();
			int endPosition = (int)((layoutPosition - baseOffset) / Control.ZoomFactor);
			return Control.DocumentModel.ToDocumentLayoutUnitConverter.ToModelUnits(endPosition);
		}
		/// <summary>
		/// The passed leftBorder becomes the zone's RightBorder.
		/// </summary>
		protected override RightIndentHotZone CreateRightIndentHotZone(Rectangle bounds, int rightIndent, int leftBorder, int rightBorder) {
			return new RtlEndIndentHotZone(Control, bounds, rightIndent) { RightBorder = leftBorder };
		}
		/// <summary>
		/// The passed rightBorder becomes the zone's LeftBorder, the reverse of the mapping used
		/// for the end indent zone.
		/// </summary>
		protected override FirstLineIndentHotZone CreateFirstLineIndentHotZone(Rectangle bounds, int firstLinePosition, int leftIndent, int leftBorder, int rightBorder) {
			return new RtlFirstLineIndentHotZone(Control, bounds, firstLinePosition, leftIndent) { LeftBorder = rightBorder };
		}
		protected override LeftBottomHotZone CreateLeftBottomHotZone(Rectangle bounds, int leftIndent, FirstLineIndentHotZone firstLineHotZone, int leftBorder, int rightBorder) {
			// This zone takes its borders from firstLineHotZone in its constructor rather than
			// from the border arguments.
			return new RtlStartBottomHotZone(Control, bounds, leftIndent, firstLineHotZone);
		}
		protected internal override TableHotZone CreateTableHotZone(Rectangle bounds, int borderIndex, TableViewInfo tableViewInfo, TableCell tableCell) {
			return new RtlTableHotZone(Control, bounds, borderIndex, tableViewInfo, tableCell);
		}
		protected internal override TableLeftBorderHotZone CreateTableLeftBorderHotZone(Rectangle bounds, int borderIndex, TableViewInfo tableViewInfo, TableCell tableCell) {
			return new RtlTableLeftBorderHotZone(Control, bounds, borderIndex, tableViewInfo, tableCell);
		}
		protected internal override LeftColumnResizerHotZone CreateLeftColumnResizerHotZone(Rectangle bounds, int columnIndex) {
			return new RtlLeftColumnResizerHotZone(Control, bounds, columnIndex);
		}
		protected internal override RightColumnResizerHotZone CreateRightColumnResizerHotZone(Rectangle bounds, int columnIndex) {
			return new RtlRightColumnResizerHotZone(Control, bounds, columnIndex);
		}
		/// <summary>
		/// Left and right tab stops get Rtl zones, center and decimal stops use the shared zone
		/// types, and any other alignment falls back to RtlLeftTabHotZone.
		/// </summary>
		protected internal override TabHotZone CreateTabHotZone(TabInfo tabInfo, Rectangle bounds) {
			switch (tabInfo.Alignment) {
				case TabAlignmentType.Left: return new RtlLeftTabHotZone(Control, bounds, tabInfo);
				case TabAlignmentType.Right: return new RtlRightTabHotZone(Control, bounds, tabInfo);
				case TabAlignmentType.Center: return new CenterTabHotZone(Control, bounds, tabInfo);
				case TabAlignmentType.Decimal: return new DecimalTabHotZone(Control, bounds, tabInfo);
				default: return new RtlLeftTabHotZone(Control, bounds, tabInfo);
			}
		}
	}

	class RtlFirstLineIndentHotZone : FirstLineIndentHotZone {
		public RtlFirstLineIndentHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent, int leftIndent) : base(control, bounds, indent, leftIndent) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RtlFirstLineIndentHotZone(HorizontalRulerControl, Bounds, Indent, LeftIndent);
		}
		/// <summary>
		/// Stores the new indent, maps it to a mirrored ruler X, shifts that X by the cell's
		/// right-side gap through the view info's Direction, and then recalculates the bounds while
		/// keeping Y, width and height.
		/// </summary>
		protected internal override void SetNewValue(int newIndent) {
			NewIndent = newIndent;
			int rulerLayoutPosition = RulerViewInfo.GetRulerLayoutPosition(newIndent);
			int offset = HorizontalRulerViewInfo.GetAdditionalCellRightIndent();
			int markerX = HorizontalRulerViewInfo.Direction.Offset(rulerLayoutPosition, offset);
			Bounds = new Rectangle(markerX, Bounds.Y, Bounds.Width, Bounds.Height);
			Bounds = CalculateBounds(Bounds);
		}
	}
	class RtlStartBottomHotZone : LeftBottomHotZone {
		/// <summary>
		/// The base class gets the first-line zone's RightBorder, and the next line copies its
		/// LeftBorder, so the two markers share the same limits.
		/// </summary>
		public RtlStartBottomHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent, FirstLineIndentHotZone firstLineIndentHotZone)
			: base(control, bounds, indent, firstLineIndentHotZone.RightBorder, firstLineIndentHotZone) {
			LeftBorder = firstLineIndentHotZone.LeftBorder;
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RtlStartBottomHotZone(HorizontalRulerControl, Bounds, Indent, FirstLineHotZone);
		}
		protected internal override void AddLeftHotZone(Rectangle bounds) {
			// The start indent zone gets the first-line indent relative to this indent. Example:
			// first-line Indent 720 and Indent 360 give 360.
			LeftIndentHotZone = new RtlStartIndentHotZone(HorizontalRulerControl, bounds, Indent, this, (FirstLineHotZone.Indent - Indent));
			LeftIndentHotZone.LeftBorder = LeftBorder;
			LeftIndentHotZone.RightBorder = RightBorder;
			// Registering the zone in HotZones makes it part of the view info's hot zone list.
			RulerViewInfo.HotZones.Add(LeftIndentHotZone);
		}
		protected internal override void SetNewValue(int newIndent) {
			NewIndent = newIndent;
			int rulerLayoutPosition = RulerViewInfo.GetRulerLayoutPosition(newIndent);
			int offset = HorizontalRulerViewInfo.GetAdditionalCellRightIndent();
			int markerX = HorizontalRulerViewInfo.Direction.Offset(rulerLayoutPosition, offset);
			Bounds = new Rectangle(markerX, Bounds.Y, Bounds.Width, Bounds.Height);
			Bounds = CalculateBounds(Bounds);
		}
	}
	class RtlStartIndentHotZone : LeftIndentHotZone {
		public RtlStartIndentHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent, LeftBottomHotZone leftBottomHotZone, int firstLineIndent)
			: base(control, bounds, indent, leftBottomHotZone, firstLineIndent) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RtlStartIndentHotZone(HorizontalRulerControl, Bounds, Indent, LeftBottomHotZone, FirstLineIndent);
		}
		/// <summary>
		/// Repositions the marker with the same steps as the first-line and bottom zones, so all
		/// three stay on one mirrored scale.
		/// </summary>
		protected internal override void SetNewValue(int newIndent) {
			NewIndent = newIndent;
			int rulerLayoutPosition = RulerViewInfo.GetRulerLayoutPosition(newIndent);
			int offset = HorizontalRulerViewInfo.GetAdditionalCellRightIndent();
			int markerX = HorizontalRulerViewInfo.Direction.Offset(rulerLayoutPosition, offset);
			Bounds = new Rectangle(markerX, Bounds.Y, Bounds.Width, Bounds.Height);
			Bounds = CalculateBounds(Bounds);
		}
	}
	class RtlEndIndentHotZone : RightIndentHotZone {
		public RtlEndIndentHotZone(IHorizontalRulerControl control, Rectangle bounds, int indent) : base(control, bounds, indent) {
		}
		/// <summary>
		/// Rebuilds the zone from its current bounds and indent so that a copy keeps the Rtl type.
		/// </summary>
		public override RulerHotZone CreateEmptyClone() {
			return new RtlEndIndentHotZone(HorizontalRulerControl, Bounds, Indent);
		}
	}
	class RtlLeftTabHotZone : LeftTabHotZone {
		public RtlLeftTabHotZone(IHorizontalRulerControl control, Rectangle bounds, TabInfo tabInfo) : base(control, bounds, tabInfo) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RtlLeftTabHotZone(HorizontalRulerControl, Bounds, TabInfo);
		}
	}
	class RtlRightTabHotZone : RightTabHotZone {
		public RtlRightTabHotZone(IHorizontalRulerControl control, Rectangle bounds, TabInfo tabInfo) : base(control, bounds, tabInfo) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RtlRightTabHotZone(HorizontalRulerControl, Bounds, TabInfo);
		}
	}
	public class RtlTableHotZone : TableHotZone {
		public RtlTableHotZone(IHorizontalRulerControl control, Rectangle bounds, int borderIndex, TableViewInfo tableViewInfo, TableCell tableCell) : base(control, bounds, borderIndex, tableViewInfo, tableCell) { }
		/// <summary>
		/// Copies the zone from the current bounds, border index, table and cell.
		/// </summary>
		public override RulerHotZone CreateEmptyClone() {
			return new RtlTableHotZone(HorizontalRulerControl, Bounds, BorderIndex, TableViewInfo, TableCell);
		}
	}
	class RtlTableLeftBorderHotZone : TableLeftBorderHotZone {
		public RtlTableLeftBorderHotZone(IHorizontalRulerControl control, Rectangle bounds, int borderIndex, TableViewInfo tableViewInfo, TableCell tableCell) : base(control, bounds, borderIndex, tableViewInfo, tableCell) { }
		public override RulerHotZone CreateEmptyClone() {
			return new RtlTableLeftBorderHotZone(HorizontalRulerControl, Bounds, BorderIndex, TableViewInfo, TableCell);
		}
		/// <summary>
		/// Measures from the area's right edge toward the mouse and divides by zoom. Example: Right
		/// 700, mouseX 550, zoom 1.5 give 100.
		/// </summary>
		protected internal override int GetDocumentLayoutDistanceToCurrentAreaStart(int mouseX) {
			return (int)((RulerViewInfo.ActiveAreaCollection[RulerViewInfo.CurrentActiveAreaIndex].Right - mouseX) / this.ZoomFactor);
		}
	}
	public class RtlLeftColumnResizerHotZone : LeftColumnResizerHotZone {
		public RtlLeftColumnResizerHotZone(IHorizontalRulerControl control, Rectangle bounds, int columnIndex)
			: base(control, bounds, columnIndex) {
		}
		public override RulerHotZone CreateEmptyClone() {
			return new RtlLeftColumnResizerHotZone(HorizontalRulerControl, Bounds, ColumnIndex);
		}
		/// <summary>
		/// Centers the resizer vertically in the ruler; bounds.X becomes its left edge. Example:
		/// client Y 0, height 30, size height 10 give top 10.
		/// </summary>
		protected override Rectangle CalculateBounds(Rectangle bounds) {
			Size sz = CalculateSize();
			int top = RulerClientBounds.Y + RulerClientBounds.Height / 2 - sz.Height / 2;
			return new Rectangle(bounds.X, top, sz.Width, sz.Height);
		}
		/// <summary>
		/// Measured from the column's right edge, so the value is negative when the mouse is left
		/// of that edge. Example: mouse 600, Right 700, zoom 1 give -100 before conversion to model
		/// units.
		/// </summary>
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			Point mousePosition = rulerPosition.MousePosition;
			int docPosition = (int)((mousePosition.X - RulerViewInfo.ActiveAreaCollection[ColumnIndex].Right) / ZoomFactor);
			return RulerViewInfo.ToDocumentLayoutUnitConverter.ToModelUnits(docPosition);
		}
		protected internal override int GetVisualFeedbackValue(RulerPosition rulerPosition, PageViewInfo pageViewInfo) {
			// With a page, the column's right edge minus LeftColumnX, divided by zoom, is offset
			// by the page's client X.
			if (pageViewInfo != null)
				return (int)((RulerViewInfo.ActiveAreaCollection[ColumnIndex].Right - LeftColumnX) / ZoomFactor) + pageViewInfo.Page.ClientBounds.X;
			return base.GetVisualFeedbackValue(rulerPosition, pageViewInfo);
		}
	}
	public class RtlRightColumnResizerHotZone : RightColumnResizerHotZone {
		public RtlRightColumnResizerHotZone(IHorizontalRulerControl control, Rectangle bounds, int columnIndex) : base(control, bounds, columnIndex) { }
		public override RulerHotZone CreateEmptyClone() {
			return new RtlRightColumnResizerHotZone(HorizontalRulerControl, Bounds, ColumnIndex);
		}
		/// <summary>
		/// Same vertical centering as the left resizer, but bounds.X becomes the right edge because
		/// the width is subtracted.
		/// </summary>
		protected override Rectangle CalculateBounds(Rectangle bounds) {
			Size sz = CalculateSize();
			int top = RulerClientBounds.Y + RulerClientBounds.Height / 2 - sz.Height / 2;
			return new Rectangle(bounds.X - sz.Width, top, sz.Width, sz.Height);
		}
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			Point mousePosition = rulerPosition.MousePosition;
			// Unlike the left resizer, this value is measured from the column's left edge; like it,
			// the result is converted to model units.
			int docPosition = (int)((mousePosition.X - RulerViewInfo.ActiveAreaCollection[ColumnIndex].Left) / ZoomFactor);
			return RulerViewInfo.ToDocumentLayoutUnitConverter.ToModelUnits(docPosition);
		}
		protected internal override int GetVisualFeedbackValue(RulerPosition rulerPosition, PageViewInfo pageViewInfo) {
			// For the last column the value is the section's LeftMargin in layout units, whether
			// or not a page is given; other columns use the column's left edge when a page exists
			// and otherwise defer to the base class.
			if (ColumnIndex == RulerViewInfo.ActiveAreaCollection.Count - 1)
				return RulerViewInfo.ToDocumentLayoutUnitConverter.ToLayoutUnits(SectionProperties.LeftMargin);
			else
				if (pageViewInfo != null)
					return (int)((RulerViewInfo.ActiveAreaCollection[ColumnIndex].Left - LeftColumnX) / ZoomFactor) + pageViewInfo.Page.ClientBounds.X;
				else
					return base.GetVisualFeedbackValue(rulerPosition, pageViewInfo);
		}
	}
}
