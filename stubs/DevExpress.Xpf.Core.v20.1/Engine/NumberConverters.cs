// Stand-in for the office layer's list number converters: a number as text in each style.
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Office.NumberConverters {
	public abstract class OrdinalBasedNumberConverter {
		public virtual long MinValue { get { return 1; } }
		public virtual long MaxValue { get { return 32767; } }
		public abstract string ConvertNumber(long value);
		public static IEnumerable<NumberingFormat> GetExtendedNumberingFormatList() {
			return new[] { NumberingFormat.None, NumberingFormat.Decimal, NumberingFormat.DecimalZero, NumberingFormat.UpperRoman, NumberingFormat.LowerRoman,
				NumberingFormat.UpperLetter, NumberingFormat.LowerLetter, NumberingFormat.LowerLetterHebrew, NumberingFormat.UpperLetterHebrew, NumberingFormat.Arabic1, NumberingFormat.ArabicAbjad };
		}
		public static OrdinalBasedNumberConverter CreateConverter(NumberingFormat format, LanguageId languageId) {
			switch (format) {
				case NumberingFormat.None: return new TextConverter(string.Empty);
				case NumberingFormat.Bullet: return new TextConverter("\u2022");
				case NumberingFormat.DecimalZero: return new DecimalConverter("00");
				case NumberingFormat.UpperRoman: return new RomanConverter(true);
				case NumberingFormat.LowerRoman: return new RomanConverter(false);
				case NumberingFormat.UpperLetter: return new AlphabetConverter("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
				case NumberingFormat.LowerLetter: return new AlphabetConverter("abcdefghijklmnopqrstuvwxyz");
				case NumberingFormat.LowerLetterHebrew:
				case NumberingFormat.UpperLetterHebrew: return new AlphabetConverter("\u05d0\u05d1\u05d2\u05d3\u05d4\u05d5\u05d6\u05d7\u05d8\u05d9\u05db\u05dc\u05de\u05e0\u05e1\u05e2\u05e4\u05e6\u05e7\u05e8\u05e9\u05ea");
				case NumberingFormat.Arabic1: return new DigitsConverter('\u0660');
				case NumberingFormat.ArabicAbjad: return new AlphabetConverter("\u0627\u0628\u062c\u062f\u0647\u0648\u0632\u062d\u0637\u064a\u0643\u0644\u0645\u0646\u0633\u0639\u0641\u0635\u0642\u0631\u0634\u062a\u062b\u062e\u0630\u0636\u0638\u063a");
				default: return new DecimalConverter("0");
			}
		}
		class TextConverter : OrdinalBasedNumberConverter {
			readonly string text;
			public TextConverter(string text) {
				this.text = text;
			}
			public override string ConvertNumber(long value) {
				return text;
			}
		}
		class DecimalConverter : OrdinalBasedNumberConverter {
			readonly string format;
			public DecimalConverter(string format) {
				this.format = format;
			}
			public override long MinValue { get { return 0; } }
			public override long MaxValue { get { return int.MaxValue; } }
			public override string ConvertNumber(long value) {
				return value.ToString(format);
			}
		}
		class DigitsConverter : OrdinalBasedNumberConverter {
			readonly char zero;
			public DigitsConverter(char zero) {
				this.zero = zero;
			}
			public override long MinValue { get { return 0; } }
			public override string ConvertNumber(long value) {
				StringBuilder result = new StringBuilder();
				foreach (char digit in value.ToString())
					result.Append((char)(zero + digit - '0'));
				return result.ToString();
			}
		}
		class RomanConverter : OrdinalBasedNumberConverter {
			static readonly int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			static readonly string[] digits = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
			readonly bool upper;
			public RomanConverter(bool upper) {
				this.upper = upper;
			}
			public override long MaxValue { get { return 3999; } }
			public override string ConvertNumber(long value) {
				StringBuilder result = new StringBuilder();
				for (int i = 0; i < values.Length; i++)
					for (; value >= values[i]; value -= values[i])
						result.Append(digits[i]);
				return upper ? result.ToString() : result.ToString().ToLowerInvariant();
			}
		}
		/// <summary>
		/// Letters repeat after the alphabet: with 26 letters, 27 is "AA" and 53 is "AAA".
		/// </summary>
		class AlphabetConverter : OrdinalBasedNumberConverter {
			readonly string letters;
			public AlphabetConverter(string letters) {
				this.letters = letters;
			}
			public override long MaxValue { get { return 780; } }
			public override string ConvertNumber(long value) {
				if (value < 1)
					return string.Empty;
				long index = (value - 1) % letters.Length;
				return new string(letters[(int)index], (int)((value - 1) / letters.Length) + 1);
			}
		}
	}
}
