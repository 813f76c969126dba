using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>Word wrap of the whole document (the wrap itself is COp.WordWrap).</summary>
	internal partial class CWrap : COp
	{
		internal CWrap(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>Wraps the whole document again and repaints it.</summary>
		internal bool TerRewrap()
		{
			WordWrap(0, e.TotalLines);
			e.PaintFlag = 4;
			if (e.IsHandleCreated && e.TerArg.open) e.Invalidate();
			return true;
		}

		/// <summary>
		/// Wraps the text at a fixed width outside page mode: widthTwips twips, or widthChars average
		/// characters of the default format when widthTwips is 0; both 0 wrap at the window's width again.
		/// </summary>
		internal bool TerSetWrapWidth(int widthChars, int widthTwips, bool repaint)
		{
			if (widthChars < 0 || widthTwips < 0) return false;
			if (widthTwips == 0 && widthChars > 0)
				widthTwips = ScrToTwipsX(widthChars * LwrCharWidth(0, true, 'x'));
			e.WrapWidthTwips = widthTwips;
			WordWrap(0, e.TotalLines);
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.Invalidate();
			return true;
		}
	}
}
