using System;
using System.Globalization;

namespace ZenlaNia.Controls.WordProcessor
{
	public partial class WordProcessorControl
	{
		/// <summary>
		/// Puts the current date and time in at the cursor as text, in the .NET date format given ("d"
		/// the short date), in the format of the text typed next.
		/// </summary>
		internal void TerInsertDateTime(string format, bool repaint)
		{
			string text = DateTime.Now.ToString(string.IsNullOrEmpty(format) ? "d" : format, CultureInfo.CurrentCulture);
			io.InsertAtCursor(text, -1, repaint);
		}
	}
}
