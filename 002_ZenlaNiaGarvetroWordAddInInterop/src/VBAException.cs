using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using ZenlaNia.ApplicationInsights;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	#region WordVBAException

	/// <summary>
	/// Describes an error that occurred in a VBA macro.
	/// </summary>
	public class VBAException
	{
		#region Properties

		/// <summary>
		/// VBA Error Code.
		/// </summary>
		public int Code { get; set; }

		/// <summary>
		/// VBA Error Description.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// VBA Function Name.
		/// </summary>
		public string FunctionName { get; set; }

		/// <summary>
		/// VBA Macro Name.
		/// </summary>
		public string MacroName { get; set; }

		/// <summary>
		/// VBA Function Line.
		/// </summary>
		public int LineNumber { get; set; }
		#endregion

		#region Methods

		/// <summary>
		/// Returns a string representation of the exception.
		/// </summary>
		/// <returns>A string representation of the exception.</returns>
		public override string ToString()
		{
			// Every field is written on its own line ending in CRLF, including the last, so the
			// text ends with a trailing line break.
			return string.Format("MacroName: {0}\r\nFunctionName: {1}\r\nErrorCode: {2}\r\nLineNumber: {3}\r\nDescription: {4}\r\n",
				MacroName, FunctionName, Code, LineNumber, Description);
		}
		#endregion
	}
	#endregion
}
