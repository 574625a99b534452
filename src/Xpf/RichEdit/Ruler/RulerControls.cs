/*
 * Horizontal and vertical rulers of a rich edit control, each a content control holding a clipped
 * canvas. Reset builds a view info from the document model's section properties, plus the
 * selection on the horizontal ruler. SetViewInfo then hands that view info to an XpfRulerPainter,
 * which clears the canvas and adds every part again in pixels at a fixed 96 DPI. On the horizontal
 * ruler a left press either cycles the tab type toggle or grabs the hot zone under the pointer.
 * Each mouse move feeds the grabbed zone a layout-unit position and redraws, and release commits
 * the zone and rebuilds the view info through Reset.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Xpf.RichEdit.Controls.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Ruler;
using DevExpress.XtraRichEdit.Utils;
using Rectangle = System.Drawing.Rectangle;
using RectangleF = System.Drawing.RectangleF;
using DrawingSize = System.Drawing.Size;

namespace DevExpress.Xpf.RichEdit.Ruler {
	/// <summary>
	/// A ruler of a rich edit control: it lays out the control's document in its view info and
	/// shows the view info's parts on a canvas, in pixels.
	/// </summary>
	public abstract class RulerControlBase : ContentControl, IRulerControl2 {
		/// <summary>
		/// Clipping keeps parts that reach past the ruler's edges from drawing outside it.
		/// </summary>
		readonly Canvas canvas = new Canvas() { ClipToBounds = true };
		readonly RichEditControl richEditControl;
		FontInfo tickMarkFont;
		protected RulerControlBase(RichEditControl richEditControl) {
			this.richEditControl = richEditControl;
			Content = canvas;
			// Starts unscaled; the painter multiplies DpiX by this for the pixel length of an
			// inch, 96 at zoom 1.
			ZoomFactor = 1f;
		}
		public RichEditControl RichEditControl { get { return richEditControl; } }
		public Canvas Canvas { get { return canvas; } }
		public float ZoomFactor { get; set; }
		public DocumentModel DocumentModel { get { return richEditControl.InnerControl.DocumentModel; } }
		public abstract RulerViewInfoBase ViewInfoBase { get; }
		/// <summary>
		/// Both DPI values are fixed at 96, so every conversion here uses 96 pixels per inch
		/// whatever the display.
		/// </summary>
		public float DpiX { get { return 96f; } }
		public float DpiY { get { return 96f; } }
		public FontInfo TickMarkFont {
			get {
				// Built once on first read as a 7-point system message font, then reused.
				if (tickMarkFont == null)
					tickMarkFont = new WpfFontInfo(DocumentModel.LayoutUnitConverter, SystemFonts.MessageFontFamily.Source, 7f, false, false, false, false, 0);
				return tickMarkFont;
			}
		}
		public abstract RulerPainterBase Painter { get; }
		public abstract IOrientation Orientation { get; }
		/// <summary>
		/// Lays the ruler out anew from the document.
		/// </summary>
		public abstract void Reset();
		/// <summary>
		/// Converts each field separately, X and Width with DpiX, Y and Height with DpiY.
		/// </summary>
		public Rectangle LayoutUnitsToPixels(Rectangle value) {
			DocumentLayoutUnitConverter converter = DocumentModel.LayoutUnitConverter;
			return new Rectangle(converter.LayoutUnitsToPixels(value.X, DpiX), converter.LayoutUnitsToPixels(value.Y, DpiY), converter.LayoutUnitsToPixels(value.Width, DpiX), converter.LayoutUnitsToPixels(value.Height, DpiY));
		}
		public Rectangle PixelsToLayoutUnits(Rectangle value) {
			DocumentLayoutUnitConverter converter = DocumentModel.LayoutUnitConverter;
			return new Rectangle(converter.PixelsToLayoutUnits(value.X, DpiX), converter.PixelsToLayoutUnits(value.Y, DpiY), converter.PixelsToLayoutUnits(value.Width, DpiX), converter.PixelsToLayoutUnits(value.Height, DpiY));
		}
	}
	/// <summary>
	/// The horizontal ruler. A right-to-left paragraph gets a right-to-left view info. A marker is
	/// dragged with the mouse and its value written to the document when it is let go.
	/// </summary>
	public class HorizontalRulerControl : RulerControlBase, IHorizontalRulerControl {
		const int HotZonePixels = 9;
		const int TabTypeTogglePixels = 16;
		readonly XpfRulerPainter painter;
		readonly IOrientation orientation = new HorizontalOrientation();
		HorizontalRulerViewInfo viewInfo;
		/// <summary>
		/// Set from a left press on a hot zone until the button is released; while it is set the
		/// mouse is captured.
		/// </summary>
		RulerHotZone draggedHotZone;
		public HorizontalRulerControl(RichEditControl richEditControl)
			: base(richEditControl) {
			Height = 24;
			painter = new XpfRulerPainter(this);
		}
		public HorizontalRulerViewInfo ViewInfo { get { return viewInfo; } }
		public override RulerViewInfoBase ViewInfoBase { get { return viewInfo; } }
		public override RulerPainterBase Painter { get { return painter; } }
		public override IOrientation Orientation { get { return orientation; } }
		/// <summary>
		/// The index of the tab alignment that the tab type toggle shows.
		/// </summary>
		public int TabTypeIndex { get; set; }
		/// <summary>
		/// A right-to-left selected paragraph gets the RTL view info; a null or left-to-right
		/// paragraph gets the plain one.
		/// </summary>
		public HorizontalRulerViewInfo CreateViewInfoCore(SectionProperties sectionProperties, bool isMainPieceTable) {
			Selection selection = DocumentModel.Selection;
			if (selection.Paragraph != null && selection.Paragraph.RightToLeft)
				return new RTLHorizontalRulerViewInfo(this, sectionProperties, selection.Paragraph, 0, isMainPieceTable, selection.TableCellViewInfo, new SortedList<int>());
			return new HorizontalRulerViewInfo(this, sectionProperties, selection.Paragraph, 0, isMainPieceTable, selection.TableCellViewInfo, new SortedList<int>());
		}
		/// <summary>
		/// Drawing at once keeps the canvas in step with viewInfo, which the mouse handlers
		/// hit-test against.
		/// </summary>
		public void SetViewInfo(HorizontalRulerViewInfo newViewInfo) {
			viewInfo = newViewInfo;
			painter.Draw(newViewInfo);
		}
		/// <summary>
		/// Rebuilds from the main piece table's section properties, so after a commit the markers
		/// show the document's values.
		/// </summary>
		public override void Reset() {
			SetViewInfo(CreateViewInfoCore(DocumentModel.SectionProperties, true));
		}
		public DrawingSize CalculateHotZoneSize(HorizontalRulerHotZone hotZone) {
			Rectangle size = PixelsToLayoutUnits(new Rectangle(0, 0, HotZonePixels, HotZonePixels));
			return new DrawingSize(size.Width, size.Height);
		}
		public DrawingSize GetTabTypeToggleActiveAreaSize() {
			Rectangle size = PixelsToLayoutUnits(new Rectangle(0, 0, TabTypeTogglePixels, TabTypeTogglePixels));
			return new DrawingSize(size.Width, size.Height);
		}
		/// <summary>
		/// The toggle sits at the canvas origin, the ruler's top-left corner; Draw turns its bounds
		/// back to pixels.
		/// </summary>
		public Rectangle CalculateTabTypeToggleBackgroundBounds() {
			DrawingSize size = GetTabTypeToggleActiveAreaSize();
			return new Rectangle(0, 0, size.Width, size.Height);
		}
		System.Drawing.Point GetLayoutPoint(MouseEventArgs e) {
			Point point = e.GetPosition(Canvas);
			Rectangle layout = PixelsToLayoutUnits(new Rectangle((int)point.X, (int)point.Y, 0, 0));
			return new System.Drawing.Point(layout.X, layout.Y);
		}
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			if (viewInfo == null)
				return;
			System.Drawing.Point point = GetLayoutPoint(e);
			// The toggle is tested first, so a press on it never grabs a hot zone.
			if (CalculateTabTypeToggleBackgroundBounds().Contains(point)) {
				// Wraps through every TabAlignmentType value; if there are four, index 3 goes back
				// to 0.
				TabTypeIndex = (TabTypeIndex + 1) % Enum.GetValues(typeof(TabAlignmentType)).Length;
				return;
			}
			Point position = e.GetPosition(Canvas);
			// Hit testing uses the painter's pixel bounds; the first hot zone in collection order
			// that contains the point wins.
			foreach (RulerHotZone hotZone in viewInfo.HotZones) {
				if (painter.GetHotZonePixelBounds(hotZone).Contains(position)) {
					draggedHotZone = hotZone;
					CaptureMouse();
					e.Handled = true;
					return;
				}
			}
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (draggedHotZone == null)
				return;
			// Redrawing the same view info shows the marker's new place before anything is written
			// to the document.
			draggedHotZone.OnMove(new RulerPosition(GetLayoutPoint(e)));
			painter.Draw(viewInfo);
		}
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonUp(e);
			if (draggedHotZone == null)
				return;
			// Commit writes the value; Reset then rebuilds the view info from the updated
			// document.
			draggedHotZone.Commit();
			draggedHotZone = null;
			ReleaseMouseCapture();
			Reset();
		}
	}
	/// <summary>
	/// The vertical ruler: the page's text area between its top and bottom margins.
	/// </summary>
	public class VerticalRulerControl : RulerControlBase, IVerticalRulerControl {
		readonly XpfRulerPainter painter;
		readonly IOrientation orientation = new VerticalOrientation();
		VerticalRulerViewInfo viewInfo;
		public VerticalRulerControl(RichEditControl richEditControl)
			: base(richEditControl) {
			Width = 24;
			painter = new XpfRulerPainter(this);
		}
		public VerticalRulerViewInfo ViewInfo { get { return viewInfo; } }
		public override RulerViewInfoBase ViewInfoBase { get { return viewInfo; } }
		public override RulerPainterBase Painter { get { return painter; } }
		public override IOrientation Orientation { get { return orientation; } }
		public void SetViewInfo(VerticalRulerViewInfo newViewInfo) {
			viewInfo = newViewInfo;
			painter.Draw(newViewInfo);
		}
		public override void Reset() {
			// Built from section properties and the zoom factor; unlike the horizontal ruler it
			// does not read the selection.
			SetViewInfo(new VerticalRulerViewInfo(DocumentModel, DocumentModel.SectionProperties, ZoomFactor));
		}
	}
	/// <summary>
	/// Shows a ruler's view info with the ruler parts, each with its own style: the space and
	/// active areas, a tick mark every eighth of an inch with a number tick every inch, default
	/// tabs every half inch, and the markers of the horizontal ruler's hot zones.
	/// </summary>
	public class XpfRulerPainter : RulerPainterBase {
		readonly RulerControlBase control;
		public XpfRulerPainter(RulerControlBase control) {
			this.control = control;
		}
		bool IsHorizontal { get { return control.Orientation is HorizontalOrientation; } }
		double ToPixels(float layoutValue) {
			return control.DocumentModel.LayoutUnitConverter.LayoutUnitsToPixelsF(layoutValue, control.DpiX);
		}
		/// <summary>
		/// Along runs with the ruler and across over its thickness: horizontally, along is Left and
		/// length is Width; vertically, along is Top and length is Height. Negative sizes become
		/// zero.
		/// </summary>
		void Add(Control part, double along, double across, double length, double thickness) {
			Canvas.SetLeft(part, IsHorizontal ? along : across);
			Canvas.SetTop(part, IsHorizontal ? across : along);
			part.Width = Math.Max(0, IsHorizontal ? length : thickness);
			part.Height = Math.Max(0, IsHorizontal ? thickness : length);
			control.Canvas.Children.Add(part);
		}
		public override void Draw(RulerViewInfoBase viewInfo) {
			// Each call redraws everything from scratch; a null view info leaves the ruler empty.
			control.Canvas.Children.Clear();
			if (viewInfo == null)
				return;
			double size = IsHorizontal ? control.Height : control.Width;
			Rectangle client = viewInfo.RulerClientBounds;
			Add(IsHorizontal ? (Control)new HorizontalRulerSpaceAreaControl() : new VerticalRulerSpaceAreaControl(), 0, 0, ToPixels(IsHorizontal ? client.Width : client.Height), size);
			foreach (RectangleF area in viewInfo.ActiveAreaCollection) {
				double start = ToPixels(IsHorizontal ? area.Left : area.Top);
				double length = ToPixels(IsHorizontal ? area.Width : area.Height);
				// The band starts a quarter of the thickness in and covers half of it, 6 to 18
				// pixels on a 24-pixel ruler.
				Add(new RulerActiveAreaControl(), start, size / 4, length, size / 2);
				double inch = control.DpiX * control.ZoomFactor;
				// One step per eighth of an inch inside the area: with a 96-pixel inch and a
				// 300-pixel area, steps are 12 pixels and i runs 1 to 24. Every eighth step gets a
				// number tick 8 pixels wide, centred on the mark and tagged with the inch count.
				// Half inches get a 6-pixel tick and other eighths a 2-pixel one, both centred
				// across the ruler.
				for (int i = 1; i * inch / 8 < length; i++) {
					if (i % 8 == 0)
						Add(new RulerNumberTickMarkControl() { Tag = i / 8 }, start + i * inch / 8 - 4, size / 4, 8, size / 2);
					else
						Add(new RulerTickMarkControl(), start + i * inch / 8, size / 2 - (i % 4 == 0 ? 3 : 1), 1, i % 4 == 0 ? 6 : 2);
					// Default tab marks go every half inch, whole inches included, 3 pixels tall
					// at the far edge.
					if (i % 4 == 0)
						Add(new DefaultTabControl(), start + i * inch / 8, size - 3, 1, 3);
				}
			}
			HorizontalRulerViewInfo horizontal = viewInfo as HorizontalRulerViewInfo;
			if (horizontal == null)
				return;
			// Only the horizontal ruler gets the toggle and hot zones; the toggle's layout-unit
			// bounds come back as about 16 pixels square.
			Rectangle toggle = ((HorizontalRulerControl)control).CalculateTabTypeToggleBackgroundBounds();
			Add(new TabTypeToggleBackgroundControl(), 0, 0, ToPixels(toggle.Width), ToPixels(toggle.Height));
			Add(new TabTypeToggleHotZoneControl() { Tag = (TabAlignmentType)((HorizontalRulerControl)control).TabTypeIndex }, 0, 0, ToPixels(toggle.Width), ToPixels(toggle.Height));
			// Markers are added after ticks and areas, so by default they draw on top of them.
			foreach (RulerHotZone hotZone in horizontal.HotZones) {
				Rect bounds = GetHotZonePixelBounds(hotZone);
				Add(CreateHotZonePart(hotZone), bounds.X, bounds.Y, bounds.Width, bounds.Height);
			}
		}
		/// <summary>
		/// Where a marker of the horizontal ruler stands, in pixels: the first line's, the tables'
		/// and the columns' at the top, the left indent's just above its square at the bottom, the
		/// others at the bottom.
		/// </summary>
		internal Rect GetHotZonePixelBounds(RulerHotZone hotZone) {
			Rectangle bounds = hotZone.Bounds;
			double height = ToPixels(bounds.Height);
			double top = 0;
			// With a 24-pixel ruler and 9-pixel zones, the left indent's top is 6 and the bottom
			// markers' top is 15; negative tops become 0.
			if (hotZone is LeftIndentHotZone)
				top = control.Height - 2 * height;
			else if (hotZone is LeftBottomHotZone || hotZone is RightIndentHotZone || hotZone is TabHotZone)
				top = control.Height - height;
			return new Rect(ToPixels(bounds.X), Math.Max(0, top), Math.Max(0, ToPixels(bounds.Width)), Math.Max(0, height));
		}
		static Control CreateHotZonePart(RulerHotZone hotZone) {
			// Checks run in order and the first matching type decides; any other hot zone gets the
			// table marker part.
			if (hotZone is FirstLineIndentHotZone)
				return new FirstLineIndentHotZoneControl();
			if (hotZone is LeftBottomHotZone)
				return new LeftIndentBottomHotZoneControl();
			if (hotZone is LeftIndentHotZone)
				return new LeftIndentHotZoneControl();
			if (hotZone is RightIndentHotZone)
				return new RightIndentHotZoneControl();
			if (hotZone is RightTabHotZone)
				return new RightTabHotZoneControl();
			if (hotZone is CenterTabHotZone)
				return new CenterTabHotZoneControl();
			if (hotZone is DecimalTabHotZone)
				return new DecimalTabHotZoneControl();
			if (hotZone is TabHotZone)
				return new LeftTabHotZoneControl();
			return new HorizontalTableHotZoneControl();
		}
	}
}
