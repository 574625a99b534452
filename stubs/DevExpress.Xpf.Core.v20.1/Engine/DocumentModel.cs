// Stand-in for the rich-text engine's document model: the state that the control's dialogs read
// and change.
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.XtraRichEdit.Model {
	public class DocumentModel : DevExpress.Office.Model.DocumentModelBase<DocumentFormat> {
		readonly Selection selection = new Selection();
		readonly EncryptionInfo encryption = new EncryptionInfo();
		readonly DocumentModelUnitConverter unitConverter = new DocumentModelUnitConverter();
		public DocumentModelUnitConverter UnitConverter { get { return unitConverter; } }
		readonly PieceTable mainPieceTable;
		public DocumentModel()
			: this(DevExpress.Office.Layout.DocumentLayoutUnitConverter.DocumentsPerInch) {
		}
		/// <summary>
		/// A document laid out in the given number of layout units per inch; both layout
		/// converters follow it.
		/// </summary>
		public DocumentModel(float layoutUnitsPerInch)
			: base(layoutUnitsPerInch) {
			mainPieceTable = new PieceTable(this);
			ToDocumentLayoutUnitConverter = new DocumentModelUnitToLayoutUnitConverter(layoutUnitsPerInch);
			TableStyles = new TableStyleCollection(this);
		}
		public DocumentModelUnitToLayoutUnitConverter ToDocumentLayoutUnitConverter { get; private set; }
		/// <summary>
		/// The page size and margins, which the layout's pages and the rulers share.
		/// </summary>
		public SectionProperties SectionProperties { get; } = new SectionProperties();
		bool trackChanges;
		/// <summary>
		/// Whether the document tracks changes; a change is announced to the engine.
		/// </summary>
		public bool TrackChanges {
			get { return trackChanges; }
			set {
				if (trackChanges == value)
					return;
				trackChanges = value;
				System.EventHandler handler = TrackChangesChanged;
				if (handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}
		internal event System.EventHandler TrackChangesChanged;
		public PieceTable MainPieceTable { get { return mainPieceTable; } }
		public PieceTable ActivePieceTable { get { return mainPieceTable; } }
		public TableStyleCollection TableStyles { get; private set; }
		public DocumentCache Cache { get; } = new DocumentCache();
		public DocumentSettings DocumentSettings { get; } = new DocumentSettings();
		public BorderInfoRepository TableBorderInfoRepository { get; } = new BorderInfoRepository();
		/// <summary>
		/// The colour at the index of the document's colour cache.
		/// </summary>
		public System.Drawing.Color GetColor(int index) {
			return index >= 0 && index < Cache.ColorModelInfoCache.Count ? Cache.ColorModelInfoCache[index] : System.Drawing.Color.Empty;
		}
		/// <summary>
		/// Adds the character, in its font, as a run of the main text.
		/// </summary>
		public void InsertSymbol(char symbol, string fontName) {
			mainPieceTable.Runs.Add(new TextRun(symbol.ToString(), new CharacterProperties(new CharacterFormattingBase() { FontName = fontName })));
		}
		public Selection Selection { get { return selection; } }
		public EncryptionInfo Encryption { get { return encryption; } }
		/// <summary>
		/// The document's table of contents; null while it has none.
		/// </summary>
		public TableOfContentsSettings TableOfContents { get; set; }
	}
	public class TextRun {
		public TextRun(string text, CharacterProperties characterProperties) {
			Text = text;
			CharacterProperties = characterProperties;
		}
		public string Text { get; private set; }
		public CharacterProperties CharacterProperties { get; private set; }
	}
	/// <summary>
	/// An inline picture of the text, its size in model units.
	/// </summary>
	public class PictureRun : TextRun {
		public PictureRun(DevExpress.Office.Utils.OfficeImage image, System.Drawing.Size size)
			: base(string.Empty, new CharacterProperties(new CharacterFormattingBase())) {
			Image = image;
			Size = size;
		}
		public DevExpress.Office.Utils.OfficeImage Image { get; private set; }
		public System.Drawing.Size Size { get; private set; }
	}
	public class RunCollection : List<TextRun> {
		public TextRun First { get { return Count > 0 ? this[0] : null; } }
	}
	public class PieceTable {
		readonly RunCollection runs = new RunCollection();
		readonly List<Table> tables = new List<Table>();
		public List<Table> Tables { get { return tables; } }
		public PieceTable(DocumentModel documentModel) {
			DocumentModel = documentModel;
		}
		public DocumentModel DocumentModel { get; private set; }
		public RunCollection Runs { get { return runs; } }
	}
	public class Selection {
		public CultureInfo Language { get; set; }
		public bool? NoProof { get; set; }
		/// <summary>
		/// The table at the selection; null outside a table.
		/// </summary>
		public Table Table { get; set; }
		/// <summary>
		/// The levels of the list at the selection, and the level of the selected paragraph; null
		/// outside a list.
		/// </summary>
		public ListLevelCollection<ListLevel> ListLevels { get; set; }
		/// <summary>
		/// The paragraph at the selection, and the table cell it lies in (null outside a table).
		/// </summary>
		public Paragraph Paragraph { get; set; } = new Paragraph();
		public DevExpress.XtraRichEdit.Layout.TableLayout.TableCellViewInfo TableCellViewInfo { get; set; }
		public int ListLevelIndex { get; set; }
	}
	public class TableOfContentsSettings {
		public int MaxLevels { get; set; } = 3;
		public bool UseLevels { get; set; } = true;
		public bool ShowPageNumbers { get; set; } = true;
		public bool RightAlignPageNumbers { get; set; } = true;
		public bool UseHyperlinks { get; set; } = true;
		public TableOfContentsSettings Clone() {
			return (TableOfContentsSettings)MemberwiseClone();
		}
	}
	public enum HorizontalAlignMode { None, Left, Center, Right, Inside, Outside }
	public enum VerticalAlignMode { None, Top, Center, Bottom, Inside, Outside, Inline }
	public enum HorizontalAnchorTypes { Column, Margin, Page }
	public enum VerticalAnchorTypes { Margin, Page, Paragraph }
	/// <summary>
	/// A table, with its floating position; offsets and distances from text in twips.
	/// </summary>
	public class Table {
		public HorizontalAnchorTypes HorizontalAnchor { get; set; }
		public VerticalAnchorTypes VerticalAnchor { get; set; } = VerticalAnchorTypes.Paragraph;
		public HorizontalAlignMode HorizontalAlign { get; set; }
		public VerticalAlignMode VerticalAlign { get; set; }
		public int OffsetX { get; set; }
		public int OffsetY { get; set; }
		public int LeftFromText { get; set; }
		public int TopFromText { get; set; }
		public int RightFromText { get; set; }
		public int BottomFromText { get; set; }
		public WidthUnit PreferredWidth { get; } = new WidthUnit();
		public TableStyle Style { get; set; }
	}
}
namespace DevExpress.XtraRichEdit.Internal {
	public class EncryptionInfo {
		public string Password { get; set; }
	}
}
