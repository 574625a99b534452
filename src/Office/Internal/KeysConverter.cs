/*
 * Builds the display text for a key combination, such as "Ctrl+Shift+PageDown". ToString splits
 * the value into key-code and modifier bits and adds each set modifier in the fixed order Ctrl,
 * Alt, Shift, each followed by '+'. It then appends the key's text. That text comes from a static
 * table of punctuation, digit and page keys, or from the enum name for any other key.
 */
namespace DevExpress.Office.Internal {
	using DevExpress.Portable.Input;
	using System.Collections;
	public static class KeysConverter {
		static string ControlText = "Ctrl";
		static string ShiftText = "Shift";
		static string AltText = "Alt";
		static Hashtable keyDisplayText = GetKeyDisplayText();
		static Hashtable GetKeyDisplayText() {
			// The field is assigned here as well as returned, so the writes below fill the same
			// table that the initializer then stores.
			Hashtable result = keyDisplayText = new Hashtable();
			keyDisplayText[PortableKeys.OemBackslash] = "/";
			keyDisplayText[PortableKeys.OemCloseBrackets] = "]";
			keyDisplayText[PortableKeys.Oemcomma] = ",";
			keyDisplayText[PortableKeys.OemMinus] = "-";
			keyDisplayText[PortableKeys.OemOpenBrackets] = "[";
			keyDisplayText[PortableKeys.OemPeriod] = ".";
			keyDisplayText[PortableKeys.OemPipe] = @"\";
			keyDisplayText[PortableKeys.Oemplus] = "=";
			keyDisplayText[PortableKeys.OemQuestion] = "?";
			keyDisplayText[PortableKeys.OemQuotes] = "'";
			keyDisplayText[PortableKeys.OemSemicolon] = ";";
			keyDisplayText[PortableKeys.Oemtilde] = "`";
			keyDisplayText[PortableKeys.D0] = "0";
			keyDisplayText[PortableKeys.D1] = "1";
			keyDisplayText[PortableKeys.D2] = "2";
			keyDisplayText[PortableKeys.D3] = "3";
			keyDisplayText[PortableKeys.D4] = "4";
			keyDisplayText[PortableKeys.D5] = "5";
			keyDisplayText[PortableKeys.D6] = "6";
			keyDisplayText[PortableKeys.D7] = "7";
			keyDisplayText[PortableKeys.D8] = "8";
			keyDisplayText[PortableKeys.D9] = "9";
			keyDisplayText[PortableKeys.Next] = "PageDown";
			keyDisplayText[PortableKeys.Prior] = "PageUp";
			return result;
		}
		public static string ToString(PortableKeys keys) {
			PortableKeys key = keys & PortableKeys.KeyCode;
			// A value holding only modifiers, such as Control alone, returns an empty string
			// rather than "Ctrl+".
			if (key == PortableKeys.None)
				return string.Empty;
			string modifierKeyText = string.Empty;
			PortableKeys modifiers = keys & PortableKeys.Modifiers;
			if ((modifiers & PortableKeys.Control) != 0)
				modifierKeyText = GetModifiedText(modifierKeyText, ControlText);
			if ((modifiers & PortableKeys.Alt) != 0)
				modifierKeyText = GetModifiedText(modifierKeyText, AltText);
			if ((modifiers & PortableKeys.Shift) != 0)
				modifierKeyText = GetModifiedText(modifierKeyText, ShiftText);
			string keyText = ConvertKeyToString(key);
			if (string.IsNullOrEmpty(modifierKeyText))
				return keyText;
			else
				return modifierKeyText + keyText;
		}
		static string GetModifiedText(string currentText, string text) {
			// Each modifier carries its own trailing '+', so Control|Shift with key A becomes
			// "Ctrl+Shift+" followed by "A".
			return currentText + text + "+";
		}
		static string ConvertKeyToString(PortableKeys key) {
			if (keyDisplayText.ContainsKey(key))
				return (string)keyDisplayText[key];
			else
				return key.ToString();
		}
	}
}
