// Stand-in for the engine's option support types: mail merge separators, the encoding type
// converter and the localized descriptions of the layout options.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace DevExpress.XtraRichEdit {
	/// <summary>
	/// The body is empty in this stub. The library's class holds the custom separator settings for
	/// mail merge fields.
	/// </summary>
	public class MailMergeCustomSeparators {
	}
}
namespace DevExpress.Office.Design {
	/// <summary>
	/// Shows an encoding by its web name and reads one back from it.
	/// </summary>
	public class EncodingConverter : TypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			string name = value as string;
			return name != null ? Encoding.GetEncoding(name) : base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			Encoding encoding = value as Encoding;
			if (destinationType == typeof(string) && encoding != null)
				return encoding.WebName;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
namespace DevExpress.XtraRichEditLocalizedDescription {
	public enum XtraRichEditStringId {
		DraftViewLayoutOptionsDescription_AllowDisplayLineNumbers,
		DraftViewLayoutOptionsDescription_Padding,
		DraftViewLayoutOptionsDescription_AllowTablesToExtendIntoMargins,
		DraftViewLayoutOptionsDescription_MatchHorizontalTableIndentsToTextEdge,
		SimpleViewLayoutOptionsDescription_AllowDisplayLineNumbers,
		SimpleViewLayoutOptionsDescription_Padding,
		SimpleViewLayoutOptionsDescription_AllowTablesToExtendIntoMargins,
		SimpleViewLayoutOptionsDescription_MatchHorizontalTableIndentsToTextEdge,
		SimpleViewLayoutOptionsDescription_ResizeTablesToFitContent
	}
	public class DevExpressXtraRichEditLocalizedDescriptionAttribute : DescriptionAttribute {
		public DevExpressXtraRichEditLocalizedDescriptionAttribute(XtraRichEditStringId id)
			: base(GetText(id)) {
		}
		/// <summary>
		/// This stub returns fixed English text. Any id without its own case, here only the resize
		/// option, gets the last text. The library looks the description up through its localizer.
		/// </summary>
		static string GetText(XtraRichEditStringId id) {
			switch (id) {
				case XtraRichEditStringId.DraftViewLayoutOptionsDescription_AllowDisplayLineNumbers:
				case XtraRichEditStringId.SimpleViewLayoutOptionsDescription_AllowDisplayLineNumbers:
					return "Gets or sets whether line numbers are displayed in this view.";
				case XtraRichEditStringId.DraftViewLayoutOptionsDescription_Padding:
				case XtraRichEditStringId.SimpleViewLayoutOptionsDescription_Padding:
					return "Gets or sets the padding of the view's content.";
				case XtraRichEditStringId.DraftViewLayoutOptionsDescription_AllowTablesToExtendIntoMargins:
				case XtraRichEditStringId.SimpleViewLayoutOptionsDescription_AllowTablesToExtendIntoMargins:
					return "Gets or sets whether tables may extend into the page margins.";
				case XtraRichEditStringId.DraftViewLayoutOptionsDescription_MatchHorizontalTableIndentsToTextEdge:
				case XtraRichEditStringId.SimpleViewLayoutOptionsDescription_MatchHorizontalTableIndentsToTextEdge:
					return "Gets or sets whether table indents are matched to the text edge.";
				default:
					return "Gets or sets whether tables are resized to fit their content.";
			}
		}
	}
}
