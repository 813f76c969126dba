using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CSec : COp
	{
		internal CSec(WordProcessorControl Tern) : base(Tern) { }
		/// <summary>The margins and header/footer positions of section sect (-1 the cursor's) in twips; returns the section.</summary>
		internal int TerGetMarginEx(int sect, out int pLeft, out int pRight, out int pTop, out int pBottom, out int pHeaderY, out int pFooterY)
		{
			sect = Sect(sect);
			pLeft = Twips(e.TerSect[sect].LeftMargin);
			pRight = Twips(e.TerSect[sect].RightMargin);
			pTop = Twips(e.TerSect[sect].TopMargin);
			pBottom = Twips(e.TerSect[sect].BotMargin);
			pHeaderY = Twips(e.TerSect[sect].HdrMargin);
			pFooterY = Twips(e.TerSect[sect].FtrMargin);
			return sect;
		}
		/// <summary>Sets the margins and header/footer positions (twips; -1 keeps one) of section sect (-1 the cursor's), a change undone as one; the text is wrapped again.</summary>
		internal bool TerSetMarginEx(int sect, int left, int right, int top, int bottom, int headerY, int footerY, bool refresh)
		{
			sect = Sect(sect);
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
			if (left != -1) e.TerSect[sect].LeftMargin = TwipsToInches(left);
			if (right != -1) e.TerSect[sect].RightMargin = TwipsToInches(right);
			if (top != -1) e.TerSect[sect].TopMargin = TwipsToInches(top);
			if (bottom != -1) e.TerSect[sect].BotMargin = TwipsToInches(bottom);
			if (headerY != -1) e.TerSect[sect].HdrMargin = TwipsToInches(headerY);
			if (footerY != -1) e.TerSect[sect].FtrMargin = TwipsToInches(footerY);
			return e.fnt.Reformat(0, e.TotalLines, refresh);
		}
	}
}
