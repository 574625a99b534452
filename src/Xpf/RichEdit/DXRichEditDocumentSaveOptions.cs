/*
 * Wraps a DocumentSaveOptions object, held as Source, in a Freezable that exposes four dependency
 * properties: default and current file name, and default and current format. Assigning any of them
 * runs its coerce callback, which writes the value into Source. When UpdateSourceProperty returns
 * true, the callback takes the value read back from Source as the effective one.
 * UpdateSourceProperties and UpdateOwnProperties copy all four values in bulk, toward Source and
 * back from it respectively.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using DevExpress.XtraRichEdit.Export;
namespace DevExpress.Xpf.RichEdit {
    public class DXRichEditDocumentSaveOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.DocumentSaveOptions> {
		/// <summary>
		/// Defaults to an empty string rather than null, as CurrentFileName does.
		/// </summary>
		public static readonly DependencyProperty DefaultFileNameProperty = DependencyProperty.Register("DefaultFileName", typeof(string), typeof(DXRichEditDocumentSaveOptions), new FrameworkPropertyMetadata(string.Empty,
				(d, e) => ((DXRichEditDocumentSaveOptions)d).OnDefaultFileNameChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditDocumentSaveOptions)d).OnDefaultFileNameCoerceValue((string)v)));
		private void OnDefaultFileNameChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// Writes the name into Source. If UpdateSourceProperty returns true, Source's stored name
		/// is returned as the effective value; otherwise the requested name is kept unchanged.
		/// </summary>
		private object OnDefaultFileNameCoerceValue(string value) {
			if (UpdateSourceProperty(() => Source.DefaultFileName = value))
				return Source.DefaultFileName;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the default file name used when saving or loading a document which has not been previously saved. This is a dependency property.")]
		public string DefaultFileName {
			get { return (string)GetValue(DefaultFileNameProperty); }
			set { SetValue(DefaultFileNameProperty, value); }
		}
		public static readonly DependencyProperty CurrentFileNameProperty = DependencyProperty.Register("CurrentFileName", typeof(string), typeof(DXRichEditDocumentSaveOptions), new FrameworkPropertyMetadata(string.Empty,
				(d, e) => ((DXRichEditDocumentSaveOptions)d).OnCurrentFileNameChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditDocumentSaveOptions)d).OnCurrentFileNameCoerceValue((string)v)));
		private void OnCurrentFileNameChanged(string oldValue, string newValue) {
		}
		private object OnCurrentFileNameCoerceValue(string value) {
			// Same push-then-read-back rule, applied to Source.CurrentFileName.
			if (UpdateSourceProperty(() => Source.CurrentFileName = value))
				return Source.CurrentFileName;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the name of the file to which the document is saved/loaded. This is a dependency property.")]
		public string CurrentFileName {
			get { return (string)GetValue(CurrentFileNameProperty); }
			set { SetValue(CurrentFileNameProperty, value); }
		}
		/// <summary>
		/// Defaults to OpenXml, whereas CurrentFormat starts as Undefined.
		/// </summary>
		public static readonly DependencyProperty DefaultFormatProperty = DependencyProperty.Register("DefaultFormat", typeof(DevExpress.XtraRichEdit.DocumentFormat), typeof(DXRichEditDocumentSaveOptions), new FrameworkPropertyMetadata(DevExpress.XtraRichEdit.DocumentFormat.OpenXml,
				(d, e) => ((DXRichEditDocumentSaveOptions)d).OnDefaultFormatChanged((DevExpress.XtraRichEdit.DocumentFormat)e.OldValue, (DevExpress.XtraRichEdit.DocumentFormat)e.NewValue),
				(d, v) => ((DXRichEditDocumentSaveOptions)d).OnDefaultFormatCoerceValue((DevExpress.XtraRichEdit.DocumentFormat)v)));
		private void OnDefaultFormatChanged(DevExpress.XtraRichEdit.DocumentFormat oldValue, DevExpress.XtraRichEdit.DocumentFormat newValue) {
		}
		private object OnDefaultFormatCoerceValue(DevExpress.XtraRichEdit.DocumentFormat value) {
			// Same push-then-read-back rule, applied to Source.DefaultFormat.
			if (UpdateSourceProperty(() => Source.DefaultFormat = value))
				return Source.DefaultFormat;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the default file format used for saving a newly created document. This is a dependency property.")]
		public DevExpress.XtraRichEdit.DocumentFormat DefaultFormat {
			get { return (DevExpress.XtraRichEdit.DocumentFormat)GetValue(DefaultFormatProperty); }
			set { SetValue(DefaultFormatProperty, value); }
		}
		public static readonly DependencyProperty CurrentFormatProperty = DependencyProperty.Register("CurrentFormat", typeof(DevExpress.XtraRichEdit.DocumentFormat), typeof(DXRichEditDocumentSaveOptions), new FrameworkPropertyMetadata(DevExpress.XtraRichEdit.DocumentFormat.Undefined,
				(d, e) => ((DXRichEditDocumentSaveOptions)d).OnCurrentFormatChanged((DevExpress.XtraRichEdit.DocumentFormat)e.OldValue, (DevExpress.XtraRichEdit.DocumentFormat)e.NewValue),
				(d, v) => ((DXRichEditDocumentSaveOptions)d).OnCurrentFormatCoerceValue((DevExpress.XtraRichEdit.DocumentFormat)v)));
		private void OnCurrentFormatChanged(DevExpress.XtraRichEdit.DocumentFormat oldValue, DevExpress.XtraRichEdit.DocumentFormat newValue) {
		}
		private object OnCurrentFormatCoerceValue(DevExpress.XtraRichEdit.DocumentFormat value) {
			// Same push-then-read-back rule, applied to Source.CurrentFormat.
			if (UpdateSourceProperty(() => Source.CurrentFormat = value))
				return Source.CurrentFormat;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the file format into which the document is saved or loaded. This is a dependency property.")]
		public DevExpress.XtraRichEdit.DocumentFormat CurrentFormat {
			get { return (DevExpress.XtraRichEdit.DocumentFormat)GetValue(CurrentFormatProperty); }
			set { SetValue(CurrentFormatProperty, value); }
		}
		public DXRichEditDocumentSaveOptions() { }
		/// <summary>
		/// Writes all four values into Source inside one BeginUpdate/EndUpdate pair, so Source sees
		/// a single batched change: the two names first, then the two formats.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.DefaultFileName = DefaultFileName;
			Source.CurrentFileName = CurrentFileName;
			Source.DefaultFormat = DefaultFormat;
			Source.CurrentFormat = CurrentFormat;
			Source.EndUpdate();
		}
		/// <summary>
		/// Reads all four values back from Source into the dependency properties through
		/// SetPropertyValue, in the same order as UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(DefaultFileNameProperty, Source.DefaultFileName);
			SetPropertyValue(CurrentFileNameProperty, Source.CurrentFileName);
			SetPropertyValue(DefaultFormatProperty, Source.DefaultFormat);
			SetPropertyValue(CurrentFormatProperty, Source.CurrentFormat);
		}
		/// <summary>
		/// Called when the Freezable is cloned, to supply a new blank instance that receives the
		/// copied values.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditDocumentSaveOptions();
		}
	}
}
