using System;
using System.IO;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Text in and out by lines (a line's characters as the document holds them, marks included,
	/// and their formats), text put at the end of the document, of a cell or of a frame, and the
	/// folders the control takes files from.
	/// </summary>
	internal partial class CIo
	{
		/// <summary>Values of a line TerGetLineParam reads.</summary>
		internal const int LP_LEN = 1, LP_FLAGS = 2, LP_PARA_ID = 3, LP_CELL_ID = 4, LP_FRAME_ID = 5, LP_HEIGHT = 6, LP_PAGE = 7,
			LP_FLAGS2 = 8, LP_FONT_ID = 9, LP_SECT = 10, LP_ABS_POS = 11;

		/// <summary>The characters of line lineNo and the format of each; returns the length, -1 for a line not in the document.</summary>
		internal int TerGetLine(int lineNo, out string buf, out int[] attr)
		{
			buf = "";
			attr = new int[0];
			if (lineNo < 0 || lineNo >= e.TotalLines) return -1;
			int len = e.text[lineNo].len;
			buf = new string(e.text[lineNo].txt, 0, len);
			attr = new int[len];
			for (int i = 0; i < len; i++) attr[i] = GetCurCfmt(lineNo, i);
			return len;
		}

		/// <summary>The characters of line lineNo, marks included; null for a line not in the document.</summary>
		internal string TerGetLineText(int lineNo)
		{
			string buf;
			int[] attr;
			return TerGetLine(lineNo, out buf, out attr) < 0 ? null : buf;
		}

		/// <summary>A value (LP_*) of line lineNo; -1 for a line not in the document or a type not known.</summary>
		internal int TerGetLineParam(int lineNo, int type)
		{
			if (lineNo < 0 || lineNo >= e.TotalLines) return -1;
			tc.StrLine line = e.text[lineNo];
			switch (type)
			{
				case LP_LEN: return line.len;
				case LP_FLAGS: return line.flags;
				case LP_PARA_ID: return line.pfmt;
				case LP_CELL_ID: return line.cid;
				case LP_FRAME_ID: return line.fid;
				case LP_HEIGHT: return line.height;
				case LP_PAGE: return GetCurPage(lineNo);
				case LP_FLAGS2: return line.flags2;
				case LP_FONT_ID: return GetCurCfmt(lineNo, 0);
				case LP_SECT: return GetSection(lineNo);
				case LP_ABS_POS: return RowColToAbs(lineNo, 0);
				default: return -1;
			}
		}

		/// <summary>
		/// Gives line lineNo the characters text, each in the format of font (the line's first format
		/// for those font does not give); a paragraph or other mark that ends the line stays when text
		/// has none. The paragraph is wrapped again.
		/// </summary>
		internal bool TerSetLine(int lineNo, string text, int[] font)
		{
			if (lineNo < 0 || lineNo >= e.TotalLines || text == null) return false;
			int len = e.text[lineNo].len;
			char end = len > 0 ? e.text[lineNo].txt[len - 1] : '\0';
			bool keepEnd = len > 0 && (end < ' ' && end != '\t') && (text.Length == 0 || text[text.Length - 1] != end);
			int first = GetCurCfmt(lineNo, 0), endFont = GetCurCfmt(lineNo, len - 1);
			e.ud.TerSaveUndo(lineNo, 0, lineNo, len, 'F');
			int newLen = text.Length + (keepEnd ? 1 : 0);
			char[] txt = new char[newLen];
			ushort[] fmt = new ushort[newLen];
			for (int i = 0; i < text.Length; i++)
			{
				txt[i] = text[i];
				int f = font != null && i < font.Length ? font[i] : first;
				fmt[i] = (ushort)(e.fnt.IsFont(f) ? f : first);
			}
			if (keepEnd)
			{
				txt[newLen - 1] = end;
				fmt[newLen - 1] = (ushort)endFont;
			}
			e.text[lineNo].txt = txt;
			e.text[lineNo].fmt = fmt;
			e.text[lineNo].len = newLen;
			e.text[lineNo].UniFmt = (ushort)first;
			CloseCfmt(lineNo);
			if (e.CurLine == lineNo && e.CurCol > newLen) e.CurCol = newLen;
			e.HilightType = HI_NONE;
			return e.fnt.Reformat(lineNo, 1, true);
		}

		/// <summary>
		/// Puts text in as paragraphs of their own before the cursor's paragraph, in format fontId and
		/// paragraph format paraId (-1: those of the cursor's), in cell cellId and frame paraFID (0 the body).
		/// </summary>
		internal bool TerInsertLine(string text, int fontId, int paraId, int cellId, int paraFID, bool repaint)
		{
			if (text == null) return false;
			int at = e.CurLine;
			at = ParaFirstLine(at);
			if (text.Length == 0 || (text[text.Length - 1] != '\n' && text[text.Length - 1] != '\r')) text += "\n";
			e.ud.TerSaveUndo(at, 0, at, 0, 'I');
			MoveLineArrays(at, 1, 'B');
			if (e.CurLine >= at) e.CurLine++;
			if (e.BeginLine > at) e.BeginLine++;
			int font = e.fnt.IsFont(fontId) ? fontId : GetCurCfmt(at + 1, 0);
			int count = InsertChars(at, 0, text, font);
			if (paraId >= 0 && paraId < e.TotalPfmts) e.text[at].pfmt = paraId;
			if (cellId > 0 && cellId < e.TotalCells) e.text[at].cid = cellId;
			if (paraFID > 0 && paraFID < e.TotalParaFrames) e.text[at].fid = paraFID;
			e.text[at].flags = 1 | 4;
			e.HilightType = HI_NONE;
			e.fnt.Reformat(at, 1, repaint);
			return count > 0;
		}

		/// <summary>
		/// Puts text in at the end of the document, or of cell cellId, or of frame paraFID (before
		/// their last mark); insertBefCell or insertBefFrame not 0 put it at the start of the cell or
		/// frame instead. The text takes format fontId and paragraph format paraId (-1: those there).
		/// </summary>
		internal bool TerAppendTextEx2(string text, int fontId, int paraId, int cellId, int paraFID, int insertBefCell, int insertBefFrame, bool repaint)
		{
			if (string.IsNullOrEmpty(text)) return false;
			int first = 0, last = e.TotalLines - 1;
			bool atStart = false;
			if (cellId > 0 || paraFID > 0)
			{
				if (!(cellId > 0 ? e.tbl.CellLines(cellId, out first, out last) : e.frm.FrameLines(paraFID, out first, out last))) return false;
				atStart = cellId > 0 ? insertBefCell != 0 : insertBefFrame != 0;
			}
			int line = atStart ? first : last, col = atStart ? 0 : Math.Max(e.text[last].len - 1, 0);
			if (!atStart && e.text[last].len > 0 && e.text[last].txt[e.text[last].len - 1] >= ' ') col = e.text[last].len;
			e.ud.TerSaveUndo(line, col, line, col, 'I');
			int font = e.fnt.IsFont(fontId) ? fontId : GetCurCfmt(line, atStart ? 0 : Math.Max(col - 1, 0));
			InsertChars(line, col, text, font);
			if (paraId >= 0 && paraId < e.TotalPfmts) e.text[line].pfmt = paraId;
			e.HilightType = HI_NONE;
			return e.fnt.Reformat(line, 1, repaint);
		}

		/// <summary>Copies the file at url (a web address or a file) to outFile; false when it cannot be had.</summary>
		internal bool TerInternetGet(string url, string outFile)
		{
			try
			{
				using (System.Net.WebClient client = new System.Net.WebClient()) client.DownloadFile(url, outFile);
				return true;
			}
			catch (Exception ex) when (ex is System.Net.WebException || ex is ArgumentException || ex is IOException || ex is NotSupportedException || ex is UnauthorizedAccessException)
			{
				return PrintError("MSG_ERR_FILE_OPEN", url);
			}
		}

		/// <summary>A folder the control takes files from: type 0 documents (the open and save dialogs start there), 1 pictures, 2 linked pictures, 3 the web folder; false for a folder that does not exist.</summary>
		internal bool TerSetDefDir(string defDir, int type)
		{
			if (string.IsNullOrEmpty(defDir) || !Directory.Exists(defDir)) return false;
			switch (type)
			{
				case 0: e.DocDir = defDir; return true;
				case 1: e.PictDir = defDir; return true;
				case 2: return TerSetLinkPictDir(defDir);
				case 3: return TerSetWebFolder(defDir);
				default: return false;
			}
		}

		/// <summary>The folder linked pictures whose names have no folder are looked for in.</summary>
		internal bool TerSetLinkPictDir(string pictDir)
		{
			e.LinkPictDir = (pictDir ?? "").TrimEnd('\\', '/');
			return e.LinkPictDir.Length == 0 || Directory.Exists(e.LinkPictDir);
		}

		/// <summary>The picture shown in place of a linked picture that cannot be found; false for a file that does not exist.</summary>
		internal bool TerSetPlaceHolderPict(string path)
		{
			e.LinkPictPlaceHolder = path ?? "";
			return e.LinkPictPlaceHolder.Length == 0 || File.Exists(e.LinkPictPlaceHolder);
		}

		/// <summary>The folder pictures of HTML output go to (kept for the HTML add-on, which is not present).</summary>
		internal bool TerSetWebFolder(string folder)
		{
			e.WebFolder = folder ?? "";
			return e.WebFolder.Length == 0 || Directory.Exists(e.WebFolder);
		}
	}
}
