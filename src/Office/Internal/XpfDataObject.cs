/*
 * Adapts a WPF IDataObject to the portable IPortableDataObject interface by forwarding each call
 * to the wrapped object. The members are implemented explicitly, so they can only be reached
 * through the interface.
 */
using DevExpress.Portable.Input;
using System;
using System.Windows;
using DevExpress.Utils;

namespace DevExpress.Office.Internal {
	#region XpfDataObject
	public class XpfDataObject : IPortableDataObject {
		readonly IDataObject dataObject;
		public XpfDataObject(IDataObject dataObject) {
			// Null is rejected at construction, so the forwarding members need no null check of
			// their own.
			Guard.ArgumentNotNull(dataObject, "dataObject");
			this.dataObject = dataObject;
		}
		object IPortableDataObject.GetData(string format, bool autoConvert) {
			return dataObject.GetData(format, autoConvert);
		}
		object IPortableDataObject.GetData(Type format) {
			return dataObject.GetData(format);
		}
		object IPortableDataObject.GetData(string format) {
			return dataObject.GetData(format);
		}
		bool IPortableDataObject.GetDataPresent(string format, bool autoConvert) {
			return dataObject.GetDataPresent(format, autoConvert);
		}
		bool IPortableDataObject.GetDataPresent(Type format) {
			return dataObject.GetDataPresent(format);
		}
		bool IPortableDataObject.GetDataPresent(string format) {
			return dataObject.GetDataPresent(format);
		}
		string[] IPortableDataObject.GetFormats(bool autoConvert) {
			return dataObject.GetFormats(autoConvert);
		}
		string[] IPortableDataObject.GetFormats() {
			return dataObject.GetFormats();
		}
		/// <summary>
		/// The argument order differs: the portable interface takes autoConvert before data, while
		/// the WPF method takes data first.
		/// </summary>
		void IPortableDataObject.SetData(string format, bool autoConvert, object data) {
			dataObject.SetData(format, data, autoConvert);
		}
		void IPortableDataObject.SetData(Type format, object data) {
			dataObject.SetData(format, data);
		}
		void IPortableDataObject.SetData(string format, object data) {
			dataObject.SetData(format, data);
		}
		void IPortableDataObject.SetData(object data) {
			dataObject.SetData(data);
		}
	}
	#endregion
}
