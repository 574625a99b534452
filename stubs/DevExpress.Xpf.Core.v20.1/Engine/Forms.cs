// Stand-in for the rich-text engine's dialog controllers: each reads its values from the document
// and writes them back on ApplyChanges.
using System.Globalization;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Forms {
	public abstract class FormControllerParameters {
		protected FormControllerParameters(IRichEditControl control) {
			Control = control;
		}
		public IRichEditControl Control { get; private set; }
		protected DocumentModel DocumentModel { get { return Control.InnerControl.DocumentModel; } }
	}
	/// <summary>
	/// The language and no-proofing of the selection.
	/// </summary>
	public class LanguageFormController {
		readonly DocumentModel documentModel;
		public LanguageFormController(IRichEditControl control) {
			documentModel = control.InnerControl.DocumentModel;
			Language = documentModel.Selection.Language;
			NoProof = documentModel.Selection.NoProof;
		}
		public CultureInfo Language { get; set; }
		public bool? NoProof { get; set; }
		public void ApplyChanges() {
			documentModel.Selection.Language = Language;
			documentModel.Selection.NoProof = NoProof;
		}
	}
	public class TOCFormControllerParameters : FormControllerParameters {
		public TOCFormControllerParameters(IRichEditControl control)
			: base(control) {
		}
		/// <summary>
		/// The document's table of contents, or a new one's settings when it has none.
		/// </summary>
		public TableOfContentsSettings Settings { get { return DocumentModel.TableOfContents ?? new TableOfContentsSettings(); } }
		internal void Apply(TableOfContentsSettings settings) {
			DocumentModel.TableOfContents = settings.Clone();
		}
	}
	/// <summary>
	/// Edits a table of contents, showing each change at once in the preview control's document.
	/// </summary>
	public class TableOfContentsFormController {
		readonly TOCFormControllerParameters parameters;
		readonly TableOfContentsSettings settings;
		readonly IRichEditControl previewControl;
		public TableOfContentsFormController(IRichEditControl previewControl, TOCFormControllerParameters parameters, int width) {
			this.parameters = parameters;
			this.settings = parameters.Settings.Clone();
			this.previewControl = previewControl;
			PreviewWidth = width;
			UpdatePreview();
		}
		public int PreviewWidth { get; private set; }
		public int MaxLevelsValue { get { return settings.MaxLevels; } set { settings.MaxLevels = value; UpdatePreview(); } }
		public bool UseLevels { get { return settings.UseLevels; } set { settings.UseLevels = value; UpdatePreview(); } }
		public bool ShowPageNumbers { get { return settings.ShowPageNumbers; } set { settings.ShowPageNumbers = value; UpdatePreview(); } }
		public bool RightAlignPageNumbers { get { return settings.RightAlignPageNumbers; } set { settings.RightAlignPageNumbers = value; UpdatePreview(); } }
		public bool UseHyperlinks { get { return settings.UseHyperlinks; } set { settings.UseHyperlinks = value; UpdatePreview(); } }
		/// <summary>
		/// The preview document gets the settings and, as its text, a heading a level, indented by
		/// level, with its page number where the settings show one.
		/// </summary>
		void UpdatePreview() {
			DocumentModel previewDocument = previewControl.InnerControl.DocumentModel;
			previewDocument.TableOfContents = settings.Clone();
			RunCollection runs = previewDocument.MainPieceTable.Runs;
			runs.Clear();
			for (int level = 1; level <= settings.MaxLevels; level++) {
				string text = new string(' ', 4 * (level - 1)) + "Heading " + level;
				if (settings.ShowPageNumbers)
					text += (settings.RightAlignPageNumbers ? " .......... " : " ") + level;
				runs.Add(new TextRun(text + "\n", new CharacterProperties(new CharacterFormattingBase())));
			}
			previewControl.InnerControl.RaiseUpdateUI();
		}
		public void ApplyChanges() {
			parameters.Apply(settings);
		}
	}
	public static class TablePositioningFormDefaults {
		public const int OffsetYRelative = 0;
	}
	public class TablePositioningFormControllerParameters : FormControllerParameters {
		public TablePositioningFormControllerParameters(IRichEditControl control, Table table)
			: base(control) {
			Table = table;
			Controller = new TablePositioningFormController(table);
		}
		public Table Table { get; private set; }
		public TablePositioningFormController Controller { get; private set; }
	}
	/// <summary>
	/// The floating position of a table. An offset and an alignment exclude each other; a table that
	/// moves with text is anchored to its paragraph, which cannot be aligned.
	/// </summary>
	public class TablePositioningFormController {
		readonly Table table;
		public TablePositioningFormController(Table table) {
			this.table = table;
			HorizontalAnchorType = table.HorizontalAnchor;
			VerticalAnchorType = table.VerticalAnchor;
			if (table.HorizontalAlign != HorizontalAlignMode.None)
				HorizontalAlign = table.HorizontalAlign;
			else
				OffsetXRelative = table.OffsetX;
			if (table.VerticalAlign != VerticalAlignMode.None)
				VerticalAlign = table.VerticalAlign;
			else
				OffsetYRelative = table.OffsetY;
			MarginLeft = table.LeftFromText;
			MarginTop = table.TopFromText;
			MarginRight = table.RightFromText;
			MarginBottom = table.BottomFromText;
		}
		public HorizontalAnchorTypes? HorizontalAnchorType { get; set; }
		public VerticalAnchorTypes? VerticalAnchorType { get; set; }
		public HorizontalAlignMode? HorizontalAlign { get; set; }
		public VerticalAlignMode? VerticalAlign { get; set; }
		public int? OffsetXRelative { get; set; }
		public int? OffsetYRelative { get; set; }
		public int MarginLeft { get; set; }
		public int MarginTop { get; set; }
		public int MarginRight { get; set; }
		public int MarginBottom { get; set; }
		public bool MoveWithText { get { return VerticalAnchorType == VerticalAnchorTypes.Paragraph; } }
		public void SetMoveWithText(bool value) {
			if (value == MoveWithText)
				return;
			if (value) {
				VerticalAnchorType = VerticalAnchorTypes.Paragraph;
				VerticalAlign = VerticalAlignMode.None;
				OffsetYRelative = OffsetYRelative ?? TablePositioningFormDefaults.OffsetYRelative;
			}
			else
				VerticalAnchorType = VerticalAnchorTypes.Margin;
		}
		public void ApplyChanges() {
			table.HorizontalAnchor = HorizontalAnchorType ?? table.HorizontalAnchor;
			table.VerticalAnchor = VerticalAnchorType ?? table.VerticalAnchor;
			bool horizontalOffset = HorizontalAlign == null || HorizontalAlign == HorizontalAlignMode.None;
			table.HorizontalAlign = horizontalOffset ? HorizontalAlignMode.None : HorizontalAlign.Value;
			table.OffsetX = horizontalOffset ? OffsetXRelative ?? 0 : 0;
			bool verticalOffset = VerticalAlign == null || VerticalAlign == VerticalAlignMode.None;
			table.VerticalAlign = verticalOffset ? VerticalAlignMode.None : VerticalAlign.Value;
			table.OffsetY = verticalOffset ? OffsetYRelative ?? 0 : 0;
			table.LeftFromText = MarginLeft;
			table.TopFromText = MarginTop;
			table.RightFromText = MarginRight;
			table.BottomFromText = MarginBottom;
		}
	}
}
