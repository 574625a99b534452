// Stand-in for the office layer's units: document units, the UI unit value and its converter.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DevExpress.Office {
	public enum DocumentUnit { Document, Inch, Millimeter, Centimeter, Point }
}
namespace DevExpress.Office.Design.Internal {
	public static class UnitPrecisionDictionary {
		public static readonly Dictionary<DocumentUnit, int> DefaultPrecisions = new Dictionary<DocumentUnit, int> {
			{ DocumentUnit.Document, 0 }, { DocumentUnit.Inch, 2 }, { DocumentUnit.Millimeter, 1 }, { DocumentUnit.Centimeter, 2 }, { DocumentUnit.Point, 1 }
		};
	}
	public struct UIUnit {
		internal static readonly Dictionary<DocumentUnit, string> Suffixes = new Dictionary<DocumentUnit, string> {
			{ DocumentUnit.Document, " du" }, { DocumentUnit.Inch, "\"" }, { DocumentUnit.Millimeter, " mm" }, { DocumentUnit.Centimeter, " cm" }, { DocumentUnit.Point, " pt" }
		};
		public UIUnit(float value, DocumentUnit unit) {
			Value = value;
			Unit = unit;
		}
		public float Value { get; private set; }
		public DocumentUnit Unit { get; private set; }
		/// <summary>
		/// Reads a number with an optional unit suffix; without one, the number is in defaultUnit.
		/// </summary>
		public static bool TryParse(string text, DocumentUnit defaultUnit, out UIUnit result) {
			result = default(UIUnit);
			if (text == null)
				return false;
			string value = text.Trim();
			DocumentUnit unit = defaultUnit;
			foreach (KeyValuePair<DocumentUnit, string> suffix in Suffixes) {
				string mark = suffix.Value.Trim();
				if (value.EndsWith(mark, StringComparison.OrdinalIgnoreCase)) {
					unit = suffix.Key;
					value = value.Substring(0, value.Length - mark.Length).Trim();
					break;
				}
			}
			float number;
			if (!float.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
				return false;
			result = new UIUnit(number, unit);
			return true;
		}
		public override string ToString() {
			return Value.ToString(CultureInfo.CurrentCulture) + Suffixes[Unit];
		}
	}
	public class UIUnitConverter {
		readonly Dictionary<DocumentUnit, int> precisions;
		public UIUnitConverter(Dictionary<DocumentUnit, int> precisions) {
			this.precisions = precisions;
		}
		/// <summary>
		/// Twips to the unit, rounded to the unit's number of decimals.
		/// </summary>
		public UIUnit ToUIUnit(int twips, DocumentUnit unit) {
			double value = twips / TwipsPerUnit(unit);
			return new UIUnit((float)Math.Round(value, precisions[unit]), unit);
		}
		public int ToTwipsUnit(UIUnit value) {
			return (int)Math.Round(value.Value * TwipsPerUnit(value.Unit));
		}
		internal static double TwipsPerUnit(DocumentUnit unit) {
			switch (unit) {
				case DocumentUnit.Inch: return 1440.0;
				case DocumentUnit.Centimeter: return 1440.0 / 2.54;
				case DocumentUnit.Millimeter: return 1440.0 / 25.4;
				case DocumentUnit.Point: return 20.0;
				default: return 1440.0 / 300.0;
			}
		}
	}
}
