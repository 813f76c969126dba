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
			if (HilightType != COp.HI_NONE) blk.TerDeleteBlock(false);
			ud.TerSaveUndo(CurLine, CurCol, CurLine, CurCol, 'I');
			io.TerInsertText(text, -1, -1, repaint);
		}
	}
}
