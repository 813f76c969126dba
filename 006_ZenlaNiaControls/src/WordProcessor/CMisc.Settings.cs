using System;
using System.Drawing;
using System.IO;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The control's settings and queries: auto-complete words, file names, the values TerGetParam
	/// reads, the document's information (title, author ...), the default tab type, the wrap width,
	/// the window's border, and the HTML add-on's settings (kept; the add-on is not present).
	/// </summary>
	internal partial class CMisc
	{
		/// <summary>Values TerGetParam reads.</summary>
		internal const int TP_CUR_LINE = 1, TP_CUR_COL = 2, TP_TOTAL_LINES = 3, TP_BEGIN_LINE = 4, TP_MODIFIED = 5, TP_PAGE_MODE = 6,
			TP_ZOOM = 7, TP_CUR_SECT = 8, TP_TOTAL_SECTS = 9, TP_HILIGHT_TYPE = 10, TP_READ_ONLY = 11, TP_WORD_WRAP = 12,
			TP_DEF_TAB_WIDTH = 13, TP_DEF_TAB_TYPE = 14, TP_TOTAL_FONTS = 15, TP_TOTAL_PFMTS = 16, TP_INSERT_MODE = 17,
			TP_TOTAL_PAGES = 18, TP_CUR_PAGE = 19;
		/// <summary>Colours TerGetParam reads.</summary>
		internal const int TPC_TEXT_BK_COLOR = 1, TPC_PAGE_BK_COLOR = 2, TPC_PAGE_BORDER_COLOR = 3;

		/// <summary>Adds a word and the phrase that replaces it when it is typed (a word already listed gets the new phrase).</summary>
		internal bool TerAddAutoCompWord(string aCWord, string aCPhrase)
		{
			if (string.IsNullOrEmpty(aCWord) || aCPhrase == null) return false;
			int i = AutoCompIndex(aCWord);
			if (i < 0)
			{
				i = e.TotalAutoComps;
				if (i >= e.AutoCompWord.Length)
				{
					e.AutoCompWord = ReAlloc(e.AutoCompWord, i + 20);
					e.AutoCompPhrase = ReAlloc(e.AutoCompPhrase, i + 20);
					e.MaxAutoComps = i + 20;
				}
				e.TotalAutoComps++;
			}
			e.AutoCompWord[i] = aCWord;
			e.AutoCompPhrase[i] = aCPhrase;
			return true;
		}

		internal bool TerClearAutoCompList()
		{
			e.TotalAutoComps = 0;
			return true;
		}

		private int AutoCompIndex(string word)
		{
			for (int i = 0; i < e.TotalAutoComps; i++)
				if (string.Equals(e.AutoCompWord[i], word, StringComparison.OrdinalIgnoreCase)) return i;
			return -1;
		}

		/// <summary>
		/// Before a character that ends a word is typed (not a letter or digit): the word just before the
		/// cursor is replaced by the text the host's ReplaceLastWord handler gives, else a listed word by
		/// its phrase. False when nothing was replaced.
		/// </summary>
		internal bool AutoComplete(char ch)
		{
			if ((e.TotalAutoComps == 0 && !e.ReplaceLastWordEnabled()) || e.InAutoComp || e.pos.IsWordChar(ch) || e.HilightType != HI_NONE) return false;
			int line = e.CurLine, col = e.CurCol, start = col;
			while (start > 0 && e.pos.IsWordChar(e.text[line].txt[start - 1])) start--;
			if (start == col) return false;
			string word = new string(e.text[line].txt, start, col - start), phrase;
			bool replace;
			e.FireReplaceLastWord(e, word, out replace, out phrase);
			int i = AutoCompIndex(word);
			if (!replace && i < 0) return false;
			if (!replace) phrase = e.AutoCompPhrase[i];
			e.InAutoComp = true;
			try
			{
				e.ud.TerSaveUndo(line, start, line, col, 'D');
				e.draw.SelectTerText(line, start, line, col, false);
				if (!e.blk.TerDeleteBlock(false)) return false;
				return e.io.TerInsertText(phrase, -1, -1, false);
			}
			finally { e.InAutoComp = false; }
		}

		/// <summary>Turns the speed keys of command cmd on or off; false when no speed key carries it.</summary>
		internal bool TerEnableSpeedKey(int cmd, bool enable)
		{
			if (e.TotalSpeedKeys == 0) e.ctl.InitSpeedKeys();
			bool found = false;
			for (int i = 0; i < e.TotalSpeedKeys; i++)
				if (e.SpeedKeyCmd[i] == cmd)
				{
					e.SpeedKeyEnabled[i] = enable;
					found = true;
				}
			return found;
		}

		/// <summary>The folder part of a file name, with its last separator (\ or /); "" for a name without one.</summary>
		internal string TerGetDir(string file, out string dir)
		{
			file = file ?? "";
			int sep = file.LastIndexOfAny(new[] { '\\', '/' });
			dir = sep < 0 ? "" : file.Substring(0, sep + 1);
			return dir;
		}

		/// <summary>The extension of a file name, without its dot; "" for a name without one.</summary>
		internal string TerGetExt(string file, out string ext)
		{
			string dir;
			string name = (file ?? "").Substring(TerGetDir(file, out dir).Length);
			int dot = name.LastIndexOf('.');
			ext = dot < 0 ? "" : name.Substring(dot + 1);
			return ext;
		}

		/// <summary>A value of the control (TP_*); -1 for a type it does not know. Flags read 1 for on.</summary>
		internal int TerGetParam(int type)
		{
			switch (type)
			{
				case TP_CUR_LINE: return e.CurLine;
				case TP_CUR_COL: return e.CurCol;
				case TP_TOTAL_LINES: return e.TotalLines;
				case TP_BEGIN_LINE: return e.BeginLine;
				case TP_MODIFIED: return e.TerArg.modified != 0 ? 1 : 0;
				case TP_PAGE_MODE: return e.TerArg.PageMode ? 1 : 0;
				case TP_ZOOM: return e.ZoomPercent;
				case TP_CUR_SECT: return GetSection(e.CurLine);
				case TP_TOTAL_SECTS: return e.TotalSects;
				case TP_HILIGHT_TYPE: return e.HilightType;
				case TP_READ_ONLY: return e.TerArg.ReadOnly ? 1 : 0;
				case TP_WORD_WRAP: return e.TerArg.WordWrap ? 1 : 0;
				case TP_DEF_TAB_WIDTH: return e.DefTabWidth;
				case TP_DEF_TAB_TYPE: return e.DefTabType;
				case TP_TOTAL_FONTS: return e.TotalFonts;
				case TP_TOTAL_PFMTS: return e.TotalPfmts;
				case TP_INSERT_MODE: return e.InsertMode ? 1 : 0;
				case TP_TOTAL_PAGES: return e.TotalPages;
				case TP_CUR_PAGE: return GetCurPage(e.CurLine);
				default: return -1;
			}
		}

		/// <summary>A colour of the control (TPC_*); false for a type it does not know.</summary>
		internal bool TerGetParam(int type, out System.Drawing.Color color)
		{
			switch (type)
			{
				case TPC_TEXT_BK_COLOR: color = e.TextDefBkColor; return true;
				case TPC_PAGE_BK_COLOR: color = e.PageBkColor; return true;
				case TPC_PAGE_BORDER_COLOR: color = e.PageBorderColor; return true;
				default: color = tc.CLR_AUTO; return false;
			}
		}

		/// <summary>Value paramNum (0 to 19) of those a call keeps for hosts that cannot take values back by reference; 0 outside them.</summary>
		internal int TerGetRefParam(int paramNum)
		{
			return paramNum >= 0 && paramNum < e.ReturnParam.Length ? e.ReturnParam[paramNum] : 0;
		}

		/// <summary>
		/// The document's information infoType (0 title, 1 subject, 2 author, 3 manager, 4 company,
		/// 5 operator, 6 category, 7 keywords, 8 comment, 9 doccomm, 10 hlinkbase); returns its length,
		/// -1 for another type.
		/// </summary>
		internal int TerGetRtfDocInfo(int infoType, out string str)
		{
			str = "";
			if (infoType < 0 || infoType >= e.RtfInfo.Length) return -1;
			str = e.RtfInfo[infoType] ?? "";
			return str.Length;
		}

		/// <summary>Sets the document's information infoType (see TerGetRtfDocInfo); null clears it. The RTF written carries it.</summary>
		internal bool TerSetRtfDocInfo(int infoType, string str)
		{
			if (infoType < 0 || infoType >= e.RtfInfo.Length) return false;
			e.RtfInfo[infoType] = str;
			e.TerArg.modified++;
			return true;
		}

		/// <summary>How far (twips) the furthest paragraph starts left of the margin (left plus first line indent below 0); 0 when none does.</summary>
		internal int TerHtmlNegativeIndent()
		{
			int most = 0;
			for (int l = 0; l < e.TotalLines; l++)
			{
				tc.StrPfmt p = e.PfmtId[e.text[l].pfmt];
				most = Math.Max(most, -Math.Min(p.LeftIndentTwips, p.LeftIndentTwips + p.FirstIndentTwips));
			}
			return most;
		}

		/// <summary>Whether line lineNo holds any of the InfoFlags bits asked.</summary>
		internal bool TerLineInfoFlags(int lineNo, int flags)
		{
			return LineInfo(lineNo, flags);
		}

		internal int TerAnd(int val1, int val2) { return val1 & val2; }

		internal int TerOr(int val1, int val2) { return val1 | val2; }

		/// <summary>The text wraps at the window's width again (after TerSetWrapWidth).</summary>
		internal bool TerSetAutoWidth()
		{
			e.WrapWidthTwips = 0;
			return e.fnt.Reformat(0, e.TotalLines, true);
		}

		/// <summary>The type of the default tab stops (0 left, 1 right, 2 centre, 3 decimal), as the ruler shows and sets them.</summary>
		internal bool TerSetDefTabType(int defTab)
		{
			if (defTab < 0 || defTab > 3) return false;
			e.DefTabType = defTab;
			if (e.TerArg.ruler && e.IsHandleCreated) e.Invalidate();
			return true;
		}

		internal bool TerSetFocus()
		{
			if (!e.IsHandleCreated || !e.CanFocus) return false;
			return e.Focus();
		}

		/// <summary>Whether space before and after a paragraph is HTML's automatic spacing (kept for the HTML add-on, which is not present, and for the RTF written).</summary>
		internal bool TerSetHtmlAutoSpacing(bool set)
		{
			e.UseHtmlAutoSpacing = set;
			return true;
		}

		/// <summary>The assembly of the HTML add-on: kept; the add-on is not present, so it converts nothing.</summary>
		internal bool TerSetHtnAssembly(System.Reflection.Assembly assembly)
		{
			e.HtnAssembly = assembly;
			return assembly != null;
		}

		/// <summary>The HTML add-on's object: kept; the add-on is not present, so it converts nothing.</summary>
		internal bool TerSetHtnObject(object htn)
		{
			e.HtnObject = htn;
			return htn != null;
		}

		/// <summary>Gives the control's window a border (border not 0) and a caption, through the window's style.</summary>
		internal bool TerSetWinBorder(int border, bool caption)
		{
			const int GWL_STYLE = -16, WS_BORDER = 0x00800000, WS_CAPTION = 0x00C00000;
			if (e.hTerWnd == IntPtr.Zero) return false;
			int style = Win32.GetWindowLong(e.hTerWnd, GWL_STYLE) & ~WS_CAPTION;
			if (caption) style |= WS_CAPTION;
			else if (border != 0) style |= WS_BORDER;
			Win32.SetWindowLong(e.hTerWnd, GWL_STYLE, style);
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.Invalidate();
			return true;
		}

		/// <summary>The number of spaces the tab at (line, col) is as wide as (at least 1); 0 when no tab is there.</summary>
		internal int TerTab2Spaces(int line, int col)
		{
			if (line < 0 || line >= e.TotalLines || col < 0 || col >= e.text[line].len || e.text[line].txt[col] != '\t') return 0;
			ushort[] widths = GetLineCharWidth(line);
			int space = Math.Max(LwrCharWidth(GetCurCfmt(line, col), true, ' '), 1);
			return Math.Max((widths[col] + space / 2) / space, 1);
		}

		/// <summary>When the last control closes: the fonts and pens all controls share are let go.</summary>
		internal void TerClassCleanup()
		{
			if (tc.TerOpenCount > 0) return;
			ReleaseSharedGdi();
		}
	}
}
