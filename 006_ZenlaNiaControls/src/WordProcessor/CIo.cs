using System;
using System.Drawing;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>Text in and out of the document.</summary>
	internal partial class CIo : COp
	{
		internal CIo(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The character a document character is in plain text: a paragraph mark "\n", a cell end "\t", a line break "\v".</summary>
		internal char PlainChar(char ch)
		{
			if (ch == e.ParaChar) return '\n';
			if (ch == e.CellChar) return '\t';
			if (ch == 15) return '\v';
			return ch;
		}

		/// <summary>
		/// The plain text from (line1, col1) up to (line2, col2) exclusive; with dropLastMark the
		/// document's last paragraph mark is left out.
		/// </summary>
		internal string GetPlainText(int line1, int col1, int line2, int col2, bool dropLastMark)
		{
			StringBuilder sb = new StringBuilder();
			for (int l = line1; l <= line2 && l < e.TotalLines; l++)
			{
				int from = l == line1 ? col1 : 0;
				int to = l == line2 ? Math.Min(col2, e.text[l].len) : e.text[l].len;
				for (int i = from; i < to; i++) sb.Append(PlainChar(e.text[l].txt[i]));
			}
			if (dropLastMark && line2 >= e.TotalLines && sb.Length > 0 && sb[sb.Length - 1] == '\n')
			{
				int last = e.TotalLines - 1;
				if (e.text[last].len > 0 && e.text[last].txt[e.text[last].len - 1] == e.ParaChar) sb.Length--;
			}
			return sb.ToString();
		}

		/// <summary>Replaces the document with plain text, one paragraph per line, in the default formats; it has nothing to undo or redo.</summary>
		internal bool SetPlainText(string text)
		{
			for (int i = 0; i < e.TotalLines; i++) e.init.FreeLine(i);
			e.TotalLines = 1;
			InitLine(0);
			e.CurLine = e.CurCol = e.BeginLine = 0;
			e.HilightType = HI_NONE;
			e.WinYOffset = 0;
			e.TerWinOrgY = 0;
			InsertChars(0, 0, text, 0);
			e.text[0].flags |= 4;
			WordWrap(0, e.TotalLines);
			e.CurLine = e.CurCol = e.BeginLine = 0;
			e.TerArg.modified = 0;
			e.EndRead();
			return true;
		}

		/// <summary>
		/// Puts plain text into line l before col in format font, without wrapping: "\r\n", "\n" and "\r"
		/// become paragraph marks, "\v" line breaks. Returns the number of characters put in.
		/// </summary>
		internal int InsertChars(int l, int col, string text, int font)
		{
			StringBuilder sb = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch == '\r')
				{
					if (i + 1 < text.Length && text[i + 1] == '\n') i++;
					sb.Append(e.ParaChar);
				}
				else if (ch == '\n') sb.Append(e.ParaChar);
				else if (ch == '\v') sb.Append((char)15);
				else sb.Append(ch);
			}
			int count = sb.Length;
			if (count == 0) return 0;
			int len = e.text[l].len;
			if (col > len) col = len;
			if (e.text[l].fmt == null && len > 0 && e.text[l].UniFmt != font) OpenCfmt(l);
			if (len == 0 && e.text[l].fmt == null) e.text[l].UniFmt = (ushort)font;
			MoveLineData(l, col, count, 'B');
			for (int i = 0; i < count; i++)
			{
				e.text[l].txt[col + i] = sb[i];
				if (e.text[l].fmt != null) e.text[l].fmt[col + i] = (ushort)font;
			}
			tc.ResetUintFlag(ref e.text[l].flags2, 1);
			return count;
		}

		/// <summary>The format new text at the cursor takes: the one chosen for input, else the character's before the cursor.</summary>
		internal int InputFont()
		{
			if (e.fnt.IsFont(e.InputFontId)) return e.InputFontId;
			int l = e.CurLine, col = e.CurCol;
			if (col > 0) return GetCurCfmt(l, col - 1);
			if (l > 0 && (e.text[l - 1].flags & 3) == 0) return GetCurCfmt(l - 1, e.text[l - 1].len - 1);
			return GetCurCfmt(l, col);
		}

		/// <summary>
		/// Puts text in at the cursor, in format FontId (or the input format when -1), and moves the
		/// cursor after it. A paragraph format id, when not -1, is given to the paragraphs it touches.
		/// </summary>
		internal bool TerInsertText(string text, int FontId, int ParaId, bool repaint)
		{
			if (text == null || text.Length == 0) return true;
			if (e.CurLine >= e.TotalLines) e.CurLine = e.TotalLines - 1;
			int font = FontId >= 0 && FontId < e.TotalFonts ? FontId : InputFont();
			font = e.trk.TrackInsFont(font);
			int count = InsertChars(e.CurLine, e.CurCol, text, font);
			int line = e.CurLine;
			e.CurCol += count;
			if (ParaId >= 0 && ParaId < e.TotalPfmts) e.text[line].pfmt = ParaId;
			e.HilightType = HI_NONE;
			WordWrap(line, 1);
			e.TerArg.modified++;
			e.WrapFlag = 0;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>Puts text in format font (-1: that of the text typed next) at the cursor in place of the selection, as a step to undo.</summary>
		internal bool InsertAtCursor(string text, int font, bool repaint)
		{
			if (e.HilightType != HI_NONE) e.blk.TerDeleteBlock(false);
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'I');
			return TerInsertText(text, font, -1, repaint);
		}

		/// <summary>The selected text as plain text (of a selection of table cells, the cells shown selected alone and whole, with their rows' ends); "" when nothing is selected.</summary>
		internal string TerGetTextSel()
		{
			int begRow, begCol, endRow, endCol;
			if (!SelectionRange(out begRow, out begCol, out endRow, out endCol)) return "";
			if (!e.tbl.TerIsTableSelected()) return GetPlainText(begRow, begCol, endRow, endCol, false);
			StringBuilder sb = new StringBuilder();
			for (int l = begRow; l <= endRow; l++)
				if (e.tbl.CopiedLine(l)) sb.Append(GetPlainText(l, l == begRow ? begCol : 0, l, l == endRow ? endCol : e.text[l].len, false));
			return sb.ToString();
		}

	}
}
