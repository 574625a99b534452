#region #Using Directives
using DevExpress.Xpf.Core;
using DevExpress.Utils.Controls;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.Utils;
#endregion

namespace DevExpress.Xpf.RichEdit {
	#region DXRichEditPrintingOptions
	public class DXRichEditPrintingOptions : DXRichEditOptionsBase<PrintingOptions> {
		#region EnablePageBackgroundOnPrint

		public static readonly DependencyProperty EnablePageBackgroundOnPrintProperty = DependencyProperty.Register("EnablePageBackgroundOnPrint",
			typeof(bool), typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(false,
				(d, e) => ((DXRichEditPrintingOptions)d).OnEnablePageBackgroundOnPrintChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditPrintingOptions)d).OnEnablePageBackgroundOnPrintCoerceValue((bool)v)));

		void OnEnablePageBackgroundOnPrintChanged(bool oldValue, bool newValue) {
		}
		object OnEnablePageBackgroundOnPrintCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.EnablePageBackgroundOnPrint = value))
				return Source.EnablePageBackgroundOnPrint;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
#if !SL
		[Description("Gets or sets whether the page background is printed in printouts or exported in graphic formats such as PDF. This is a dependency property.")]
		public bool EnablePageBackgroundOnPrint {
			#region DevExpress: [DXBrowsable] was removed
			get { return (bool)GetValue(EnablePageBackgroundOnPrintProperty); }
			set { SetValue(EnablePageBackgroundOnPrintProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
#endif
		#endregion DevExpress: [Browsable] was removed
		#endregion


		#region EnableCommentBackgroundOnPrint

		public static readonly DependencyProperty EnableCommentBackgroundOnPrintProperty = DependencyProperty.Register("EnableCommentBackgroundOnPrint",
			typeof(bool), typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditPrintingOptions)d).OnEnableCommentBackgroundOnPrintChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditPrintingOptions)d).OnEnableCommentBackgroundOnPrintCoerceValue((bool)v)));

		void OnEnableCommentBackgroundOnPrintChanged(bool oldValue, bool newValue) {
		}
		object OnEnableCommentBackgroundOnPrintCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.EnableCommentBackgroundOnPrint = value))
				return Source.EnableCommentBackgroundOnPrint;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
#if !SL
		[Description("Gets or sets whether to print the background of the document's margin containing comment balloons. This is a dependency property.")]
		public bool EnableCommentBackgroundOnPrint {
			#region DevExpress: [DXBrowsable] was removed
			get { return (bool)GetValue(EnableCommentBackgroundOnPrintProperty); }
			set { SetValue(EnableCommentBackgroundOnPrintProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
#endif
		#endregion DevExpress: [Browsable] was removed
		#endregion


		#region EnableCommentFillOnPrint

		public static readonly DependencyProperty EnableCommentFillOnPrintProperty = DependencyProperty.Register("EnableCommentFillOnPrint",
			typeof(bool), typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditPrintingOptions)d).OnEnableCommentFillOnPrintChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditPrintingOptions)d).OnEnableCommentFillOnPrintCoerceValue((bool)v)));

		void OnEnableCommentFillOnPrintChanged(bool oldValue, bool newValue) {
		}
		object OnEnableCommentFillOnPrintCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.EnableCommentFillOnPrint = value))
				return Source.EnableCommentFillOnPrint;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
#if !SL
		[Description("Gets or sets whether to print the background color of the comment balloons. This is a dependency property.")]
		public bool EnableCommentFillOnPrint {
			#region DevExpress: [DXBrowsable] was removed
			get { return (bool)GetValue(EnableCommentFillOnPrintProperty); }
			set { SetValue(EnableCommentFillOnPrintProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
#endif
		#endregion DevExpress: [Browsable] was removed
		#endregion


		#region UpdateDocVariablesBeforePrint

		public static readonly DependencyProperty UpdateDocVariablesBeforePrintProperty = DependencyProperty.Register("UpdateDocVariablesBeforePrint",
			typeof(bool), typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditPrintingOptions)d).OnUpdateDocVariablesBeforePrintChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditPrintingOptions)d).OnUpdateDocVariablesBeforePrintCoerceValue((bool)v)));

		void OnUpdateDocVariablesBeforePrintChanged(bool oldValue, bool newValue) {
		}
		object OnUpdateDocVariablesBeforePrintCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.UpdateDocVariablesBeforePrint = value))
				return Source.UpdateDocVariablesBeforePrint;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
#if !SL
		[Description("Gets or sets whether the fields are automatically updated before a document is printed. This is a dependency property.")]
		public bool UpdateDocVariablesBeforePrint {
			#region DevExpress: [DXBrowsable] was removed
			get { return (bool)GetValue(UpdateDocVariablesBeforePrintProperty); }
			set { SetValue(UpdateDocVariablesBeforePrintProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
#endif
		#endregion DevExpress: [Browsable] was removed
		#endregion


		#region PrintPreviewFormKind

		public static readonly DependencyProperty PrintPreviewFormKindProperty = DependencyProperty.Register("PrintPreviewFormKind",
			typeof(PrintPreviewFormKind), typeof(DXRichEditPrintingOptions), new FrameworkPropertyMetadata(PrintPreviewFormKind.BarAndDockingForm,
				(d, e) => ((DXRichEditPrintingOptions)d).OnPrintPreviewFormKindChanged((PrintPreviewFormKind)e.OldValue, (PrintPreviewFormKind)e.NewValue),
				(d, v) => ((DXRichEditPrintingOptions)d).OnPrintPreviewFormKindCoerceValue((PrintPreviewFormKind)v)));

		void OnPrintPreviewFormKindChanged(PrintPreviewFormKind oldValue, PrintPreviewFormKind newValue) {
		}
		object OnPrintPreviewFormKindCoerceValue(PrintPreviewFormKind value) {
			if (UpdateSourceProperty(() => Source.PrintPreviewFormKind = value))
				return Source.PrintPreviewFormKind;
			else
				return value;
		}
		#region DevExpress: [Browsable] was removed
#if !SL
		[Description("Specifies the user interface of the Print Preview form. This is a dependency property.")]
		public PrintPreviewFormKind PrintPreviewFormKind {
			#region DevExpress: [DXBrowsable] was removed
			get { return (PrintPreviewFormKind)GetValue(PrintPreviewFormKindProperty); }
			set { SetValue(PrintPreviewFormKindProperty, value); }
			#endregion DevExpress: [DXBrowsable] was removed
		}
#endif
		#endregion DevExpress: [Browsable] was removed
		#endregion


		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.EnablePageBackgroundOnPrint = EnablePageBackgroundOnPrint;
			Source.EnableCommentBackgroundOnPrint = EnableCommentBackgroundOnPrint;
			Source.EnableCommentFillOnPrint = EnableCommentFillOnPrint;
			Source.UpdateDocVariablesBeforePrint = UpdateDocVariablesBeforePrint;
			Source.PrintPreviewFormKind = PrintPreviewFormKind;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(EnablePageBackgroundOnPrintProperty, Source.EnablePageBackgroundOnPrint);
			SetPropertyValue(EnableCommentBackgroundOnPrintProperty, Source.EnableCommentBackgroundOnPrint);
			SetPropertyValue(EnableCommentFillOnPrintProperty, Source.EnableCommentFillOnPrint);
			SetPropertyValue(UpdateDocVariablesBeforePrintProperty, Source.UpdateDocVariablesBeforePrint);
			SetPropertyValue(PrintPreviewFormKindProperty, Source.PrintPreviewFormKind);
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditPrintingOptions();
		}
	}
	#endregion
}
