using System;
using System.Collections.Generic;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// A section's page: its paper, orientation and margins, and its headers and footers (lines of
	/// paragraphs with PAGE_HDR_FTR between two marks, before the section's body).
	/// </summary>
	internal partial class CSec
	{
		#region Page setup
		/// <summary>The margins of the cursor's section in twips (-1 keeps one).</summary>
		internal bool TerSetMargin(int left, int right, int top, int bottom, bool refresh)
		{
			return TerSetMarginEx(-1, left, right, top, bottom, -1, -1, refresh);
		}

		/// <summary>The paper of the cursor's section (its size in hundredths of an inch, as PaperSize gives it) and its orientation.</summary>
		internal bool TerSetPaper(System.Drawing.Printing.PaperSize size, bool isProtrait, bool repaint)
		{
			if (size == null || size.Width <= 0 || size.Height <= 0) return false;
			int sect = GetSection(e.CurLine);
			SetPaper(sect, size);
			return SetOrient(sect, isProtrait, repaint);
		}

		/// <summary>
		/// Section sect takes paper size (in hundredths of an inch), its sides as width and height whatever
		/// the orientation. The host's PageSizeChanging handler is told the paper's kind first, and may give
		/// another of the papers the engine knows (tc.DefPaperKind) instead.
		/// </summary>
		private void SetPaper(int sect, System.Drawing.Printing.PaperSize size)
		{
			int kind = (int)size.Kind;
			e.FirePageSizeChanging(e, ref kind);
			int known = kind == (int)size.Kind ? -1 : Array.IndexOf(tc.DefPaperKind, kind);
			e.TerSect[sect].PprWidth = known >= 0 ? tc.DefPaperWidth[known] : Math.Min(size.Width, size.Height) / 100f;
			e.TerSect[sect].PprHeight = known >= 0 ? tc.DefPaperHeight[known] : Math.Max(size.Width, size.Height) / 100f;
			e.TerSect[sect].PprKind = known >= 0 ? kind : (int)size.Kind;
		}

		/// <summary>The orientation of the cursor's section's pages.</summary>
		internal bool TerSetSectOrient(bool isPortrait, bool repaint)
		{
			return SetOrient(GetSection(e.CurLine), isPortrait, repaint);
		}

		private bool SetOrient(int sect, bool isPortrait, bool repaint)
		{
			e.TerSect[sect].IsPortrait = isPortrait;
			if (sect == 0) e.IsPortrait = isPortrait;
			e.TerSect1[sect].PgWidth = PageWidthInches(sect);
			e.TerSect1[sect].PgHeight = PageHeightInches(sect);
			e.RepagePending = true;
			return e.fnt.Reformat(0, e.TotalLines, repaint);
		}
		#endregion

		#region Headers and footers
		/// <summary>The mark that opens a header or footer as a line flag: LFLAG_HDR, LFLAG_FHDR, LFLAG_FTR or LFLAG_FFTR.</summary>
		private static int MarkFlag(char mark)
		{
			if (mark == 17 || mark == 2 || mark == 7) return LFLAG_HDR;
			if (mark == 25) return LFLAG_FHDR;
			if (mark == 16 || mark == 3 || mark == 8) return LFLAG_FTR;
			return mark == 26 ? LFLAG_FFTR : 0;
		}

		/// <summary>
		/// Which header or footer line (-1: the cursor's) is in, by its line flag (LFLAG_HDR header,
		/// LFLAG_FHDR first page header, LFLAG_FTR footer, LFLAG_FFTR first page footer); 0 in the body.
		/// </summary>
		internal int TerGetHdrFtrPos(int line)
		{
			if (line < 0) line = e.CurLine;
			if (line < 0 || line >= e.TotalLines || !IsHdrFtrLine(line)) return 0;
			for (int l = line; l >= 0 && IsHdrFtrLine(l); l--)
				if (IsHdrFtrMarkLine(l))
				{
					// A closing mark is the line itself only; above it the block is the one it closes.
					if (l == line || !IsClosingMark(l)) return e.text[l].flags & LFLAG_HDRS_FTRS;
					return 0;
				}
			return 0;
		}

		/// <summary>Whether a mark line closes its header or footer: an opening mark of the same kind stands above it.</summary>
		private bool IsClosingMark(int l)
		{
			char mark = e.text[l].txt[0];
			int marks = 0;
			for (int k = l; k >= 0 && IsHdrFtrLine(k); k--)
				if (IsHdrFtrMarkLine(k) && e.text[k].txt[0] == mark) marks++;
			return marks % 2 == 0;
		}

		/// <summary>The headers and footers section sectId has of its own, as the line flags of their kinds ORed (0: none).</summary>
		internal int TerHdrFtrExists(int sectId)
		{
			int first = SectFirstLine(sectId);
			if (first < 0) return 0;
			Dictionary<char, tc.StrHdrFtr> blocks = new Dictionary<char, tc.StrHdrFtr>();
			SectHdrFtrBlocks(first, blocks);
			int kinds = 0;
			foreach (char mark in blocks.Keys) kinds |= MarkFlag(mark);
			return kinds;
		}

		/// <summary>The first line of section sect (its headers and footers come first), -1 for no such section.</summary>
		private int SectFirstLine(int sect)
		{
			int first, last;
			if (sect < 0 || sect >= e.TotalSects || !SectLines(sect, out first, out last)) return -1;
			return first;
		}

		/// <summary>The cursor into the header (or footer) of section sect; see TerPosHdrFtrEx.</summary>
		internal bool TerPosHdrFtr(int sect, bool header, int pos, bool repaint)
		{
			return TerPosHdrFtrEx(sect, header ? (char)17 : (char)16, pos, repaint);
		}

		/// <summary>
		/// The cursor into the header or footer that mark hdrFtr opens (17 header, 16 footer, 25 and 26
		/// those of a title page, 7 and 8 left pages) of section sect (negative: the cursor's), at its
		/// start (pos 0) or at the end of its text; a section without one gets an empty one. Page mode
		/// then shows the headers and footers and edits this one.
		/// </summary>
		internal bool TerPosHdrFtrEx(int sect, char hdrFtr, int pos, bool repaint)
		{
			if (MarkFlag(hdrFtr) == 0) return false;
			if (sect < 0) sect = GetSection(e.CurLine);
			int first = SectFirstLine(sect);
			if (first < 0) return false;
			Dictionary<char, tc.StrHdrFtr> blocks = new Dictionary<char, tc.StrHdrFtr>();
			SectHdrFtrBlocks(first, blocks);
			tc.StrHdrFtr block;
			if (!blocks.TryGetValue(hdrFtr, out block))
			{
				int at = first;
				while (at < e.TotalLines - 1 && IsHdrFtrLine(at)) at++;
				e.ud.TerSaveUndo(at, 0, at, 0, 'I');
				int paraFlags = IsHeaderMark(hdrFtr) ? 4096 : 8192;
				int markPfmt = SetParaParam(0, PP_FLAGS, paraFlags);
				int textPfmt = SetParaParam(0, PP_FLAGS, paraFlags | (e.PfmtId[0].flags & ~PAGE_HDR_FTR));
				MoveLineArrays(at, 3, 'B');
				for (int l = at; l < at + 3; l++)
				{
					e.text[l].fmt = null;
					LineAlloc(l, 0, 1);
					bool mark = l != at + 1;
					e.text[l].txt[0] = mark ? hdrFtr : e.ParaChar;
					e.text[l].UniFmt = 0;
					e.text[l].cid = e.text[l].fid = 0;
					e.text[l].pfmt = mark ? markPfmt : textPfmt;
					e.text[l].flags = mark ? 2 | 4 | MarkFlag(hdrFtr) : 1 | 4;
					e.text[l].flags2 = 0;
					e.text[l].tabw = null;
				}
				block.FirstLine = at;
				block.LastLine = at + 2;
				e.TerArg.modified++;
			}
			e.ViewPageHdrFtr = e.EditPageHdrFtr = true;
			e.HilightType = HI_NONE;
			int line = pos == 0 ? block.FirstLine + 1 : Math.Max(block.LastLine - 1, block.FirstLine + 1);
			e.CurLine = Math.Min(line, e.TotalLines - 1);
			e.CurCol = pos == 0 ? 0 : Math.Max(e.text[e.CurLine].len - 1, 0);
			RequestPagination(false);
			e.PaintFlag = 4;
			e.WrapFlag = 3;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}
		#endregion
	}
}
