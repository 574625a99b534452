using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Office.Layout;
using DevExpress.Xpf.RichEdit.Controls.Internal;
using DevExpress.XtraRichEdit.Drawing;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.XtraRichEdit.Layout.Export;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Printing;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The document area: the control's document, formatted as the printer formats it, shown a view
	/// page a page, whose canvas the screen painter paints through the engine's page exporter. The
	/// pages are painted again when the engine raises UpdateUI, and follow its scroll positions.
	/// </summary>
	public partial class RichEditControl {
		/// <summary>
		/// The control lays its document out in pixels, where the screen painter places its glyphs.
		/// </summary>
		const float LayoutUnitsPerInch = 96f;
		const float Dpi = 96f;
		/// <summary>
		/// A shown page: its view page and the drawing surface over the page's canvas.
		/// </summary>
		class ViewPageInfo {
			public RichEditViewPage Page;
			public XpfGlyphBasedDrawingSurface Surface;
		}
		readonly List<ViewPageInfo> viewPages = new List<ViewPageInfo>();
		WpfGlyphBoxMeasurer measurer;
		Panel pagesPanel;

		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			if (pagesPanel != null)
				pagesPanel.Children.Clear();
			viewPages.Clear();
			pagesPanel = GetTemplateChild("PART_Pages") as Panel;
			UpdateView();
		}
		/// <summary>
		/// The UI reads its state again, the pages and rulers are drawn anew.
		/// </summary>
		void OnUpdateUI() {
			CommandManager.InvalidateRequerySuggested();
			UpdateView();
			horizontalRuler.Reset();
			verticalRuler.Reset();
		}
		void UpdateView() {
			if (pagesPanel == null)
				return;
			DocumentModel documentModel = InnerControl.DocumentModel;
			if (measurer == null)
				measurer = new WpfGlyphBoxMeasurer(documentModel, null);
			DocumentLayout layout = new XpfDocumentPrinter(documentModel).Format();
			while (viewPages.Count > layout.Pages.Count) {
				pagesPanel.Children.Remove(viewPages[viewPages.Count - 1].Page);
				viewPages.RemoveAt(viewPages.Count - 1);
			}
			for (int i = 0; i < layout.Pages.Count; i++) {
				if (i == viewPages.Count)
					viewPages.Add(CreateViewPage());
				PaintPage(viewPages[i], layout.Pages[i]);
			}
			UpdateScrollPositions();
		}
		ViewPageInfo CreateViewPage() {
			RichEditViewPage page = new RichEditViewPage();
			pagesPanel.Children.Add(page);
			page.ApplyTemplate();
			Canvas canvas = (Canvas)page.Template.FindName("PART_Surface", page);
			return new ViewPageInfo() { Page = page, Surface = new XpfGlyphBasedDrawingSurface(canvas.Children, null) };
		}
		void PaintPage(ViewPageInfo viewPage, LayoutPage page) {
			DocumentModel documentModel = InnerControl.DocumentModel;
			DocumentLayoutUnitConverter unitConverter = documentModel.LayoutUnitConverter;
			viewPage.Page.Width = unitConverter.LayoutUnitsToPixelsF(page.Bounds.Width, Dpi);
			viewPage.Page.Height = unitConverter.LayoutUnitsToPixelsF(page.Bounds.Height, Dpi);
			viewPage.Surface.BeginPaint(unitConverter, Dpi);
			XpfGlyphBasedPainter painter = new XpfGlyphBasedPainter(unitConverter, viewPage.Surface, measurer);
			new GraphicsDocumentLayoutExporter(documentModel, painter, new GraphicsDocumentLayoutExporterAdapter(), page.Bounds, XtraRichEdit.Utils.TextColors.Defaults).ExportPage(page);
			painter.FinishPaint();
			viewPage.Surface.EndPaint();
		}
		/// <summary>
		/// The pages, and the rulers along them, move against the engine's scroll positions.
		/// </summary>
		void UpdateScrollPositions() {
			double x = -InnerControl.HorizontalScrollPosition, y = -InnerControl.VerticalScrollPosition;
			if (pagesPanel != null)
				pagesPanel.RenderTransform = new TranslateTransform(x, y);
			horizontalRuler.RenderTransform = new TranslateTransform(x, 0);
			verticalRuler.RenderTransform = new TranslateTransform(0, y);
		}
	}
}
