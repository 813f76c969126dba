using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CEdit : COp
	{
		internal CEdit(WordProcessorControl Tern) : base(Tern) { }
		internal void PaintTer() { e.draw.PaintTer(); }

		/// <summary>Line lineNo lies in the selection.</summary>
		internal bool TerLineSelected(int lineNo)
		{
			return lineNo >= 0 && lineNo < e.TotalLines && LineSelected(lineNo);
		}

		/// <summary>Selects the paragraph the cursor is in, its paragraph mark with it.</summary>
		internal bool TerSelectParaText(bool repaint)
		{
			int first = e.CurLine, last = e.CurLine;
			first = ParaFirstLine(first);
			last = ParaLastLine(last);
			return e.draw.SelectTerText(first, 0, last, e.text[last].len, repaint);
		}
	}
}
