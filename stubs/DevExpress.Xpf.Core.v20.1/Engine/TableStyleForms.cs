// Stand-in for the rich-text engine's table styles and the table style dialog's controller: styles
// with names, parents and conditional regions (character, paragraph and cell formatting with
// borders and shading), edited on a copy in the preview document and written back on ApplyChanges.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Model {
	public enum BorderLineStyle { None, Nil, Single, Double, Dotted, Dashed, Thick }
	public enum ConditionalTableStyleFormattingTypes { WholeTable, FirstRow, LastRow, FirstColumn, LastColumn, OddRowBanding, EvenRowBanding, OddColumnBanding, EvenColumnBanding, TopLeftCell, TopRightCell, BottomLeftCell, BottomRightCell }
	public enum VerticalAlignment { Top, Center, Bottom }
	public enum ParagraphAlignment { Left, Center, Right, Justify }
	public enum WidthUnitType { Nil, Auto, ModelUnits, FiftiethsOfPercent }
	/// <summary>
	/// A border line: style, width in model units and colour, equal to another with the same three.
	/// </summary>
	public class BorderInfoCore {
		public BorderLineStyle Style { get; set; }
		public int Width { get; set; }
		public Color Color { get; set; }
		public override bool Equals(object obj) {
			BorderInfoCore other = obj as BorderInfoCore;
			return other != null && other.Style == Style && other.Width == Width && other.Color.ToArgb() == Color.ToArgb();
		}
		public override int GetHashCode() {
			return (int)Style ^ Width ^ Color.ToArgb();
		}
		public override string ToString() {
			return Style.ToString();
		}
	}
	public class BorderInfo : BorderInfoCore {
		public Color GetColor(DocumentModel documentModel) {
			return Color;
		}
	}
	public class BorderBase {
		public BorderBase() {
			Info = new BorderInfo();
		}
		public BorderInfo Info { get; set; }
		public BorderLineStyle Style { get { return Info.Style; } }
	}
	public interface ITableBorders {
		BorderBase TopBorder { get; }
		BorderBase RightBorder { get; }
		BorderBase BottomBorder { get; }
		BorderBase LeftBorder { get; }
		BorderBase InsideHorizontalBorder { get; }
		BorderBase InsideVerticalBorder { get; }
	}
	public class TableBorders : ITableBorders {
		public BorderBase TopBorder { get; } = new BorderBase();
		public BorderBase RightBorder { get; } = new BorderBase();
		public BorderBase BottomBorder { get; } = new BorderBase();
		public BorderBase LeftBorder { get; } = new BorderBase();
		public BorderBase InsideHorizontalBorder { get; } = new BorderBase();
		public BorderBase InsideVerticalBorder { get; } = new BorderBase();
		public IEnumerable<BorderBase> All { get { return new[] { TopBorder, RightBorder, BottomBorder, LeftBorder, InsideHorizontalBorder, InsideVerticalBorder }; } }
		public void CopyFrom(TableBorders borders) {
			BorderBase[] target = All.ToArray(), source = borders.All.ToArray();
			for (int i = 0; i < target.Length; i++)
				target[i].Info = new BorderInfo() { Style = source[i].Info.Style, Width = source[i].Info.Width, Color = source[i].Info.Color };
		}
	}
	public class ShadingInfo {
		public Color Color { get; set; }
		public Color CalculateActualColor(DocumentModel documentModel) {
			return Color.IsEmpty ? Color.White : Color;
		}
	}
	public class TableCellProperties {
		public ShadingInfo ShadingInfo { get; private set; } = new ShadingInfo();
		public VerticalAlignment VerticalAlignment { get; set; }
		public TableBorders Borders { get; private set; } = new TableBorders();
		public ShadingInfo GetShadingInfo() {
			return ShadingInfo;
		}
		public void CopyFrom(TableCellProperties properties) {
			ShadingInfo = new ShadingInfo() { Color = properties.ShadingInfo.Color };
			VerticalAlignment = properties.VerticalAlignment;
			Borders.CopyFrom(properties.Borders);
		}
	}
	/// <summary>
	/// Paragraph formatting; indents in model units.
	/// </summary>
	public class ParagraphProperties {
		public ParagraphAlignment Alignment { get; set; }
		public int LeftIndent { get; set; }
		public int RightIndent { get; set; }
		public int FirstLineIndent { get; set; }
		public bool RightToLeft { get; set; }
		public List<TabInfo> Tabs { get; private set; } = new List<TabInfo>();
		public ParagraphProperties Clone() {
			ParagraphProperties result = (ParagraphProperties)MemberwiseClone();
			result.Tabs = Tabs.Select(t => new TabInfo(t.Position, t.Alignment)).ToList();
			return result;
		}
	}
	public class MergedParagraphProperties {
		public MergedParagraphProperties(ParagraphProperties info) {
			Info = info;
		}
		public ParagraphProperties Info { get; private set; }
	}
	public class TabFormattingInfo : List<TabInfo> {
	}
	/// <summary>
	/// The formatting of one region of a table style, and which character values it sets.
	/// </summary>
	public class TableConditionalStyle {
		public CharacterFormattingBase Character { get; private set; } = new CharacterFormattingBase() { DoubleFontSize = 0 };
		public CharacterFormattingOptions CharacterOptions { get; private set; } = new CharacterFormattingOptions(false);
		public ParagraphProperties Paragraph { get; private set; } = new ParagraphProperties();
		public TableCellProperties Cell { get; private set; } = new TableCellProperties();
		public void CopyFrom(TableConditionalStyle style) {
			Character = style.Character.Clone();
			CharacterOptions = new CharacterFormattingOptions(false) { UseFontName = style.CharacterOptions.UseFontName, UseDoubleFontSize = style.CharacterOptions.UseDoubleFontSize, UseFontBold = style.CharacterOptions.UseFontBold,
				UseFontItalic = style.CharacterOptions.UseFontItalic, UseFontUnderlineType = style.CharacterOptions.UseFontUnderlineType, UseForeColorIndex = style.CharacterOptions.UseForeColorIndex };
			Paragraph = style.Paragraph.Clone();
			Cell.CopyFrom(style.Cell);
		}
	}
	public class TableStyle {
		readonly Dictionary<ConditionalTableStyleFormattingTypes, TableConditionalStyle> conditionalStyles = new Dictionary<ConditionalTableStyleFormattingTypes, TableConditionalStyle>();
		public TableStyle(DocumentModel documentModel, string styleName) {
			DocumentModel = documentModel;
			StyleName = styleName;
		}
		public DocumentModel DocumentModel { get; private set; }
		public string StyleName { get; set; }
		public TableStyle Parent { get; set; }
		public bool Deleted { get; set; }
		public TableConditionalStyle GetConditionalStyle(ConditionalTableStyleFormattingTypes type) {
			TableConditionalStyle result;
			if (!conditionalStyles.TryGetValue(type, out result)) {
				result = new TableConditionalStyle();
				conditionalStyles.Add(type, result);
			}
			return result;
		}
		/// <summary>
		/// A parent may be any style but this one and the styles that inherit from it.
		/// </summary>
		public bool IsParentValid(TableStyle candidate) {
			for (TableStyle style = candidate; style != null; style = style.Parent)
				if (ReferenceEquals(style, this))
					return false;
			return true;
		}
		public void CopyFrom(TableStyle style) {
			conditionalStyles.Clear();
			foreach (KeyValuePair<ConditionalTableStyleFormattingTypes, TableConditionalStyle> pair in style.conditionalStyles)
				GetConditionalStyle(pair.Key).CopyFrom(pair.Value);
		}
	}
	public class TableStyleCollection : IEnumerable<TableStyle> {
		readonly List<TableStyle> styles = new List<TableStyle>();
		public TableStyleCollection(DocumentModel documentModel) {
			DefaultItem = new TableStyle(documentModel, "Normal Table");
			styles.Add(DefaultItem);
		}
		public TableStyle DefaultItem { get; private set; }
		public void Add(TableStyle style) {
			styles.Add(style);
		}
		public TableStyle GetStyleByName(string name) {
			return styles.FirstOrDefault(s => s.StyleName == name && !s.Deleted);
		}
		public IEnumerator<TableStyle> GetEnumerator() {
			return styles.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
	public class WidthUnit {
		public WidthUnitType Type { get; set; }
		public int Value { get; set; }
	}
	public class ColorModelInfoCache : List<Color> {
	}
	public class DocumentCache {
		public ColorModelInfoCache ColorModelInfoCache { get; } = new ColorModelInfoCache();
	}
	public class DocumentSettings {
		public int DefaultTabWidth { get; set; } = 720;
	}
	public class BorderInfoRepository {
		public BorderInfo CreateBorderInfo(DocumentModel documentModel) {
			return new BorderInfo() { Style = BorderLineStyle.Single, Width = 15, Color = Color.Black };
		}
	}
}
namespace DevExpress.Office.Model {
	public static class ColorModelInfo {
		/// <summary>
		/// The colour's index in the cache, added when it is not there yet.
		/// </summary>
		public static int GetColorIndex(ColorModelInfoCache cache, Color color) {
			int index = cache.FindIndex(c => c.ToArgb() == color.ToArgb());
			if (index >= 0)
				return index;
			cache.Add(color);
			return cache.Count - 1;
		}
	}
}
namespace DevExpress.XtraRichEdit.Forms {
	public abstract class TableStyleFormControllerParametersBase : FormControllerParameters {
		protected TableStyleFormControllerParametersBase(IRichEditControl control, TableStyle sourceStyle)
			: base(control) {
			SourceStyle = sourceStyle;
		}
		public TableStyle SourceStyle { get; set; }
	}
	public class TableStyleFormControllerParameters : TableStyleFormControllerParametersBase {
		public TableStyleFormControllerParameters(IRichEditControl control, TableStyle sourceStyle)
			: base(control, sourceStyle) {
		}
	}
	/// <summary>
	/// Sets one value of a table style region.
	/// </summary>
	public abstract class TableStylePropertyAccessor<T> {
		public abstract void SetValue(TableConditionalStyle style, DocumentModel documentModel, T value);
	}
	public class FontBoldAccessor : TableStylePropertyAccessor<bool> {
		public override void SetValue(TableConditionalStyle style, DocumentModel documentModel, bool value) {
			style.Character.FontBold = value;
			style.CharacterOptions.UseFontBold = true;
		}
	}
	public class FontItalicAccessor : TableStylePropertyAccessor<bool> {
		public override void SetValue(TableConditionalStyle style, DocumentModel documentModel, bool value) {
			style.Character.FontItalic = value;
			style.CharacterOptions.UseFontItalic = true;
		}
	}
	public class FontUnderlineTypeAccessor : TableStylePropertyAccessor<UnderlineType> {
		public override void SetValue(TableConditionalStyle style, DocumentModel documentModel, UnderlineType value) {
			style.Character.FontUnderlineType = value;
			style.CharacterOptions.UseFontUnderlineType = true;
		}
	}
	public class FontNameAccessor : TableStylePropertyAccessor<string> {
		public override void SetValue(TableConditionalStyle style, DocumentModel documentModel, string value) {
			style.Character.FontName = value;
			style.CharacterOptions.UseFontName = true;
		}
	}
	public class DoubleFontSizeAccessor : TableStylePropertyAccessor<int> {
		public override void SetValue(TableConditionalStyle style, DocumentModel documentModel, int value) {
			style.Character.DoubleFontSize = value;
			style.CharacterOptions.UseDoubleFontSize = true;
		}
	}
	public class ForeColorIndexAccessor : TableStylePropertyAccessor<int> {
		public override void SetValue(TableConditionalStyle style, DocumentModel documentModel, int value) {
			style.Character.ForeColorIndex = value;
			style.Character.ForeColor = documentModel.GetColor(value);
			style.CharacterOptions.UseForeColorIndex = true;
		}
	}
	public class TableCellShadingInfoIndexAccessor : TableStylePropertyAccessor<int> {
		public override void SetValue(TableConditionalStyle style, DocumentModel documentModel, int value) {
			style.Cell.ShadingInfo.Color = documentModel.GetColor(value);
		}
	}
	/// <summary>
	/// Edits a table style on a copy in the preview document, one region at a time.
	/// </summary>
	public abstract class TableStyleFormControllerBase {
		readonly IRichEditControl control;
		readonly TableStyleFormControllerParametersBase parameters;
		protected TableStyleFormControllerBase(IRichEditControl previewControl, FormControllerParameters parameters) {
			this.control = previewControl;
			this.parameters = (TableStyleFormControllerParametersBase)parameters;
			StyleName = this.parameters.SourceStyle.StyleName;
		}
		public IRichEditControl Control { get { return control; } }
		public FormControllerParameters Parameters { get { return parameters; } }
		/// <summary>
		/// The preview document, where the style is edited.
		/// </summary>
		public DocumentModel Model { get { return control.InnerControl.DocumentModel; } }
		public string StyleName { get; set; }
		protected abstract TableConditionalStyle CurrentConditionalStyle { get; }
		public ITableBorders CurrentBorders { get { return CurrentConditionalStyle.Cell.Borders; } }
		public TableCellProperties TableCellProperties { get { return CurrentConditionalStyle.Cell; } }
		public CharacterProperties CharacterProperties { get { return new CharacterProperties(CurrentConditionalStyle.Character); } }
		public ParagraphProperties ParagraphProperties { get { return CurrentConditionalStyle.Paragraph; } }
		/// <summary>
		/// A new name must be neither empty nor the name of another style of the document; the
		/// edited style's own name may be given back.
		/// </summary>
		public bool IsValidName(string name) {
			if (string.IsNullOrEmpty(name))
				return false;
			TableStyle style = parameters.SourceStyle.DocumentModel.TableStyles.GetStyleByName(name);
			return style == null || ReferenceEquals(style, parameters.SourceStyle);
		}
		public abstract void FillTempRichEdit(IRichEditControl control);
		public MergedCharacterProperties GetMergedCharacterProperties() {
			TableConditionalStyle style = CurrentConditionalStyle;
			CharacterFormattingOptions options = style.CharacterOptions;
			return new MergedCharacterProperties(style.Character.Clone(), new CharacterFormattingOptions(false) { UseFontName = options.UseFontName, UseDoubleFontSize = options.UseDoubleFontSize,
				UseFontBold = options.UseFontBold, UseFontItalic = options.UseFontItalic, UseFontUnderlineType = options.UseFontUnderlineType, UseForeColorIndex = options.UseForeColorIndex });
		}
		public void CopyCharacterPropertiesFromMerged(MergedCharacterProperties properties) {
			TableConditionalStyle style = CurrentConditionalStyle;
			style.Character.FontName = properties.Info.FontName;
			style.Character.DoubleFontSize = properties.Info.DoubleFontSize;
			style.Character.FontBold = properties.Info.FontBold;
			style.Character.FontItalic = properties.Info.FontItalic;
			style.Character.FontUnderlineType = properties.Info.FontUnderlineType;
			CharacterFormattingOptions options = properties.Options;
			style.CharacterOptions.UseFontName |= options.UseFontName;
			style.CharacterOptions.UseDoubleFontSize |= options.UseDoubleFontSize;
			style.CharacterOptions.UseFontBold |= options.UseFontBold;
			style.CharacterOptions.UseFontItalic |= options.UseFontItalic;
			style.CharacterOptions.UseFontUnderlineType |= options.UseFontUnderlineType;
		}
		public MergedParagraphProperties GetMergedParagraphProperties() {
			return new MergedParagraphProperties(CurrentConditionalStyle.Paragraph.Clone());
		}
		public void CopyParagraphPropertiesFromMerged(MergedParagraphProperties properties) {
			ParagraphProperties paragraph = CurrentConditionalStyle.Paragraph;
			paragraph.Alignment = properties.Info.Alignment;
			paragraph.LeftIndent = properties.Info.LeftIndent;
			paragraph.RightIndent = properties.Info.RightIndent;
			paragraph.FirstLineIndent = properties.Info.FirstLineIndent;
		}
		public TabFormattingInfo GetTabInfo() {
			TabFormattingInfo result = new TabFormattingInfo();
			result.AddRange(CurrentConditionalStyle.Paragraph.Tabs.Select(t => new TabInfo(t.Position, t.Alignment)));
			return result;
		}
		public void SetTabs(TabFormattingInfo tabInfo) {
			List<TabInfo> tabs = CurrentConditionalStyle.Paragraph.Tabs;
			tabs.Clear();
			tabs.AddRange(tabInfo);
		}
		public void ChangeConditionalCurrentAlignmentValue(VerticalAlignment verticalAlignment, ParagraphAlignment paragraphAlignment) {
			CurrentConditionalStyle.Cell.VerticalAlignment = verticalAlignment;
			CurrentConditionalStyle.Paragraph.Alignment = paragraphAlignment;
		}
		public void ChangeConditionalCurrentValue<T>(TableStylePropertyAccessor<T> accessor, T value) {
			accessor.SetValue(CurrentConditionalStyle, Model, value);
		}
		public int GetShadingInfoIndex(Color color) {
			return DevExpress.Office.Model.ColorModelInfo.GetColorIndex(Model.Cache.ColorModelInfoCache, color);
		}
		/// <summary>
		/// Gives the style a parent; one that would make it its own ancestor is refused.
		/// </summary>
		public void SetParentStyle(TableStyle style, TableStyle parent) {
			if (parent == null || style.IsParentValid(parent))
				style.Parent = parent;
		}
		public abstract void ApplyChanges();
	}
	public class TableStyleFormController : TableStyleFormControllerBase {
		ConditionalTableStyleFormattingTypes conditionalStyleType;
		public TableStyleFormController(IRichEditControl previewControl, FormControllerParameters parameters)
			: base(previewControl, parameters) {
		}
		public TableStyle TableSourceStyle { get { return ((TableStyleFormControllerParametersBase)Parameters).SourceStyle; } }
		/// <summary>
		/// The copy of the source style in the preview document, which the dialog edits and the
		/// preview table shows.
		/// </summary>
		public TableStyle IntermediateTableStyle {
			get {
				TableStyle result = Model.TableStyles.GetStyleByName(TableSourceStyle.StyleName);
				if (Model.ActivePieceTable.Tables.Count > 0)
					Model.ActivePieceTable.Tables[0].Style = result;
				return result;
			}
		}
		protected override TableConditionalStyle CurrentConditionalStyle { get { return IntermediateTableStyle.GetConditionalStyle(conditionalStyleType); } }
		public void ChangeConditionalStyleType(ConditionalTableStyleFormattingTypes type) {
			conditionalStyleType = type;
		}
		/// <summary>
		/// Puts the document's styles, a copy of the source style and a sample table into the
		/// preview document; the document's default style goes into the preview's default.
		/// </summary>
		public override void FillTempRichEdit(IRichEditControl control) {
			DocumentModel preview = control.InnerControl.DocumentModel;
			foreach (TableStyle style in TableSourceStyle.DocumentModel.TableStyles) {
				if (ReferenceEquals(style, TableSourceStyle.DocumentModel.TableStyles.DefaultItem)) {
					preview.TableStyles.DefaultItem.StyleName = style.StyleName;
					preview.TableStyles.DefaultItem.CopyFrom(style);
					continue;
				}
				if (preview.TableStyles.GetStyleByName(style.StyleName) != null)
					continue;
				TableStyle copy = new TableStyle(preview, style.StyleName) { Deleted = style.Deleted };
				copy.CopyFrom(style);
				preview.TableStyles.Add(copy);
			}
			foreach (TableStyle copy in preview.TableStyles) {
				TableStyle source = TableSourceStyle.DocumentModel.TableStyles.GetStyleByName(copy.StyleName);
				if (source != null && source.Parent != null)
					copy.Parent = preview.TableStyles.GetStyleByName(source.Parent.StyleName);
			}
			preview.ActivePieceTable.Tables.Clear();
			preview.ActivePieceTable.Tables.Add(new Table() { Style = IntermediateTableStyle });
			preview.MainPieceTable.Runs.Clear();
			preview.MainPieceTable.Runs.Add(new TextRun("Sample text", new CharacterProperties(new CharacterFormattingBase())));
		}
		/// <summary>
		/// Writes the edited style, its parent and its new name back to the document's style.
		/// </summary>
		public override void ApplyChanges() {
			TableStyle source = TableSourceStyle;
			source.CopyFrom(IntermediateTableStyle);
			source.Parent = IntermediateTableStyle.Parent != null ? source.DocumentModel.TableStyles.GetStyleByName(IntermediateTableStyle.Parent.StyleName) : null;
			if (!string.IsNullOrEmpty(StyleName))
				source.StyleName = StyleName;
		}
	}
}
namespace DevExpress.XtraRichEdit {
	public interface IPreviewRichEditControl {
		ITableBorders CurrentBorders { get; }
	}
}
