/*
 * Shows a print preview for a rich edit control. The static constructor registers XAML exporters
 * for underline, strikeout and office rectangle bricks once, before the type is first used.
 * Preview then builds a printing link from the control, sets the link's direction, and opens
 * either the ribbon or the standard preview dialog.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Layout.Export;
using DevExpress.XtraRichEdit.Printing;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraRichEdit.Services.Implementation {
    public class RichEditPrintingService :IRichEditPrintingService {
        static RichEditPrintingService() {
            BrickXamlExporterFactory.RegisterExporter(typeof(UnderlineBrick), typeof(UnderlineBrickXamlExporter));
            BrickXamlExporterFactory.RegisterExporter(typeof(StrikeoutBrick), typeof(StrikeoutBrickXamlExporter));
            BrickXamlExporterFactory.RegisterExporter(typeof(DevExpress.Office.Printing.OfficeRectBrick), typeof(DevExpress.Office.Printing.OfficeRectBrickXamlExporter));
        }
        public void ShowPrintPreview(DevExpress.XtraRichEdit.IRichEditControl control) {
            // Other IRichEditControl implementations get a null owner window and a null theme
            // name.
            var richEditControl = control as DevExpress.Xpf.RichEdit.RichEditControl;
            Window window = richEditControl != null ? richEditControl.Window : null;
            string themeName = richEditControl != null ? richEditControl.GetValue(ThemeManager.ThemeNameProperty) as string : null;
            // The control must implement IBasePrintable or the cast throws. The link is disposed
            // once the dialog call returns.
            using(var link = PrintHelper.CreateLink((IBasePrintable)control, null)) {
                link.RightToLeftLayout = control.DocumentViewDirection == DevExpress.XtraRichEdit.DocumentViewDirection.RightToLeft;
                // The inner control must be an InnerRichEditDocumentServer. Its printing options
                // decide which preview dialog is shown.
                if(((InnerRichEditDocumentServer)control.InnerControl).Options.Printing.PrintPreviewFormKind == PrintPreviewFormKind.Ribbon)
                    PrintHelper.ShowRibbonPrintPreviewDialog(window, link, null, themeName);
                else
                    PrintHelper.ShowPrintPreviewDialog(window, link, null, themeName);
            }
        }
    }
}
