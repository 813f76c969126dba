using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Section formats (e.TerSect, margins and paper in inches): paper, orientation, margins,
	/// columns, page borders, page numbers, line numbers, vertical alignment, paper bins and
	/// direction, by TerGetSectParam/TerSetSectParam too; and the table of contents.
	/// </summary>
	internal partial class CSec
	{
		/// <summary>Values TerGetSectParam and TerSetSectParam read and set (lengths in twips, flags 1 for on).</summary>
		internal const int SP_COLUMNS = 1, SP_COL_SPACE = 2, SP_FIRST_PAGE_NO = 3, SP_PAGE_NUM_FMT = 4, SP_FLAGS = 5, SP_PORTRAIT = 6,
			SP_PAPER_WIDTH = 7, SP_PAPER_HEIGHT = 8, SP_LEFT_MARGIN = 9, SP_RIGHT_MARGIN = 10, SP_TOP_MARGIN = 11, SP_BOT_MARGIN = 12,
			SP_HDR_MARGIN = 13, SP_FTR_MARGIN = 14, SP_BIN = 15, SP_FIRST_PAGE_BIN = 16, SP_LINE_STEP = 17, SP_FLOW = 18,
			SP_VERT_ALIGN = 19, SP_BORDER = 20, SP_BORDER_TYPE = 21, SP_PAPER_KIND = 22, SP_TITLE_PAGE = 23, SP_COL_LINE = 24,
			SP_BREAK = 25, SP_LINE_NUMBERS = 26;

		/// <summary>Sets section sect's values; its pages take their size again and the document is wrapped again.</summary>
		private bool Change(int sect, Action<int> change, bool repaint)
		{
			if (sect >= e.TotalSects) return false;
			sect = Sect(sect);
			change(sect);
			return SetOrient(sect, e.TerSect[sect].IsPortrait, repaint);
		}

		internal int TerGetPageNumFmt(int sect) { return e.TerSect[Sect(sect)].PageNumFmt; }

		/// <summary>The page numbers' form: 0 1 2 3, 1 A B C, 2 a b c, 3 I II III, 4 i ii iii.</summary>
		internal bool TerSetPageNumFmt(int sect, int fmt)
		{
			if (fmt < 0 || fmt > 4) return false;
			return Change(sect, s => e.TerSect[s].PageNumFmt = fmt, true);
		}

		/// <summary>The vertical alignment of the text on the section's pages: 0 top, 1 centre, 2 bottom.</summary>
		internal int TerGetSectAlign(int sect)
		{
			int flags = e.TerSect[Sect(sect)].flags;
			return (flags & 128) != 0 ? 1 : (flags & 256) != 0 ? 2 : 0;
		}

		internal bool TerSetSectAlign(int sect, int align, bool repaint) { return TerSetSectVertAlign(sect, align, repaint); }

		internal bool TerSetSectVertAlign(int sect, int valign, bool repaint)
		{
			if (valign < 0 || valign > 2) return false;
			return Change(sect, s => e.TerSect[s].flags = (e.TerSect[s].flags & ~0x180) | (valign == 1 ? 128 : valign == 2 ? 256 : 0), repaint);
		}

		internal bool TerGetSectBins(int sect, out PaperSourceKind firstPageBin, out PaperSourceKind nextPageBin)
		{
			sect = Sect(sect);
			firstPageBin = (PaperSourceKind)e.TerSect[sect].FirstPageBin;
			nextPageBin = (PaperSourceKind)e.TerSect[sect].bin;
			return true;
		}

		/// <summary>The page border of the section: its kind (0 single, 1 double, 2 triple, 3 shadow ...), the width and the distance from the text (twips) and the colour of its top line.</summary>
		internal bool TerGetSectBorder(int sect, out int borderType, out int width, out int space, out System.Drawing.Color color)
		{
			tc.StrSect s = e.TerSect[Sect(sect)];
			borderType = s.BorderType;
			width = s.BorderWidth == null ? 0 : s.BorderWidth[0];
			space = s.BorderSpace == null ? 0 : s.BorderSpace[0];
			color = s.BorderColor;
			return s.border != 0;
		}

		/// <summary>A border of kind borderType round the section's pages, width and space in twips; borderType 8 (none) or width 0 takes it away.</summary>
		internal bool TerSetSectBorder(int sect, int borderType, int width, int space, System.Drawing.Color color, bool repaint)
		{
			if (borderType < 0 || width < 0 || space < 0) return false;
			return Change(sect, s =>
			{
				bool none = borderType == 8 || width == 0;
				e.TerSect[s] = e.TerSect[s].Copy();
				e.TerSect[s].border = none ? 0 : 1 | 2 | 4 | 8;
				e.TerSect[s].BorderType = none ? 0 : borderType;
				e.TerSect[s].BorderColor = color;
				for (int k = 0; k < 4; k++)
				{
					e.TerSect[s].BorderWidth[k] = none ? 0 : width;
					e.TerSect[s].BorderSpace[k] = none ? 0 : space;
				}
			}, repaint);
		}

		/// <summary>The width (getColWidth) or the space after column col of the section, in twips; 0 for a column it does not size.</summary>
		internal int TerGetSectColWidth(int sect, int col, bool getColWidth)
		{
			tc.StrSect s = e.TerSect[Sect(sect)];
			int[] values = getColWidth ? s.ColWidth : s.ColSpace;
			return values == null || col < 0 || col >= values.Length ? 0 : values[col];
		}

		/// <summary>Gives column col of the section its own width and the space after it (twips).</summary>
		internal bool TerSetSectColWidth(int sect, int col, int width, int colSpace, bool repaint)
		{
			if (col < 0 || col >= tc.StrSect.MaxColumns || width < 0 || colSpace < 0) return false;
			return Change(sect, s =>
			{
				e.TerSect[s] = e.TerSect[s].Copy();
				e.TerSect[s].ColWidth[col] = width;
				e.TerSect[s].ColSpace[col] = colSpace;
				e.TerSect[s].flags |= 0x2000;
				if (e.TerSect[s].columns <= col) e.TerSect[s].columns = col + 1;
			}, repaint);
		}

		/// <summary>The cursor's section: its columns, the space between them (twips), whether it starts a page, and its first page number (0: it goes on from the last section).</summary>
		internal bool TerGetSectInfo(out int numCols, out int colSpace, out bool startPage, out int firstPageNo)
		{
			tc.StrSect s = e.TerSect[GetSection(e.CurLine)];
			numCols = Math.Max(s.columns, 1);
			colSpace = Twips(s.ColumnSpace);
			startPage = (s.flags & 1) != 0;
			firstPageNo = (s.flags & 2) != 0 ? s.FirstPageNo : 0;
			return true;
		}

		/// <summary>A value (SP_*) of section sect (-1 the cursor's); -1 for a type not known.</summary>
		internal int TerGetSectParam(int sect, int type)
		{
			tc.StrSect s = e.TerSect[Sect(sect)];
			switch (type)
			{
				case SP_COLUMNS: return Math.Max(s.columns, 1);
				case SP_COL_SPACE: return Twips(s.ColumnSpace);
				case SP_FIRST_PAGE_NO: return (s.flags & 2) != 0 ? s.FirstPageNo : 0;
				case SP_PAGE_NUM_FMT: return s.PageNumFmt;
				case SP_FLAGS: return s.flags;
				case SP_PORTRAIT: return s.IsPortrait ? 1 : 0;
				case SP_PAPER_WIDTH: return Twips(s.PprWidth);
				case SP_PAPER_HEIGHT: return Twips(s.PprHeight);
				case SP_LEFT_MARGIN: return Twips(s.LeftMargin);
				case SP_RIGHT_MARGIN: return Twips(s.RightMargin);
				case SP_TOP_MARGIN: return Twips(s.TopMargin);
				case SP_BOT_MARGIN: return Twips(s.BotMargin);
				case SP_HDR_MARGIN: return Twips(s.HdrMargin);
				case SP_FTR_MARGIN: return Twips(s.FtrMargin);
				case SP_BIN: return s.bin;
				case SP_FIRST_PAGE_BIN: return s.FirstPageBin;
				case SP_LINE_STEP: return s.LineStep;
				case SP_FLOW: return s.flow;
				case SP_VERT_ALIGN: return TerGetSectAlign(sect);
				case SP_BORDER: return s.border;
				case SP_BORDER_TYPE: return s.BorderType;
				case SP_PAPER_KIND: return s.PprKind;
				case SP_TITLE_PAGE: return (s.flags & 4) != 0 ? 1 : 0;
				case SP_COL_LINE: return (s.flags & 0x800) != 0 ? 1 : 0;
				case SP_BREAK: return (s.flags & 1) == 0 ? 0 : (s.flags & 0x4000) != 0 ? 2 : (s.flags & 0x8000) != 0 ? 3 : 1;
				case SP_LINE_NUMBERS: return (s.flags & 512) != 0 ? 1 : 0;
				default: return -1;
			}
		}

		/// <summary>Sets a value (SP_*) of section sect (-1 the cursor's); false for a type not known.</summary>
		internal bool TerSetSectParam(int sect, int type, int val, bool repaint)
		{
			switch (type)
			{
				case SP_COLUMNS: return val >= 1 && Change(sect, s => e.TerSect[s].columns = val, repaint);
				case SP_COL_SPACE: return Change(sect, s => e.TerSect[s].ColumnSpace = TwipsToInches(val), repaint);
				case SP_FIRST_PAGE_NO: return Change(sect, s => SetFirstPageNo(s, val), repaint);
				case SP_PAGE_NUM_FMT: return TerSetPageNumFmt(sect, val);
				case SP_FLAGS: return Change(sect, s => e.TerSect[s].flags = val, repaint);
				case SP_PORTRAIT: return Change(sect, s => e.TerSect[s].IsPortrait = val != 0, repaint);
				case SP_PAPER_WIDTH: return Change(sect, s => e.TerSect[s].PprWidth = TwipsToInches(val), repaint);
				case SP_PAPER_HEIGHT: return Change(sect, s => e.TerSect[s].PprHeight = TwipsToInches(val), repaint);
				case SP_LEFT_MARGIN: return Change(sect, s => e.TerSect[s].LeftMargin = TwipsToInches(val), repaint);
				case SP_RIGHT_MARGIN: return Change(sect, s => e.TerSect[s].RightMargin = TwipsToInches(val), repaint);
				case SP_TOP_MARGIN: return Change(sect, s => e.TerSect[s].TopMargin = TwipsToInches(val), repaint);
				case SP_BOT_MARGIN: return Change(sect, s => e.TerSect[s].BotMargin = TwipsToInches(val), repaint);
				case SP_HDR_MARGIN: return Change(sect, s => e.TerSect[s].HdrMargin = TwipsToInches(val), repaint);
				case SP_FTR_MARGIN: return Change(sect, s => e.TerSect[s].FtrMargin = TwipsToInches(val), repaint);
				case SP_BIN: return Change(sect, s => e.TerSect[s].bin = val, repaint);
				case SP_FIRST_PAGE_BIN: return Change(sect, s => e.TerSect[s].FirstPageBin = val, repaint);
				case SP_LINE_STEP: return TerSetSectLineNbr2(sect, val > 0, val, repaint);
				case SP_FLOW: return TerSetSectTextFlow(sect, val, repaint);
				case SP_VERT_ALIGN: return TerSetSectVertAlign(sect, val, repaint);
				case SP_BORDER: return Change(sect, s => e.TerSect[s].border = val & 15, repaint);
				case SP_BORDER_TYPE: return Change(sect, s => e.TerSect[s].BorderType = val, repaint);
				case SP_PAPER_KIND: return Change(sect, s => e.TerSect[s].PprKind = val, repaint);
				case SP_TITLE_PAGE: return Change(sect, s => e.TerSect[s].flags = val != 0 ? e.TerSect[s].flags | 4 : e.TerSect[s].flags & ~4, repaint);
				case SP_COL_LINE: return Change(sect, s => e.TerSect[s].flags = val != 0 ? e.TerSect[s].flags | 0x800 : e.TerSect[s].flags & ~0x800, repaint);
				case SP_BREAK:
					if (val < 0 || val > 3) return false;
					return Change(sect, s => e.TerSect[s].flags = (e.TerSect[s].flags & ~(1 | 0x4000 | 0x8000)) | (val == 0 ? 0 : 1) | (val == 2 ? 0x4000 : val == 3 ? 0x8000 : 0), repaint);
				case SP_LINE_NUMBERS: return TerSetSectLineNbr(sect, val != 0, repaint);
				default: return false;
			}
		}

		/// <summary>A first page number of its own (above 0), or none: the numbers go on from the last section.</summary>
		private void SetFirstPageNo(int s, int firstPageNo)
		{
			e.TerSect[s].FirstPageNo = (short)Math.Max(firstPageNo, 0);
			e.TerSect[s].flags = firstPageNo > 0 ? e.TerSect[s].flags | 2 : e.TerSect[s].flags & ~2;
		}

		/// <summary>The position of section sect (-1 the cursor's) among the document's sections, from 0; -1 for a section the document does not have.</summary>
		internal int TerGetSeqSect(int sect)
		{
			if (sect < 0) return GetSection(e.CurLine);
			int first, last;
			return sect < e.TotalSects && SectLines(sect, out first, out last) ? sect : -1;
		}

		internal bool TerSetSect3(int numCols, int colSpace, bool startPage, int firstPageNo, bool setBins, PaperSourceKind firstPageBin, PaperSourceKind nextPageBin, int sect, PaperSize size)
		{
			return TerSetSect3(numCols, colSpace, startPage, firstPageNo, setBins, firstPageBin, nextPageBin, sect, size, e.TerSect[Sect(sect)].IsPortrait);
		}

		/// <summary>
		/// Section sect (-1 the cursor's): its columns and the space between them (twips), whether it
		/// starts a new page, its first page number (0: numbers go on), its paper bins (with setBins),
		/// its paper (null keeps it) and orientation.
		/// </summary>
		internal bool TerSetSect3(int numCols, int colSpace, bool startPage, int firstPageNo, bool setBins, PaperSourceKind firstPageBin, PaperSourceKind nextPageBin, int sect, PaperSize size, bool isPortrait)
		{
			if (numCols < 1 || colSpace < 0) return false;
			return Change(sect, s =>
			{
				e.TerSect[s].columns = numCols;
				e.TerSect[s].ColumnSpace = TwipsToInches(colSpace);
				e.TerSect[s].flags = startPage ? e.TerSect[s].flags | 1 : e.TerSect[s].flags & ~(1 | 0x4000 | 0x8000);
				SetFirstPageNo(s, firstPageNo);
				if (setBins)
				{
					e.TerSect[s].FirstPageBin = (int)firstPageBin;
					e.TerSect[s].bin = (int)nextPageBin;
				}
				if (size != null && size.Width > 0 && size.Height > 0) SetPaper(s, size);
				e.TerSect[s].IsPortrait = isPortrait;
			}, true);
		}

		internal bool TerSetSectLineNbr(int sect, bool set, bool repaint)
		{
			return TerSetSectLineNbr2(sect, set, Math.Max(e.TerSect[Sect(sect)].LineStep, 1), repaint);
		}

		/// <summary>Numbers every step-th line of the section in the margin, or stops numbering them.</summary>
		internal bool TerSetSectLineNbr2(int sect, bool set, int step, bool repaint)
		{
			if (set && step < 1) return false;
			return Change(sect, s =>
			{
				e.TerSect[s].flags = set ? e.TerSect[s].flags | 512 : e.TerSect[s].flags & ~512;
				if (set) e.TerSect[s].LineStep = step;
			}, repaint);
		}

		/// <summary>The direction of the section: 0 as the document, 1 left to right, 2 right to left.</summary>
		internal bool TerSetSectTextFlow(int sect, int flow, bool repaint)
		{
			if (flow < 0 || flow > 2) return false;
			return Change(sect, s => e.TerSect[s].flow = flow, repaint);
		}

		#region Table of contents
		/// <summary>
		/// Puts a table of contents before the cursor's paragraph, in place of one already there: a
		/// paragraph for each heading of the document with the text of the heading, indented by its
		/// level, and in page mode its page number at a right tab. The headings are the paragraphs
		/// of the styles "heading minLevel" to "heading maxLevel" (tocType 0), or of the styles
		/// listed in styles as "name,level;name,level" (tocType 1). False when there is no heading.
		/// </summary>
		internal bool TerInsertToc2(int tocType, string styles, int minLevel, int maxLevel, bool repaint)
		{
			Dictionary<int, int> levels = TocStyles(tocType, styles, minLevel, maxLevel);
			RemoveToc();
			List<KeyValuePair<int, int>> entries = new List<KeyValuePair<int, int>>();
			for (int l = 0; l < e.TotalLines; l++)
			{
				int level;
				if (!levels.TryGetValue(e.PfmtId[e.text[l].pfmt].StyId, out level) || (l > 0 && (e.text[l - 1].flags & 3) == 0)) continue;
				if ((e.PfmtId[e.text[l].pfmt].flags & PAGE_HDR_FTR) != 0 || e.text[l].cid > 0) continue;
				entries.Add(new KeyValuePair<int, int>(l, level));
			}
			if (entries.Count == 0) return false;

			int at = e.CurLine;
			at = ParaFirstLine(at);
			int sect = GetSection(at);
			int width = Twips(PageWidthInches(sect)) - Twips(e.TerSect[sect].LeftMargin) - Twips(e.TerSect[sect].RightMargin);
			tc.StrTab tab = new tc.StrTab { count = 1, pos = new[] { Math.Max(width, 720) }, type = new[] { 1 }, flags = new[] { 1 } };
			int tabId = e.par.TerCreateTabId(tab);
			List<tc.StrLine> lines = new List<tc.StrLine>();
			foreach (KeyValuePair<int, int> entry in entries)
			{
				StringBuilder sb = new StringBuilder();
				for (int l = entry.Key; l < e.TotalLines; l++)
				{
					for (int i = 0; i < e.text[l].len; i++)
						if (e.text[l].txt[i] >= ' ' || e.text[l].txt[i] == '\t') sb.Append(e.text[l].txt[i] == '\t' ? ' ' : e.text[l].txt[i]);
					if ((e.text[l].flags & 3) != 0) break;
				}
				if (e.TerArg.PageMode) sb.Append('\t').Append(e.page.TerPageFromLine(entry.Key) + 1);
				sb.Append(e.ParaChar);
				tc.StrPfmt p = e.PfmtId[0];
				p.LeftIndentTwips = (entry.Value - 1) * 240;
				p.TabId = tabId;
				tc.StrLine line = default(tc.StrLine);
				line.txt = sb.ToString().ToCharArray();
				line.len = line.txt.Length;
				line.pfmt = GetParaId(ref p);
				line.flags = (int)LineFlags.HasToc | 1 | 4;
				lines.Add(line);
			}
			e.ud.TerSaveUndo(at, 0, at, 0, 'I');
			InsertLines(at, lines);
			e.CurLine = at;
			e.CurCol = 0;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>The paragraph styles whose paragraphs go into the table of contents, with their levels.</summary>
		private Dictionary<int, int> TocStyles(int tocType, string styles, int minLevel, int maxLevel)
		{
			Dictionary<int, int> levels = new Dictionary<int, int>();
			if (tocType == 1)
			{
				foreach (string item in (styles ?? "").Split(';'))
				{
					string[] parts = item.Split(',');
					int level;
					if (parts.Length < 2 || !int.TryParse(parts[1].Trim(), out level)) continue;
					for (int s = 0; s < e.TotalSID; s++)
						if (strcmpi(e.StyleId[s].name, parts[0].Trim()) == 0) levels[s] = level;
				}
				return levels;
			}
			if (minLevel < 1) minLevel = 1;
			if (maxLevel < minLevel) maxLevel = 9;
			for (int s = 0; s < e.TotalSID; s++)
			{
				string name = (e.StyleId[s].name ?? "").Trim();
				int level;
				if (name.StartsWith("heading ", StringComparison.OrdinalIgnoreCase) && int.TryParse(name.Substring(8), out level) && level >= minLevel && level <= maxLevel)
					levels[s] = level;
			}
			return levels;
		}

		/// <summary>Takes away the paragraphs of a table of contents already in the document.</summary>
		private void RemoveToc()
		{
			for (int l = 0; l < e.TotalLines; l++)
			{
				if ((e.text[l].flags & (int)LineFlags.HasToc) == 0) continue;
				int end = l;
				while (end < e.TotalLines - 1 && (e.text[end + 1].flags & (int)LineFlags.HasToc) != 0) end++;
				e.ud.TerSaveUndo(l, 0, end, e.text[end].len, 'D');
				DeleteLines(l, end - l + 1);
				return;
			}
		}
		#endregion
	}
}
