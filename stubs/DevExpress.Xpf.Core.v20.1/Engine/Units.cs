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
