using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CBlk : COp
	{
		internal CBlk(WordProcessorControl Tern) : base(Tern) { }
		/// <summary>Deletes the selected text; false when nothing is selected or the text may not be changed.</summary>
		internal bool TerDeleteBlock(bool repaint)
		{
			int begRow, begCol, endRow, endCol;
			if (!SelectionRange(out begRow, out begCol, out endRow, out endCol)) return false;
			if (begRow == endRow && begCol == endCol)
			{
				e.HilightType = HI_NONE;
				return false;
			}
			return DeleteText(begRow, begCol, endRow, endCol, repaint);
		}

		/// <summary>
		/// Deletes the text from (line1, col1) up to (line2, col2) exclusive and wraps the paragraph
		/// again; the cursor goes to where the text was. The document's last paragraph mark and the
		/// marks that hold the document's structure (cell and row ends, section breaks, header and
		/// footer marks) stay; a selection of such marks alone is true with nothing deleted. Of a
		/// selection of table cells, the range's text in the cells shown selected (CTbl.MarkCells)
		/// alone goes. Nothing is deleted in a read-only control or when
		/// protected text lies in the range; the document as it was is kept for undo.
		/// </summary>
		internal bool DeleteText(int line1, int col1, int line2, int col2, bool repaint)
		{
			bool cells = e.tbl.TerIsTableSelected();
			int last = e.TotalLines - 1;
			if (line2 > last || (line2 == last && col2 >= e.text[last].len))
			{
				line2 = last;
				col2 = e.text[last].len - 1;
			}
			if (line1 < 0 || line1 > line2 || (line1 == line2 && col1 >= col2)) return false;
			if (e.TerArg.ReadOnly) return RefuseEdit("MSG_READ_ONLY");
			bool single = line1 == line2 && col1 + 1 == col2, any = false;
			for (int l = line1; l <= line2; l++)
			{
				if (cells && !e.tbl.InMarkedCell(l)) continue;
				for (int i = l == line1 ? col1 : 0; i < (l == line2 ? col2 : e.text[l].len); i++)
				{
					if ((e.TerFont[GetCurCfmt(l, i)].style & (int)CharacterStyles.Protected) != 0)
						return RefuseEdit(single ? "MSG_PROTECTED" : "MSG_SEL_PROTECTED");
					any |= !StructureMark(e.text[l].txt[i]);
				}
			}
			if (!any)
			{
				// A selection of marks that stay (an empty cell's mark) gives way to the cursor at its start, where typing goes.
				if (e.HilightType == HI_NONE) return false;
				e.CurLine = line1;
				e.CurCol = col1;
				e.HilightType = HI_NONE;
				e.StretchHilight = false;
				if (repaint && e.IsHandleCreated) e.draw.PaintTer();
				return true;
			}
			e.ud.TerSaveUndo(line1, col1, line2, col2, 'D');
			// While changes are tracked, deleted text stays, marked as deleted.
			if (e.trk.TrackDelete(line1, col1, line2, col2, repaint)) return true;

			// Of a range that enters a table after a paragraph's start, the paragraph mark before the table stays, so the text before the range stays out of the table.
			int keep = -1;
			if (col1 > 0 || ParaFirstLine(line1) < line1)
				for (int l = line1; l < line2 && keep < 0; l++)
					if (e.text[l + 1].cid > 0 && e.text[l].cid != e.text[l + 1].cid && e.text[l].len > 0 && e.text[l].txt[e.text[l].len - 1] == e.ParaChar) keep = l;
			for (int l = line2; l >= line1; l--)
			{
				if (cells && !e.tbl.InMarkedCell(l)) continue;
				int from = l == line1 ? col1 : 0, i = l == line2 ? col2 : l == keep ? e.text[l].len - 1 : e.text[l].len;
				char[] txt = e.text[l].txt;
				while (i > from)
				{
					int runEnd = i;
					while (i > from && !StructureMark(txt[i - 1])) i--;
					if (runEnd > i) MoveLineData(l, i, runEnd - i, 'D');
					while (i > from && StructureMark(txt[i - 1])) i--;
				}
				int len = e.text[l].len;
				char end = len > 0 ? e.text[l].txt[len - 1] : '\0';
				if (len == 0 || (end != e.ParaChar && end != e.CellChar && !LineEndsInBreak(l) && !IsHdrFtrChar(end)))
					e.text[l].flags &= ~3;
				if (len == 0 && l < e.TotalLines - 1) MoveLineArrays(l, 1, 'D');
			}
			e.CurLine = line1;
			e.CurCol = col1;
			if (e.BeginLine > line1) e.BeginLine = line1;
			e.HilightType = HI_NONE;
			e.StretchHilight = false;
			WordWrap(line1, 1);
			e.TerArg.modified++;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>Marks a deletion keeps: they hold tables, sections, headers and footers together.</summary>
		internal bool StructureMark(char ch)
		{
			return ch == e.CellChar || ch == 18 || ch == 20 || IsHdrFtrChar(ch);
		}

		/// <summary>Refuses an edit: the message is kept as the last one (TerGetLastMessage) and false returned.</summary>
		internal bool RefuseEdit(string msg)
		{
			e.TerLastMsg = CMisc.MessageId(msg);
			e.TerLastDebugMsg = "edit refused";
			return false;
		}
		/// <summary>Gets or sets the text that describes picture pict (its alternative text); false when pict is no picture.</summary>
		internal bool TerPictAltInfo(int pict, bool get, ref string info)
		{
			if (!IsPict(pict)) return false;
			if (get) info = e.TerFont[pict].AltText ?? "";
			else e.TerFont[pict].AltText = info;
			return true;
		}
	}
}
