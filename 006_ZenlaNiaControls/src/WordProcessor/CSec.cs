using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CSec : COp
	{
		internal CSec(WordProcessorControl Tern) : base(Tern) { }
		internal bool TerCopyHeadersFooters(int srcSect, int destSect, bool copyHdr, bool copyFtr, bool copyFirstHdr, bool copyFirstFtr, bool repaint) { throw new NotImplementedException(); }
		internal bool TerCreateLeftRightHdrFtr(int hdrFtr) { throw new NotImplementedException(); }
		/// <summary>The margins and header/footer positions of section sect (-1 the cursor's) in twips; returns the section.</summary>
		internal int TerGetMarginEx(int sect, out int pLeft, out int pRight, out int pTop, out int pBottom, out int pHeaderY, out int pFooterY)
		{
			if (sect < 0 || sect >= e.TotalSects) sect = GetSection(e.CurLine);
			pLeft = (int)Math.Round(InchesToTwips(e.TerSect[sect].LeftMargin));
			pRight = (int)Math.Round(InchesToTwips(e.TerSect[sect].RightMargin));
			pTop = (int)Math.Round(InchesToTwips(e.TerSect[sect].TopMargin));
			pBottom = (int)Math.Round(InchesToTwips(e.TerSect[sect].BotMargin));
			pHeaderY = (int)Math.Round(InchesToTwips(e.TerSect[sect].HdrMargin));
			pFooterY = (int)Math.Round(InchesToTwips(e.TerSect[sect].FtrMargin));
			return sect;
		}
		internal int TerGetPageNumFmt(int sect) { throw new NotImplementedException(); }
		internal int TerGetSectAlign(int sect) { throw new NotImplementedException(); }
		internal bool TerGetSectBins(int sect, out System.Drawing.Printing.PaperSourceKind firstPageBin, out System.Drawing.Printing.PaperSourceKind nextPageBin) { throw new NotImplementedException(); }
		internal bool TerGetSectBorder(int sect, out int borderType, out int width, out int space, out System.Drawing.Color color) { throw new NotImplementedException(); }
		internal int TerGetSectColWidth(int sect, int col, bool getColWidth) { throw new NotImplementedException(); }
		internal bool TerGetSectInfo(out int numCols, out int colSpace, out bool startPage, out int firstPageNo) { throw new NotImplementedException(); }
		internal int TerGetSectParam(int sect, int type) { throw new NotImplementedException(); }
		internal int TerGetSeqSect(int sect) { throw new NotImplementedException(); }
		internal bool TerInsertToc2(int tocType, string styles, int minLevel, int maxLevel, bool repaint) { throw new NotImplementedException(); }
		/// <summary>Sets the margins and header/footer positions (twips; -1 keeps one) of section sect (-1 the cursor's); the text is wrapped again.</summary>
		internal bool TerSetMarginEx(int sect, int left, int right, int top, int bottom, int headerY, int footerY, bool refresh)
		{
			if (sect < 0 || sect >= e.TotalSects) sect = GetSection(e.CurLine);
			if (left != -1) e.TerSect[sect].LeftMargin = TwipsToInches(left);
			if (right != -1) e.TerSect[sect].RightMargin = TwipsToInches(right);
			if (top != -1) e.TerSect[sect].TopMargin = TwipsToInches(top);
			if (bottom != -1) e.TerSect[sect].BotMargin = TwipsToInches(bottom);
			if (headerY != -1) e.TerSect[sect].HdrMargin = TwipsToInches(headerY);
			if (footerY != -1) e.TerSect[sect].FtrMargin = TwipsToInches(footerY);
			return e.fnt.Reformat(0, e.TotalLines, refresh);
		}
		internal bool TerSetPageNumFmt(int sect, int fmt) { throw new NotImplementedException(); }
		internal bool TerSetSect3(int numCols, int colSpace, bool startPage, int firstPageNo, bool setBins, System.Drawing.Printing.PaperSourceKind firstPageBin, System.Drawing.Printing.PaperSourceKind nextPageBin, int sect, System.Drawing.Printing.PaperSize size) { throw new NotImplementedException(); }
		internal bool TerSetSect3(int numCols, int colSpace, bool startPage, int firstPageNo, bool setBins, System.Drawing.Printing.PaperSourceKind firstPageBin, System.Drawing.Printing.PaperSourceKind nextPageBin, int sect, System.Drawing.Printing.PaperSize size, bool isPortrait) { throw new NotImplementedException(); }
		internal bool TerSetSectAlign(int sect, int align, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetSectBorder(int sect, int borderType, int width, int space, System.Drawing.Color color, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetSectColWidth(int sect, int col, int width, int colSpace, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetSectLineNbr(int sect, bool set, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetSectLineNbr2(int sect, bool set, int step, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetSectParam(int sect, int type, int val, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetSectTextFlow(int sect, int flow, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetSectVertAlign(int sect, int valign, bool repaint) { throw new NotImplementedException(); }
	}
}
