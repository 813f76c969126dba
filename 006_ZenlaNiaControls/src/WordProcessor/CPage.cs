using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CPage : COp
	{
		internal CPage(WordProcessorControl Tern) : base(Tern) { }
		internal int TerGetDispPageNo(int pg) { throw new NotImplementedException(); }
		internal bool TerGetPageCount(out int pTotalPages, out int pCurPage) { throw new NotImplementedException(); }
		internal int TerGetPageFirstLine(int pg) { throw new NotImplementedException(); }
		internal bool TerGetPageOffset(int pageNo, int rel, out int pageX, out int pageY, out int pageHeight, out int pageWidth) { throw new NotImplementedException(); }
		internal int TerGetPageParam(int pageNo, int type) { throw new NotImplementedException(); }
		internal bool TerGetPagePos(out int pPage, out int pOff) { throw new NotImplementedException(); }
		internal int TerGetPageSect(int pg) { throw new NotImplementedException(); }
		internal bool TerInsertPageRef(string bookmark, bool isHyperlink, bool isAlphabetic, bool repaint) { throw new NotImplementedException(); }
		internal bool TerIsBlankPage(int pageNo) { throw new NotImplementedException(); }
		internal int TerPageFromLine(int lineNo) { throw new NotImplementedException(); }
		internal bool TerPosPage(int newPage) { throw new NotImplementedException(); }
		internal bool TerRepaginate(bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetPagePos(int newPage, int pageY) { throw new NotImplementedException(); }
	}
}
