using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CWrap : COp
	{
		internal CWrap(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>Wraps the whole document again and repaints it.</summary>
		internal bool TerRewrap()
		{
			return e.fnt.Reformat(0, e.TotalLines, true);
		}

		/// <summary>
		/// Wraps the text at a fixed width instead of the window's: widthTwips, or else widthChars
		/// average characters of the default format; both 0 wrap at the window again.
		/// </summary>
		internal bool TerSetWrapWidth(int widthChars, int widthTwips, bool repaint)
		{
			if (widthChars < 0 || widthTwips < 0) return false;
			if (widthTwips == 0 && widthChars > 0)
			{
				int average = Math.Max(LwrCharWidth(0, true, 'x'), 1);
				widthTwips = ScrToTwipsX(average * widthChars);
			}
			e.WrapWidthTwips = widthTwips;
			return e.fnt.Reformat(0, e.TotalLines, repaint);
		}
	}
}
