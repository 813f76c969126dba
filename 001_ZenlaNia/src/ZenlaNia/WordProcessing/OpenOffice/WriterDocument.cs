using System;
using System.Reflection;

namespace ZenlaNia.WordProcessing.OpenOffice
{
	/// <summary>
	/// A Writer text document of the automation bridge; the service manager creates the property structs that storing
	/// needs.
	/// </summary>
	internal class WriterDocument : WriterBaseObject
	{
		#region Fields

		private readonly WriterBaseObject _serviceManager;

		#endregion

		#region Constructors

		internal WriterDocument(object comObject, object serviceManager) : base(comObject)
		{
			_serviceManager = new WriterBaseObject(serviceManager);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Stores the document as a file in the given format; the document keeps its own location.
		/// </summary>
		internal void SaveAs(string fileName, FileFormat fileFormat)
		{
			var filterProperty = _serviceManager.Invoke("Bridge_GetStruct", "com.sun.star.beans.PropertyValue").COMObject;
			SetStructMember(filterProperty, "Name", "FilterName");
			SetStructMember(filterProperty, "Value", GetFilterName(fileFormat));

			var url = "file:///" + fileName.Replace("\\", "/");
			Invoke("storeToURL", url, new[] { filterProperty });
		}

		private static void SetStructMember(object structObject, string memberName, object value)
		{
			structObject.GetType().InvokeMember(memberName, BindingFlags.SetProperty, null, structObject, new[] { value });
		}

		private static string GetFilterName(FileFormat fileFormat)
		{
			switch(fileFormat)
			{
				case FileFormat.Rtf:
					return "Rich Text Format";
				case FileFormat.Txt:
					return "Text";
				case FileFormat.Excel:
					return "MS Excel 97";
				default:
					return "writer8";
			}
		}

		#endregion
	}
}
