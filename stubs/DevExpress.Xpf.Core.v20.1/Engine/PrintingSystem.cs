// Stand-in for the printing system: printable components, links that carry their pages, the
// preview dialogs as plain windows showing the pages, and the bricks with their XAML exporters.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting {
	/// <summary>
	/// A component that can be printed: it gives its pages.
	/// </summary>
	public interface IBasePrintable {
		DocumentPaginator GetPaginator();
	}
	public class UnderlineBrick : VisualBrick {
	}
	public class StrikeoutBrick : VisualBrick {
	}
}
namespace DevExpress.Office.Printing {
	public class OfficeRectBrick : VisualBrick {
	}
	public class OfficeRectBrickXamlExporter : DevExpress.XtraPrinting.XamlExport.BrickXamlExporterBase {
	}
}
namespace DevExpress.XtraPrinting.XamlExport {
	public abstract class BrickXamlExporterBase {
	}
	public class UnderlineBrickXamlExporter : BrickXamlExporterBase {
	}
	public class StrikeoutBrickXamlExporter : BrickXamlExporterBase {
	}
	public static class BrickXamlExporterFactory {
		static readonly Dictionary<Type, Type> exporters = new Dictionary<Type, Type>();
		public static void RegisterExporter(Type brickType, Type exporterType) {
			exporters[brickType] = exporterType;
		}
	}
}
namespace DevExpress.Xpf.Printing {
	/// <summary>
	/// A link over a printable: the pages it gave, laid out right to left when asked.
	/// </summary>
	public class PrintableLink : IDisposable {
		readonly IBasePrintable printable;
		public PrintableLink(IBasePrintable printable) {
			this.printable = printable;
		}
		public bool RightToLeftLayout { get; set; }
		public FixedDocument CreateDocument() {
			DocumentPaginator paginator = printable.GetPaginator();
			FixedDocument document = new FixedDocument();
			for (int i = 0; i < paginator.PageCount; i++) {
				DocumentPage page = paginator.GetPage(i);
				FixedPage fixedPage = new FixedPage() { Width = page.Size.Width, Height = page.Size.Height };
				UIElement visual = page.Visual as UIElement;
				if (visual != null)
					fixedPage.Children.Add(visual);
				document.Pages.Add(new PageContent() { Child = fixedPage });
			}
			return document;
		}
		public void Dispose() {
		}
	}
	public static class PrintHelper {
		public static PrintableLink CreateLink(IBasePrintable printable, string documentName) {
			return new PrintableLink(printable);
		}
		public static void ShowPrintPreviewDialog(Window owner, PrintableLink link, string title, string themeName) {
			ShowPreview(owner, link, title ?? "Print Preview", themeName);
		}
		public static void ShowRibbonPrintPreviewDialog(Window owner, PrintableLink link, string title, string themeName) {
			ShowPreview(owner, link, title ?? "Print Preview (Ribbon)", themeName);
		}
		/// <summary>
		/// Both preview calls open this same plain, modal WPF window with a DocumentViewer over the
		/// link's pages. The library instead opens its own print preview window, and the ribbon
		/// variant has a ribbon.
		/// </summary>
		static void ShowPreview(Window owner, PrintableLink link, string title, string themeName) {
			Window window = new Window() { Title = title, Width = 900, Height = 700, Owner = owner, WindowStartupLocation = WindowStartupLocation.CenterOwner };
			window.Content = new DocumentViewer() { Document = link.CreateDocument(), FlowDirection = link.RightToLeftLayout ? FlowDirection.RightToLeft : FlowDirection.LeftToRight };
			if (themeName != null)
				DevExpress.Xpf.Core.ThemeManager.SetThemeName(window, themeName);
			window.ShowDialog();
		}
	}
}
