// Stand-in for the rich-text engine's list model: levels with their number format, start,
// alignment, indents and character properties.
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Model {
	public enum NumberingFormat { None, Decimal, DecimalZero, UpperRoman, LowerRoman, UpperLetter, LowerLetter, Bullet, LowerLetterHebrew, UpperLetterHebrew, Arabic1, ArabicAbjad }
	public enum ListNumberAlignment { Left, Center, Right }
	public enum DocumentModelChangeActions { None, Redraw }
	public enum UnderlineType { None, Single, Double, Dotted }
	/// <summary>
	/// Character formatting values; font sizes in half-points.
	/// </summary>
	public class CharacterFormattingBase {
		public string FontName { get; set; }
		public int DoubleFontSize { get; set; } = 22;
		public bool FontBold { get; set; }
		public bool FontItalic { get; set; }
		public UnderlineType FontUnderlineType { get; set; }
		public System.Drawing.Color ForeColor { get; set; }
		public int ForeColorIndex { get; set; }
		/// <summary>
		/// The highlight behind the text; empty for none.
		/// </summary>
		public System.Drawing.Color BackColor { get; set; }
		public CharacterFormattingBase Clone() {
			return (CharacterFormattingBase)MemberwiseClone();
		}
	}
	/// <summary>
	/// Character formatting values as a form edits them.
	/// </summary>
	public class CharacterFormattingInfo : CharacterFormattingBase {
		public CharacterFormattingInfo(CharacterFormattingBase source) {
			FontName = source.FontName;
			DoubleFontSize = source.DoubleFontSize;
			FontBold = source.FontBold;
			FontItalic = source.FontItalic;
			FontUnderlineType = source.FontUnderlineType;
			ForeColor = source.ForeColor;
			ForeColorIndex = source.ForeColorIndex;
			BackColor = source.BackColor;
		}
	}
	public abstract class UndoableIndexBasedObject<TInfo, TActions> {
		protected UndoableIndexBasedObject(TInfo info) {
			Info = info;
		}
		public TInfo Info { get; private set; }
	}
	public class CharacterProperties : UndoableIndexBasedObject<CharacterFormattingBase, DocumentModelChangeActions> {
		public CharacterProperties(CharacterFormattingBase info)
			: base(info) {
		}
		public string FontName { get { return Info.FontName; } set { Info.FontName = value; } }
		public int DoubleFontSize { get { return Info.DoubleFontSize; } set { Info.DoubleFontSize = value; } }
	}
	/// <summary>
	/// One level of a list; indents in twips. The display format holds {0} to {8} for the numbers
	/// of the levels up to this one, or the bullet character.
	/// </summary>
	public class ListLevel {
		public string DisplayFormatString { get; set; } = "{0}.";
		public NumberingFormat Format { get; set; } = NumberingFormat.Decimal;
		public int Start { get; set; } = 1;
		public ListNumberAlignment Alignment { get; set; }
		public int LeftIndent { get; set; }
		public int FirstLineIndent { get; set; }
		public char Separator { get; set; } = '\t';
		public CharacterProperties CharacterProperties { get; private set; } = new CharacterProperties(new CharacterFormattingBase());
		public ListLevel Clone() {
			ListLevel result = (ListLevel)MemberwiseClone();
			result.CharacterProperties = new CharacterProperties(CharacterProperties.Info.Clone());
			return result;
		}
		public void CopyFrom(ListLevel level) {
			DisplayFormatString = level.DisplayFormatString;
			Format = level.Format;
			Start = level.Start;
			Alignment = level.Alignment;
			LeftIndent = level.LeftIndent;
			FirstLineIndent = level.FirstLineIndent;
			Separator = level.Separator;
			CharacterProperties = new CharacterProperties(level.CharacterProperties.Info.Clone());
		}
	}
	public class ListLevelCollection<T> : List<T> where T : ListLevel {
	}
	public struct LanguageId {
		public LanguageId(int id) {
			Id = id;
		}
		public int Id { get; private set; }
	}
	public static class CultureInfoToLanguageIdConverter {
		public static LanguageId GetLanguageId(System.Globalization.CultureInfo culture) {
			return new LanguageId(culture.LCID);
		}
	}
	public class DocumentModelUnitConverter {
	}
}
