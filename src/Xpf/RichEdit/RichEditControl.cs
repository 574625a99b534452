using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.RichEdit.Ruler;
using DevExpress.Office;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.Printing;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.Services.Implementation;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Mouse;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The WPF editor control. It creates its engine in the constructor, so the document server and
	/// the document model are there from the start.
	/// </summary>
	public partial class RichEditControl : Control, IRichEditControl, ICommandAwareControl<RichEditCommandId>, IBasePrintable {
		/// <summary>
		/// Inherited, so bar items placed under a bar manager or ribbon that carries it find their control.
		/// </summary>
		public static readonly DependencyProperty RichEditProperty = DependencyProperty.RegisterAttached("RichEdit", typeof(RichEditControl), typeof(RichEditControl),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
		public static RichEditControl GetRichEdit(DependencyObject element) {
			return (RichEditControl)element.GetValue(RichEditProperty);
		}
		public static void SetRichEdit(DependencyObject element, RichEditControl value) {
			element.SetValue(RichEditProperty, value);
		}

		/// <summary>
		/// Like the containers' child properties: a replaced container is invalidated, and the new
		/// one gets the engine's options.
		/// </summary>
		public static readonly DependencyProperty OptionsProperty = DependencyProperty.Register("Options", typeof(DXRichEditControlOptions), typeof(RichEditControl),
			new FrameworkPropertyMetadata(null, (d, e) => {
				if (e.OldValue != null)
					((DXRichEditControlOptions)e.OldValue).Invalidate();
				if (e.NewValue != null)
					((DXRichEditControlOptions)e.NewValue).SetSource(((RichEditControl)d).innerControl.Options);
			}));

		readonly InputLanguageService inputLanguageService = new InputLanguageService();
		readonly IRichEditPrintingService printingService = new RichEditPrintingService();
		readonly InnerRichEditDocumentServer innerControl;
		readonly RichEditCommandProvider commandProvider;
		readonly HorizontalScrollingBehavior horizontalScrollingBehavior = new HorizontalScrollingBehavior();
		readonly HorizontalRulerControl horizontalRuler;
		readonly VerticalRulerControl verticalRuler;

		public RichEditControl() {
			DefaultStyleKey = typeof(RichEditControl);
			innerControl = new InnerRichEditDocumentServer(LayoutUnitsPerInch);
			commandProvider = new RichEditCommandProvider(this);
			SetCurrentValue(OptionsProperty, new DXRichEditControlOptions());
			innerControl.UpdateUI += (s, e) => OnUpdateUI();
			// The rulers are shown or hidden as the ruler options say.
			horizontalRuler = new HorizontalRulerControl(this);
			horizontalRuler.SetBinding(VisibilityProperty, new Binding("Options.HorizontalRuler.Visibility") { Source = this, Converter = new RulerVisibilityConverter() });
			verticalRuler = new VerticalRulerControl(this);
			verticalRuler.SetBinding(VisibilityProperty, new Binding("Options.VerticalRuler.Visibility") { Source = this, Converter = new RulerVisibilityConverter() });
			Loaded += (s, e) => {
				horizontalRuler.Reset();
				verticalRuler.Reset();
			};
			// The behavior hooks the window's HwndSource, which exists only once the control is loaded.
			Loaded += (s, e) => horizontalScrollingBehavior.Attach(this);
			Unloaded += (s, e) => horizontalScrollingBehavior.Detach();
		}

		public InnerRichEditDocumentServer InnerControl { get { return innerControl; } }
		public InnerRichEditDocumentServer InnerDocumentServer { get { return innerControl; } }
		public ICommandKeyboardHandler<RichEditCommandId> KeyboardHandler { get { return innerControl.KeyboardHandler; } }
		public DXRichEditControlOptions Options {
			get { return (DXRichEditControlOptions)GetValue(OptionsProperty); }
			set { SetValue(OptionsProperty, value); }
		}
		public HorizontalRulerControl HorizontalRuler { get { return horizontalRuler; } }
		public VerticalRulerControl VerticalRuler { get { return verticalRuler; } }
		public RichEditCommandProvider CommandProvider { get { return commandProvider; } }
		public Window Window { get { return Window.GetWindow(this); } }
		public DocumentViewDirection DocumentViewDirection {
			get { return innerControl.DocumentViewDirection; }
			set { innerControl.DocumentViewDirection = value; }
		}
		/// <summary>
		/// The pages of the control's document, as the printer lays them out.
		/// </summary>
		public System.Windows.Documents.DocumentPaginator GetPaginator() {
			return new XpfRichEditPrinter(InnerDocumentServer).GetPaginator();
		}
		/// <summary>
		/// Shows the print preview through the control's printing service.
		/// </summary>
		public void ShowPrintPreview() {
			((IRichEditPrintingService)GetService(typeof(IRichEditPrintingService))).ShowPrintPreview(this);
		}

		public object GetService(Type serviceType) {
			if (serviceType == typeof(IInputLanguageService))
				return inputLanguageService;
			if (serviceType == typeof(IRichEditPrintingService))
				return printingService;
			return null;
		}

		protected internal System.Windows.Forms.MouseButtons ObtainPressedMouseButtons() {
			System.Windows.Forms.MouseButtons result = System.Windows.Forms.MouseButtons.None;
			if (Mouse.LeftButton == MouseButtonState.Pressed)
				result |= System.Windows.Forms.MouseButtons.Left;
			if (Mouse.RightButton == MouseButtonState.Pressed)
				result |= System.Windows.Forms.MouseButtons.Right;
			if (Mouse.MiddleButton == MouseButtonState.Pressed)
				result |= System.Windows.Forms.MouseButtons.Middle;
			if (Mouse.XButton1 == MouseButtonState.Pressed)
				result |= System.Windows.Forms.MouseButtons.XButton1;
			if (Mouse.XButton2 == MouseButtonState.Pressed)
				result |= System.Windows.Forms.MouseButtons.XButton2;
			return result;
		}
		protected internal virtual bool OnMouseWheelCore(OfficeMouseEventArgs e) {
			MouseWheelEventArgsEx args = new MouseWheelEventArgsEx(e.Buttons, e.Clicks, e.X, e.Y, e.Delta, e.IsHorizontal);
			OnMouseWheel(args);
			return args.Handled;
		}
		/// <summary>
		/// The engine-side wheel hook: the engine scrolls the view, and the pages follow.
		/// </summary>
		protected internal virtual void OnMouseWheel(MouseWheelEventArgsEx e) {
			e.Handled = InnerControl.OnMouseWheel(e);
			UpdateScrollPositions();
		}
		protected override void OnMouseWheel(MouseWheelEventArgs e) {
			base.OnMouseWheel(e);
			if (!e.Handled)
				e.Handled = OnMouseWheelCore(new OfficeMouseEventArgs(ObtainPressedMouseButtons(), 0, 0, 0, e.Delta, false));
		}
		class InputLanguageService : IInputLanguageService {
			static bool IsInstalled(string language) {
				return InputLanguageManager.Current.AvailableInputLanguages.Cast<CultureInfo>().Any(c => c.TwoLetterISOLanguageName == language);
			}
			public bool HasHebrewLanguagesInstalled { get { return IsInstalled("he"); } }
			public bool HasArabicLanguagesInstalled { get { return IsInstalled("ar"); } }
		}
	}
	/// <summary>
	/// A hidden ruler is collapsed; an automatic or visible one is shown.
	/// </summary>
	class RulerVisibilityConverter : IValueConverter {
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			return value is RichEditRulerVisibility && (RichEditRulerVisibility)value == RichEditRulerVisibility.Hidden ? Visibility.Collapsed : Visibility.Visible;
		}
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new System.NotSupportedException();
		}
	}
}
