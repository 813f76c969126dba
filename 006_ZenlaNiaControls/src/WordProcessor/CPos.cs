using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CPos : COp
	{
		internal CPos(WordProcessorControl Tern) : base(Tern) { }
		internal int TerAbsToRowCol(int abs, out int row, out int col) { throw new NotImplementedException(); }
		internal bool TerEngageCaret(bool atCursorLoc) { throw new NotImplementedException(); }
		internal int TerGetCaretPos() { throw new NotImplementedException(); }
		internal bool TerGetLineCol(bool next, ref int line, ref int col) { throw new NotImplementedException(); }
		internal int TerGetLineWidth(int lineNo) { throw new NotImplementedException(); }
		internal int TerGetVisibleCol(int line, int col) { throw new NotImplementedException(); }
		internal int TerLineSpaceAfter(int lin) { throw new NotImplementedException(); }
		internal bool TerPixToTextPos(int rel, int x, int y, out int line, ref int col) { throw new NotImplementedException(); }
		internal bool TerPosBodyText(int sect, int posType, bool repaint) { throw new NotImplementedException(); }
		internal bool TerPosLineAtTop(int line, bool top) { throw new NotImplementedException(); }
		internal int TerRowColToAbs(int row, int col) { throw new NotImplementedException(); }
		internal int TerScrLineHeight(int line) { throw new NotImplementedException(); }
		internal bool TerScrToTwipsX(int scrX, out int twipsX) { throw new NotImplementedException(); }
		internal bool TerScrToTwipsY(int scrY, out int twipsY) { throw new NotImplementedException(); }
		internal bool TerSetCaretPos(int newPos) { throw new NotImplementedException(); }
		internal bool TerSetCaretWidth(int width) { throw new NotImplementedException(); }
		internal bool TerTextPosToPix(int rel, int line, int col, out int pX, out int pY) { throw new NotImplementedException(); }
		internal bool UseCaret() { throw new NotImplementedException(); }
	}
}
