// Stand-in for the rich-text engine's list dialog controllers: each edits a copy of the list's
// levels and writes them back to the document's list on ApplyChanges.
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Office.NumberConverters;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Forms {
	public class BulletedListFormController {
		readonly ListLevelCollection<ListLevel> sourceLevels;
		readonly ListLevelCollection<ListLevel> editedLevels = new ListLevelCollection<ListLevel>();
		public BulletedListFormController(ListLevelCollection<ListLevel> sourceLevels) {
			this.sourceLevels = sourceLevels;
			foreach (ListLevel level in sourceLevels)
				editedLevels.Add(level.Clone());
		}
		public ListLevelCollection<ListLevel> EditedLevels { get { return editedLevels; } }
		public int EditedLevelIndex { get; set; }
		protected ListLevel EditedLevel { get { return editedLevels[EditedLevelIndex]; } }
		public CharacterProperties CharacterProperties { get { return EditedLevel.CharacterProperties; } }
		public string DisplayFormat { get { return EditedLevel.DisplayFormatString; } set { EditedLevel.DisplayFormatString = value; } }
		public int LeftIndent { get { return EditedLevel.LeftIndent; } }
		/// <summary>
		/// Where the number stands: the left indent plus the (negative, hanging) first line indent.
		/// </summary>
		public int CalculateFirstLineIndent() {
			return EditedLevel.LeftIndent + EditedLevel.FirstLineIndent;
		}
		public void AssignControllerIndentValues(int alignedAt, int indentAt) {
			EditedLevel.LeftIndent = indentAt;
			EditedLevel.FirstLineIndent = alignedAt - indentAt;
		}
		public void ShowFontForm(IRichEditControl control) {
			CharacterFormattingBase info = CharacterProperties.Info;
			control.ShowFontForm(new MergedCharacterProperties(info.Clone(), new CharacterFormattingOptions(true)), ApplyFontFormResult, null);
		}
		void ApplyFontFormResult(MergedCharacterProperties properties, object data) {
			CharacterFormattingBase info = CharacterProperties.Info;
			CharacterFormattingOptions options = properties.Options;
			if (options.UseFontName)
				info.FontName = properties.Info.FontName;
			if (options.UseDoubleFontSize)
				info.DoubleFontSize = properties.Info.DoubleFontSize;
			if (options.UseFontBold)
				info.FontBold = properties.Info.FontBold;
			if (options.UseFontItalic)
				info.FontItalic = properties.Info.FontItalic;
			if (options.UseFontUnderlineType)
				info.FontUnderlineType = properties.Info.FontUnderlineType;
		}
		public void ApplyChanges() {
			for (int i = 0; i < editedLevels.Count && i < sourceLevels.Count; i++)
				sourceLevels[i].CopyFrom(editedLevels[i]);
		}
	}
	public class SimpleNumberingListController : BulletedListFormController {
		public SimpleNumberingListController(ListLevelCollection<ListLevel> sourceLevels)
			: base(sourceLevels) {
		}
		public int Start { get { return EditedLevel.Start; } set { EditedLevel.Start = value; } }
		public ListNumberAlignment Alignment { get { return EditedLevel.Alignment; } set { EditedLevel.Alignment = value; } }
		public NumberingFormat Format { get { return EditedLevel.Format; } set { EditedLevel.Format = value; } }
		public OrdinalBasedNumberConverter GetOrdinalNumberConverter() {
			return OrdinalBasedNumberConverter.CreateConverter(Format, CultureInfoToLanguageIdConverter.GetLanguageId(System.Globalization.CultureInfo.CurrentUICulture));
		}
	}
	public class MultiLevelNumberingListFormController : SimpleNumberingListController {
		public MultiLevelNumberingListFormController(ListLevelCollection<ListLevel> sourceLevels)
			: base(sourceLevels) {
		}
		public char Separator { get { return EditedLevel.Separator; } set { EditedLevel.Separator = value; } }
	}
}
namespace DevExpress.XtraRichEdit.Model {
	public class CharacterFormattingOptions {
		public CharacterFormattingOptions(bool useAll) {
			UseFontName = UseDoubleFontSize = UseFontBold = UseFontItalic = UseFontUnderlineType = UseForeColorIndex = useAll;
		}
		public bool UseFontName { get; set; }
		public bool UseDoubleFontSize { get; set; }
		public bool UseFontBold { get; set; }
		public bool UseFontItalic { get; set; }
		public bool UseFontUnderlineType { get; set; }
		public bool UseForeColorIndex { get; set; }
	}
	/// <summary>
	/// Character properties as a font form shows them: the values, and which of them are set.
	/// </summary>
	public class MergedCharacterProperties {
		public MergedCharacterProperties(CharacterFormattingBase info, CharacterFormattingOptions options) {
			Info = new CharacterFormattingInfo(info);
			Options = options;
		}
		public CharacterFormattingInfo Info { get; private set; }
		public CharacterFormattingOptions Options { get; private set; }
	}
}
namespace DevExpress.XtraRichEdit {
	public delegate void ShowFontFormCallback(Model.MergedCharacterProperties properties, object callbackData);
	public interface IInputLanguageService {
		bool HasHebrewLanguagesInstalled { get; }
		bool HasArabicLanguagesInstalled { get; }
	}
	/// <summary>
	/// A document server without a view: its text, and a change event when the text changes.
	/// </summary>
	public class RichEditDocumentServer {
		string text = string.Empty;
		public event EventHandler ContentChanged;
		/// <summary>
		/// In this stub the text is a plain string with no formatting or document model behind it,
		/// so setting it only stores the string and raises ContentChanged when it differs. The
		/// library's document server instead loads the text into a full document.
		/// </summary>
		public string Text {
			get { return text; }
			set {
				string newText = value ?? string.Empty;
				if (newText == text)
					return;
				text = newText;
				EventHandler handler = ContentChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
	}
}
namespace DevExpress.XtraRichEdit.Utils {
	/// <summary>
	/// Shows a level's display format in a document server with each {n} placeholder as level n's
	/// start number, and reads the edited text back into a display format.
	/// </summary>
	public class DisplayFormatHelper {
		readonly RichEditDocumentServer server;
		readonly ListLevelCollection<ListLevel> levels;
		readonly int levelIndex;
		string displayFormat;
		public DisplayFormatHelper(RichEditDocumentServer server, ListLevelCollection<ListLevel> levels, int levelIndex) {
			this.server = server;
			this.levels = levels;
			this.levelIndex = levelIndex;
		}
		string GetNumberText(int index) {
			ListLevel level = levels[index];
			return OrdinalBasedNumberConverter.CreateConverter(level.Format, default(LanguageId)).ConvertNumber(level.Start);
		}
		public void SetDisplayFormat(string format) {
			displayFormat = format;
			StringBuilder text = new StringBuilder(format);
			for (int i = Math.Min(levelIndex, levels.Count - 1); i >= 0; i--)
				text.Replace("{" + i + "}", GetNumberText(i));
			server.Text = text.ToString();
		}
		/// <summary>
		/// Text typed around the numbers is kept; each level's number, searched from the end and
		/// from the deepest level up, becomes its placeholder again.
		/// </summary>
		public string GetDisplayFormatString() {
			string text = server.Text;
			if (displayFormat != null) {
				StringBuilder check = new StringBuilder(displayFormat);
				for (int i = Math.Min(levelIndex, levels.Count - 1); i >= 0; i--)
					check.Replace("{" + i + "}", GetNumberText(i));
				if (check.ToString() == text)
					return displayFormat;
			}
			List<KeyValuePair<int, string>> parts = new List<KeyValuePair<int, string>>();
			string rest = text;
			for (int i = Math.Min(levelIndex, levels.Count - 1); i >= 0; i--) {
				string number = GetNumberText(i);
				int position = number.Length == 0 ? -1 : rest.LastIndexOf(number, StringComparison.Ordinal);
				if (position < 0)
					continue;
				parts.Insert(0, new KeyValuePair<int, string>(i, rest.Substring(position + number.Length)));
				rest = rest.Substring(0, position);
			}
			StringBuilder result = new StringBuilder(rest);
			foreach (KeyValuePair<int, string> part in parts)
				result.Append("{" + part.Key + "}").Append(part.Value);
			return result.ToString();
		}
	}
}
namespace DevExpress.XtraRichEdit.Forms {
	/// <summary>
	/// A symbol: its character and font, equal to another with the same two.
	/// </summary>
	public class SymbolProperties {
		public SymbolProperties(char unicodeChar, string fontName) {
			UnicodeChar = unicodeChar;
			FontName = fontName;
		}
		public char UnicodeChar { get; set; }
		public string FontName { get; set; }
		public override bool Equals(object obj) {
			SymbolProperties other = obj as SymbolProperties;
			return other != null && other.UnicodeChar == UnicodeChar && other.FontName == FontName;
		}
		public override int GetHashCode() {
			return UnicodeChar.GetHashCode() ^ (FontName ?? string.Empty).GetHashCode();
		}
	}
}
