using System;
using System.Collections.Generic;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Headers and footers as the text holds them: at the start of their section, a block from a
	/// line holding its mark (17 header, 25 first page header, 7/2 left/right header, 16 footer, 26
	/// first page footer, 8/3 left/right footer) to a line holding the same mark again, its
	/// paragraphs marked as header (4096) or footer (8192) paragraphs. Outside page mode they are
	/// shown and edited in the text.
	/// </summary>
	internal partial class CSec
	{
		private static bool IsHeaderMark(char mark) { return (MarkFlag(mark) & LFLAG_HDRS) != 0; }

		/// <summary>The first and last lines of section sect.</summary>
		internal bool SectLines(int sect, out int first, out int last)
		{
			first = last = -1;
			int s = 0;
			for (int l = 0; l < e.TotalLines; l++)
			{
				if (s == sect)
				{
					if (first < 0) first = l;
					last = l;
				}
				int len = e.text[l].len;
				if (len > 0 && e.text[l].txt[len - 1] == 20) s++;
				if (s > sect) break;
			}
			return first >= 0;
		}

		/// <summary>The header and footer blocks of section sect, by mark.</summary>
		private Dictionary<char, tc.StrHdrFtr> Blocks(int sect)
		{
			Dictionary<char, tc.StrHdrFtr> blocks = new Dictionary<char, tc.StrHdrFtr>();
			int first = SectFirstLine(sect);
			if (first >= 0) SectHdrFtrBlocks(first, blocks);
			return blocks;
		}

		private int Sect(int sect)
		{
			return sect < 0 || sect >= e.TotalSects ? GetSection(e.CurLine) : sect;
		}

		/// <summary>
		/// Puts a header or footer of mark into section sect, before its body: with the lines given
		/// (taken from another block), else one empty paragraph. A block of the same mark goes first.
		/// </summary>
		private void CreateBlock(int sect, char mark, List<tc.StrLine> lines)
		{
			tc.StrHdrFtr old;
			if (Blocks(sect).TryGetValue(mark, out old)) DeleteLines(old.FirstLine, old.LastLine - old.FirstLine + 1);
			int first, last;
			SectLines(sect, out first, out last);
			int paraFlag = IsHeaderMark(mark) ? 4096 : 8192;
			int pfmt = SetParaParam(0, PP_FLAGS, paraFlag);
			if (lines == null)
			{
				tc.StrLine para = default(tc.StrLine);
				para.txt = new[] { e.ParaChar };
				para.len = 1;
				para.pfmt = pfmt;
				para.flags = 1 | 4;
				lines = new List<tc.StrLine> { para };
			}
			tc.StrLine markLine = default(tc.StrLine);
			markLine.txt = new[] { mark };
			markLine.len = 1;
			markLine.pfmt = pfmt;
			markLine.flags = 2 | 4 | MarkFlag(mark);
			lines.Insert(0, markLine);
			lines.Add(markLine);
			InsertLines(first, lines);
		}

		/// <summary>Puts copies of lines in before line at; the cursor and the screen keep their text.</summary>
		private void InsertLines(int at, List<tc.StrLine> lines)
		{
			MoveLineArrays(at, lines.Count, 'B');
			for (int k = 0; k < lines.Count; k++)
			{
				tc.StrLine line = lines[k];
				line.txt = (char[])line.txt.Clone();
				if (line.fmt != null) line.fmt = (ushort[])line.fmt.Clone();
				line.tabw = null;
				e.text[at + k] = line;
			}
			if (e.CurLine >= at) e.CurLine += lines.Count;
			if (e.BeginLine > at) e.BeginLine += lines.Count;
			e.HilightType = HI_NONE;
			WordWrap(at, lines.Count);
			e.TerArg.modified++;
			e.PaintFlag = 4;
		}

		private void DeleteLines(int at, int count)
		{
			MoveLineArrays(at, count, 'D');
			if (e.CurLine >= at + count) e.CurLine -= count;
			else if (e.CurLine >= at) { e.CurLine = Math.Min(at, e.TotalLines - 1); e.CurCol = 0; }
			if (e.BeginLine >= at + count) e.BeginLine -= count;
			else if (e.BeginLine >= at) e.BeginLine = Math.Min(at, e.TotalLines - 1);
			e.HilightType = HI_NONE;
		}

		/// <summary>The lines between a block's marks.</summary>
		private List<tc.StrLine> BlockText(tc.StrHdrFtr b)
		{
			List<tc.StrLine> lines = new List<tc.StrLine>();
			for (int l = b.FirstLine + 1; l < b.LastLine; l++) lines.Add(e.text[l]);
			return lines;
		}

		/// <summary>
		/// Gives section destSect copies of the headers and footers (of each kind asked for) of
		/// section srcSect, in place of its own of the same kind; false when none was copied.
		/// </summary>
		internal bool TerCopyHeadersFooters(int srcSect, int destSect, bool copyHdr, bool copyFtr, bool copyFirstHdr, bool copyFirstFtr, bool repaint)
		{
			srcSect = Sect(srcSect);
			destSect = Sect(destSect);
			if (srcSect == destSect) return false;
			List<KeyValuePair<char, List<tc.StrLine>>> copies = new List<KeyValuePair<char, List<tc.StrLine>>>();
			foreach (KeyValuePair<char, tc.StrHdrFtr> b in Blocks(srcSect))
			{
				int kind = MarkFlag(b.Key);
				if ((kind == LFLAG_HDR && copyHdr) || (kind == LFLAG_FTR && copyFtr) || (kind == LFLAG_FHDR && copyFirstHdr) || (kind == LFLAG_FFTR && copyFirstFtr))
					copies.Add(new KeyValuePair<char, List<tc.StrLine>>(b.Key, BlockText(b.Value)));
			}
			foreach (KeyValuePair<char, List<tc.StrLine>> copy in copies) CreateBlock(destSect, copy.Key, copy.Value);
			if (copies.Count > 0 && repaint && e.IsHandleCreated) e.draw.PaintTer();
			return copies.Count > 0;
		}

		/// <summary>
		/// Gives the cursor's section a left and a right page header (hdrFtr 17) or footer (16), each a
		/// copy of its header or footer; pages then face each other.
		/// </summary>
		internal bool TerCreateLeftRightHdrFtr(int hdrFtr)
		{
			if (hdrFtr != 17 && hdrFtr != 16) return false;
			int sect = GetSection(e.CurLine);
			tc.StrHdrFtr main;
			List<tc.StrLine> text = Blocks(sect).TryGetValue((char)hdrFtr, out main) ? BlockText(main) : null;
			CreateBlock(sect, hdrFtr == 17 ? (char)7 : (char)8, text == null ? null : new List<tc.StrLine>(text));
			CreateBlock(sect, hdrFtr == 17 ? (char)2 : (char)3, text == null ? null : new List<tc.StrLine>(text));
			e.TerSect[sect].flags |= 0x1000;
			if (e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}
	}
}
