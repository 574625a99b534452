/*
 * Measures text boxes for layout with a WPF font measurer, built on top of GdiBoxMeasurer. The
 * constructor builds that measurer from the document model's layout unit converter, so measured
 * sizes are in the model's layout units. MeasureText copies the size produced by
 * CreateTextViewInfo into the box. WpfGlyphBoxMeasurer adds no members over its base class.
 */
using System;
using System.Drawing;
using DevExpress.XtraRichEdit.Model;
using System.Drawing.Imaging;
using DevExpress.Office.Layout;
using DevExpress.XtraRichEdit.Layout.Export;
using DevExpress.Office.Drawing;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Layout.Engine;

namespace DevExpress.XtraRichEdit.Layout.Engine {
    #region ExtraRTF
    #region WpfBoxMeasurer
    public class WpfBoxMeasurer : GdiBoxMeasurer {
        readonly WpfFontInfoMeasurer fontInfoMeasurer;

        public WpfBoxMeasurer(DocumentModel documentModel, Graphics gr)
            : base(documentModel, gr) {
            fontInfoMeasurer = new WpfFontInfoMeasurer(((Office.Model.DocumentModelBase<DocumentFormat>)DocumentModel).LayoutUnitConverter);
        }
        protected WpfFontInfoMeasurer FontInfoMeasurer { get { return fontInfoMeasurer; } }

        public override void MeasureText(BoxInfo boxInfo, string text, Office.Drawing.FontInfo fontInfo, AdvancedCharacterMeasuringOptions options) {
            TextViewInfo textViewInfo = CreateTextViewInfo(boxInfo, text, fontInfo, options);
            boxInfo.Size = textViewInfo.Size;
        }
        protected internal override TextViewInfo CreateTextViewInfo(BoxInfo boxInfo, string text, Office.Drawing.FontInfo fontInfo, AdvancedCharacterMeasuringOptions options) {
            TextViewInfo result = new TextViewInfo();
            try {
                Size size = ((Office.Drawing.FontInfoMeasurer)FontInfoMeasurer).MeasureString(text, fontInfo);
                // After scaling, the spacing is added once per character and the width is clamped
                // at zero: a width of 50 with text "abc" and spacing -20 gives 50 - 60 = -10,
                // which is stored as 0.
                size = TryApplyScale(size, options);
                if (!options.IsEmpty && options.Spacing != 0) {
                    size.Width = Math.Max(0, size.Width + text.Length * options.Spacing);
                }
                result.Size = size;
            } catch {
                result.Size = new Size(1, 1);
            }
            return result;
        }
    }
    #endregion
    #region WpfGlyphBoxMeasurer
    public class WpfGlyphBoxMeasurer : GdiBoxMeasurer {
        public WpfGlyphBoxMeasurer(DocumentModel documentModel, Graphics gr)
            : base(documentModel, gr) {
        }
    }
    #endregion
    #endregion
}
