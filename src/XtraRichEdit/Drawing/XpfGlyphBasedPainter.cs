/*
 * Paints text as batched WPF glyph runs. DrawString does not create an element. It adds the text
 * to a pending MergedGlyphRun, or starts a new run when merging fails. FinishCurrentGlyphTextBlock
 * turns the pending run into one GlyphTextBlock. This flush is done before any other object is
 * created, before clip bounds change or are restored, and at FinishPaint, so elements keep the
 * order in which they were drawn and each run gets the clip that was in effect for its text.
 * GlyphTextBlock renders the run with its own transform, clip and baseline guideline.
 */
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Office.Model;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Layout.Export;
namespace DevExpress.XtraRichEdit.Drawing {
	public class XpfGlyphBasedPainter : XpfPainterOverwrite {
		readonly WpfGlyphBoxMeasurer measurer;
		MergedGlyphRun currentMergedGlyphRun;
		public XpfGlyphBasedPainter(DocumentLayoutUnitConverter unitConverter, XpfGlyphBasedDrawingSurface surface, WpfGlyphBoxMeasurer measurer)
			: base(unitConverter, surface, measurer) {
			this.measurer = measurer;
		}
		public new XpfGlyphBasedDrawingSurface Surface { get { return (XpfGlyphBasedDrawingSurface)base.Surface; } }
		public override System.Drawing.RectangleF ApplyClipBounds(System.Drawing.RectangleF clipBounds) {
			FinishCurrentGlyphTextBlock();
			return base.ApplyClipBounds(clipBounds);
		}
		protected override void SetClipBounds(System.Drawing.RectangleF bounds) {
			// A run is flushed only when the clip really changes, because the flush applies the
			// current ClipBounds to the pending block.
			if (ClipBounds != bounds)
				FinishCurrentGlyphTextBlock();
			base.SetClipBounds(bounds);
		}
		public override void RestoreClipBounds(System.Drawing.RectangleF clipBounds) {
			FinishCurrentGlyphTextBlock();
			base.RestoreClipBounds(clipBounds);
		}
		public override void FinishPaint() {
			FinishCurrentGlyphTextBlock();
			base.FinishPaint();
		}
		public override void DrawString(string text, FontInfo fontInfo, System.Drawing.Color foreColor, double x, double y, System.Drawing.Rectangle originalBounds, AdvancedCharacterMeasuringOptions options) {
			GdiTextViewInfo textViewInfo = (GdiTextViewInfo)measurer.TextViewInfoCache.TryGetTextViewInfo(text, fontInfo, options);
			if (textViewInfo == null)
				textViewInfo = measurer.CreateTextViewInfo(null, text, fontInfo, options) as GdiTextViewInfo;
			// Text that cannot be measured as GDI glyphs, or that uses scaling, goes to the base
			// painter; the pending run is flushed first so it is drawn earlier in order.
			if (textViewInfo == null || options.UseScale) {
				FinishCurrentGlyphTextBlock();
				base.DrawString(text, fontInfo, foreColor, x, y, originalBounds, options);
				return;
			}
			System.Collections.Generic.Stack<System.Drawing.Drawing2D.Matrix> transformStack = TransformStack;
			// The top of the transform stack is stored with the run, and runs drawn under a
			// different transform do not merge.
			var transform = transformStack.Count > 0 ? transformStack.Peek() : null;
			if (currentMergedGlyphRun == null || !currentMergedGlyphRun.TryMerge((WpfFontInfo)fontInfo, (int)x, (int)y, foreColor, textViewInfo, transform, options)) {
				FinishCurrentGlyphTextBlock();
				currentMergedGlyphRun = new MergedGlyphRun((WpfFontInfo)fontInfo, (int)x, (int)y, foreColor, textViewInfo, transform, options);
			}
		}
		protected virtual GlyphTextBlock CreateGlyphTextBlock() {
			// Calls the base CreateObject directly: the override flushes the pending run, and
			// calling it from inside the flush would recurse while the run is still set.
			GlyphTextBlock block = base.CreateObject<GlyphTextBlock>();
			if (!UseClipBounds) {
				block.Clip = null;
				block.RenderingClip = null;
			}
			block.AllowDrop = true;
			return block;
		}
		/// <summary>
		/// Any other element flushes the pending text first, so text drawn earlier stays beneath
		/// it.
		/// </summary>
		protected internal override T CreateObject<T>() {
			FinishCurrentGlyphTextBlock();
			return base.CreateObject<T>();
		}
		void FinishCurrentGlyphTextBlock() {
			if (currentMergedGlyphRun != null) {
				GlyphTextBlock block = CreateGlyphTextBlock();
				GlyphRun run = Surface.GetGlyphRun(currentMergedGlyphRun);
				var resultantTransform = currentMergedGlyphRun.AdditionalTransform;
				var matrix = resultantTransform != null ? CreateMatrixTransform(resultantTransform) : null;
				block.UpdateGlyphRun(currentMergedGlyphRun, currentMergedGlyphRun.FontInfo, run, currentMergedGlyphRun.ForeColor, currentMergedGlyphRun.Left, currentMergedGlyphRun.Y, matrix);
				SetGlyphClipBounds(block);
			}
			// Cleared even when nothing was pending, so the next DrawString starts a new run.
			this.currentMergedGlyphRun = null;
		}
		System.Windows.Rect GetElementClipBounds() {
			float left = UnitConverter.LayoutUnitsToPixelsF(ClipBounds.X, DpiX);
			float top = UnitConverter.LayoutUnitsToPixelsF(ClipBounds.Y, DpiY);
			float width = UnitConverter.LayoutUnitsToPixelsF(ClipBounds.Width, DpiX);
			float height = UnitConverter.LayoutUnitsToPixelsF(ClipBounds.Height, DpiY);
			return new System.Windows.Rect(left, top, width, height);
		}
		protected void SetGlyphClipBounds(GlyphTextBlock element) {
			if (!UseClipBounds)
				return;
			if (!IsInfinityClipBounds) {
				try {
					System.Windows.Rect bounds = GetElementClipBounds();
					RectangleGeometry geom = element.RenderingClip;
					if (geom != null) {
						System.Windows.Rect clip = geom.Rect;
						// The existing geometry is kept and updated only when the rectangle
						// differs noticeably; each change raises Changed and redraws the block.
						if (!AreEqualOrClose(bounds, clip))
							geom.Rect = bounds;
					}
					else {
						element.RenderingClip = new RectangleGeometry(bounds);
					}
				}
				catch {
					element.RenderingClip = null;
				}
			}
			else {
				element.RenderingClip = null;
			}
		}
	}
	/// <summary>
	/// Lightweight element that draws one glyph run at (x, y), with an optional transform and clip.
	/// </summary>
	public class GlyphTextBlock : System.Windows.UIElement {
		const int initialGlyphRunSize = 16;
		GlyphRun glyphRun;
		SolidColorBrush foregroundBrush;
		System.Drawing.Color foreColor;
		FontInfo fontInfo;
		MatrixTransform additionalTransform;
		RectangleGeometry renderingClip;
		double x, y;
		MergedGlyphRun mergedGlyphRun;
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			if (glyphRun != null) {
				if (additionalTransform != null)
					drawingContext.PushTransform(additionalTransform);
				Geometry clip = RenderingClip;
				if (clip != null)
					drawingContext.PushClip(clip);
				// Pushes are transform, clip, translate, then guideline; the pops below undo them
				// in reverse, and the conditional ones only when they were pushed.
				drawingContext.PushTransform(new System.Windows.Media.TranslateTransform(x, y));
				// A horizontal guideline at the baseline lets WPF snap the baseline to a device
				// pixel.
				drawingContext.PushGuidelineSet(new GuidelineSet() { GuidelinesY = new DoubleCollection(new double[] { glyphRun.BaselineOrigin.Y }) });
				drawingContext.DrawGlyphRun(foregroundBrush, glyphRun);
				drawingContext.Pop();
				drawingContext.Pop();
				if (clip != null)
					drawingContext.Pop();
				if (additionalTransform != null)
					drawingContext.Pop();
			}
		}
		public RectangleGeometry RenderingClip {
			get {
				return renderingClip;
			}
			set {
				// Moves the Changed handler to the new geometry, so changing its Rect in place
				// also triggers a redraw.
				if (renderingClip != null)
					renderingClip.Changed -= RenderingClipChanged;
				renderingClip = value;
				if (renderingClip != null)
					renderingClip.Changed += RenderingClipChanged;
				InvalidateVisual();
			}
		}
		internal System.Drawing.Color ForeColor { get { return foreColor; } }
		void RenderingClipChanged(object sender, System.EventArgs e) {
			InvalidateVisual();
		}
		public void UpdateGlyphRun(MergedGlyphRun mergedGlyphRun, FontInfo fontInfo, GlyphRun glyphRun, System.Drawing.Color foreColor, int x, int y, MatrixTransform additionalTransform) {
			// The same MergedGlyphRun instance returns at once and nothing is redrawn.
			if (this.mergedGlyphRun == mergedGlyphRun)
				return;
			this.mergedGlyphRun = mergedGlyphRun;
			this.fontInfo = fontInfo;
			this.glyphRun = glyphRun;
			this.additionalTransform = additionalTransform;
			UpdatePropertiesCore(foreColor, x, y);
		}
		void UpdatePropertiesCore(System.Drawing.Color foreColor, int x, int y) {
			// The brush is rebuilt only when the colour changes, so a reused block keeps its
			// brush.
			if (this.foreColor != foreColor) {
				this.foreColor = foreColor;
				this.foregroundBrush = new SolidColorBrush(DevExpress.Office.Internal.XpfTypeConverter.ToPlatformColor(foreColor));
			}
			this.x = x;
			this.y = y;
			InvalidateVisual();
		}
	}
	/// <summary>
	/// Mutable holder of the text, font and colour for a cached text block.
	/// </summary>
	public class TextBlockCacheItem {
		string text;
		FontInfo fontInfo;
		System.Drawing.Color foreColor;
		public TextBlockCacheItem(string text, FontInfo fontInfo, System.Drawing.Color foreColor) {
			this.text = text;
			this.fontInfo = fontInfo;
			this.foreColor = foreColor;
		}
		public string Text { get { return text; } set { text = value; } }
		public FontInfo FontInfo { get { return fontInfo; } set { fontInfo = value; } }
		public System.Drawing.Color ForeColor { get { return foreColor; } set { foreColor = value; } }
	}
}
