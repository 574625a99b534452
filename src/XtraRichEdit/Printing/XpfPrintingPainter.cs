/*
 * Turns layout drawing calls into WPF elements on an XpfDrawingSurface at a fixed 96 DPI and zoom
 * 1. Images become Image elements, rectangles become filled closed paths, and single lines go
 * through the polyline drawing. A derived painter replaces each FontInfo with a WPF font before
 * drawing text. It looks the font up in a dictionary shared with the paginator and printer, or
 * builds one with its own font cache on a miss.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Drawing;
using DevExpress.XtraRichEdit.Layout.Engine;
using Image = System.Windows.Controls.Image;
using Brush = System.Windows.Media.Brush;

namespace DevExpress.XtraRichEdit.Printing {
    public class XpfPrintingPainter : XpfPainterOverwrite {
        public XpfPrintingPainter(DocumentLayoutUnitConverter unitConverter, XpfDrawingSurface surface, BoxMeasurer measurer)
            : base(unitConverter, surface, measurer) {
            // A zoom of 1 keeps printed output at layout size no matter how the on-screen view is
            // zoomed.
            ZoomFactor = 1.0f;
        }
        public override int DpiX { get { return 96; } }
        public override int DpiY { get { return 96; } }

        public override void DrawImage(OfficeImage img, System.Drawing.Rectangle bounds) {
            Image image = CreateImage(img, bounds.Size);
            // Nothing is drawn when no platform image source can be made from img.
            if (image == null)
                return;
            // Fill stretches the image to exactly bounds.Width by bounds.Height, ignoring the
            // image's aspect ratio.
            image.Stretch = System.Windows.Media.Stretch.Fill;
            SetPosition(image, bounds);
            SetWidthHeight(image, bounds.Width, bounds.Height);
        }

        protected virtual Image CreateImage(OfficeImage img, Size size) {
            ImageSourceInfo imageSourceInfo = XpfPainter.CreatePlatformImageSource(img, size);
            if (imageSourceInfo == null)
                return null;
            Image image = new Image();
            image.Source = imageSourceInfo.Source;
            // The element is added to the surface here, so DrawImage only positions and sizes an
            // element that is already on the surface.
            return Surface.AppendExistingImage(image);
        }
        protected internal override void FillRectangleCore(Brush brush, System.Drawing.Rectangle bounds) {
            // The corners are listed clockwise starting at the top-left. For bounds (10, 20, 30,
            // 40) the points are (10,20), (40,20), (40,60) and (10,60).
            PointF[] points = new PointF[] {
                new PointF(bounds.X, bounds.Y),
                new PointF(bounds.Right, bounds.Y),
                new PointF(bounds.Right, bounds.Bottom),
                new PointF(bounds.X, bounds.Bottom),
            };
            Path path = CreatePolyline(points, true, true);
            path.Fill = brush;
        }
        /// <summary>
        /// A line is drawn as a two-point polyline, so it takes the same pen handling as DrawLines.
        /// </summary>
        public override void DrawLine(System.Drawing.Pen pen, float x1, float y1, float x2, float y2) {
            PointF[] points = new PointF[] {
                new PointF(x1, y1),
                new PointF(x2, y2)
            };
            DrawLines(pen, points);
        }
    }
	public class XpfServerFixedDocumentPrintingPainter : XpfPrintingPainter {
		/// <summary>
		/// This is the caller's dictionary. Entries added here are seen by every painter that
		/// shares it.
		/// </summary>
		private Dictionary<FontInfo, WpfFontInfo> mapFontInfoToWpfFontInfo;
		private WpfFontCache fontCache;

		public XpfServerFixedDocumentPrintingPainter(Office.Layout.DocumentLayoutUnitConverter unitConverter, bool allowCjkCorrection, bool useSystemFontQuality, XpfDrawingSurface surface, Dictionary<FontInfo, WpfFontInfo> mapFontInfoToWpfFontInfo, XtraRichEdit.Layout.Engine.BoxMeasurer measurer) : base(unitConverter, surface, measurer)
				   {
			this.mapFontInfoToWpfFontInfo = mapFontInfoToWpfFontInfo;
            this.fontCache = new WpfFontCache(unitConverter, allowCjkCorrection, useSystemFontQuality);

        }
		/// <summary>
		/// The text is drawn by the base painter using the mapped WPF font instead of the font it
		/// was given.
		/// </summary>
		protected override void DrawStringCore(TextBlock textBlock, string text, FontInfo fontInfo, System.Drawing.Color foreColor, Office.Layout.AdvancedCharacterMeasuringOptions options) {
			WpfFontInfo wpfFontInfo = GetWpfFontInfo(fontInfo);
			base.DrawStringCore(textBlock, text, wpfFontInfo, foreColor, options);
		}


		/// <summary>
		/// A cached entry is returned as is. On a miss, fontInfo must be a GdiFontInfo or the cast
		/// throws. The size passed to the cache is the font size doubled and rounded, so 10.5
		/// becomes 21. The new font is stored, so later lookups for the same key skip creation.
		/// </summary>
		public WpfFontInfo GetWpfFontInfo(FontInfo fontInfo) {
			WpfFontInfo result;
			if(mapFontInfoToWpfFontInfo.TryGetValue(fontInfo, out result))
				return result;
			GdiFontInfo gdiFontInfo = (GdiFontInfo)fontInfo;
			result = (WpfFontInfo)fontCache.CreateFontInfoCore(fontInfo.Name, (int)System.Math.Round((((FontInfo)gdiFontInfo).Size * 2)),
				  fontInfo.Bold, fontInfo.Italic, fontInfo.Font.Strikeout, fontInfo.Underline, fontInfo.TextRotation, null);

			mapFontInfoToWpfFontInfo.Add(fontInfo, result);
			return result;
		}
	}
}
