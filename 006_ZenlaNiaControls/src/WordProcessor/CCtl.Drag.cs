using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The left button on the drag objects (CDraw.DragObjAt): a selected picture's handle sizes the
	/// picture, the ruler's indent markers and tab stops and a table's cell and row borders move; each is
	/// set where the button comes up, as one change kept for undo. A press on the ruler off them sets a
	/// tab stop of the kind the ruler's tab button shows (e.DefTabType); a click on a picture selects it.
	/// </summary>
	internal partial class CCtl
	{
		/// <summary>The type and id (id1) of the drag object the left button drags, type 0 for none, and its hot rectangle pressed (a picture's handle).</summary>
		private int dragType, dragId, dragHot;

		/// <summary>Where the drag began and where the pointer is, in the text's window as the hot rectangles are; the picture's box when it began.</summary>
		private Point dragFrom, dragTo;
		private RECT dragBox;

		private Point TextPoint(int x, int y)
		{
			return new Point(x - e.TerWinRect.left + e.TerWinOrgX, y - e.TerWinRect.top + e.TerWinOrgY);
		}

		/// <summary>A press of the left button at client x, y: on a drag object it begins its drag, on the ruler off them it sets a tab stop there; false when it is on neither.</summary>
		private bool PressDragObj(int x, int y)
		{
			bool ruler = e.draw.OnRuler(y);
			Point at = TextPoint(x, y);
			int slot = e.draw.DragObjAt(at.X, at.Y, ruler, out dragHot);
			if (slot < 0)
			{
				int line = e.draw.GetRulerLine(), frame = Math.Max(e.draw.GetFrame(line), 0);
				int pos = ScrToTwipsX(at.X - e.frame[frame].x - e.frame[frame].SpaceLeft);
				if (ruler && pos > 0) e.par.TerSetTab(e.DefTabType, pos, 0, true);
				return ruler;
			}
			dragType = e.DragObj[slot].type;
			dragId = e.DragObj[slot].id1;
			dragFrom = dragTo = at;
			Point[] box = e.DragObj[slot].ObjPoint;
			if (dragType == CDraw.DOB_PICT) SetRect(out dragBox, box[0].X, box[0].Y, box[2].X, box[2].Y);
			else InvertDragLine();
			e.Capture = true;
			return true;
		}

		/// <summary>The line that shows where a dragged marker or border would go: across the text's window at the pointer, drawn inverted (a second call takes it away).</summary>
		private void InvertDragLine()
		{
			InvertArea(e.TerGr, dragType == 12 ? new Rectangle(e.TerWinOrgX, dragTo.Y, e.TerWinWidth, 1) : new Rectangle(dragTo.X, e.TerWinOrgY, 1, e.TerWinHeight));
		}

		/// <summary>The pointer at client x, y while an object is dragged: a picture's handles (DrawDragPictRect) or the object's line follow it.</summary>
		private void MoveDragObj(int x, int y)
		{
			if (dragType != CDraw.DOB_PICT) InvertDragLine();
			dragTo = TextPoint(x, y);
			if (dragType != CDraw.DOB_PICT) InvertDragLine();
			else
			{
				e.PaintFlag = 4;
				e.draw.PaintTer();
				e.draw.ShowPictHandles(dragId, DraggedBox());
			}
		}

		/// <summary>The picture's box with the sides of the handle dragged moved with the pointer (the handles go round from the top left corner: 0 to 2 the top, 2 to 4 the right, 4 to 6 the bottom, 6, 7 and 0 the left).</summary>
		private RECT DraggedBox()
		{
			RECT box = dragBox;
			int dx = dragTo.X - dragFrom.X, dy = dragTo.Y - dragFrom.Y;
			if (dragHot <= 2) box.top = Math.Min(box.top + dy, box.bottom - 1);
			if (dragHot >= 2 && dragHot <= 4) box.right = Math.Max(box.right + dx, box.left + 1);
			if (dragHot >= 4 && dragHot <= 6) box.bottom = Math.Max(box.bottom + dy, box.top + 1);
			if (dragHot == 0 || dragHot >= 6) box.left = Math.Min(box.left + dx, box.right - 1);
			return box;
		}

		/// <summary>
		/// The button came up at client x, y: the dragged object is set there, as one change kept for undo. A
		/// picture takes its box's size; an indent moves (the first line keeps its place from the left
		/// indent); a tab stop moves, or goes when let go off the ruler; a cell's right border and a row's
		/// leading border move in each row of the table where they stand there, the cell beside taking up
		/// the difference; a row's bottom border gives the row its least height.
		/// </summary>
		private void DropDragObj(int x, int y)
		{
			int type = dragType;
			if (type != CDraw.DOB_PICT) InvertDragLine();
			dragType = 0;
			e.Capture = false;
			dragTo = TextPoint(x, y);
			if (dragTo == dragFrom) return;
			int d = ScrToTwipsX(dragTo.X - dragFrom.X);
			switch (type)
			{
				case CDraw.DOB_PICT:
					RECT box = DraggedBox();
					e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
					e.TerSetPictSize(dragId, box.right - box.left, box.bottom - box.top);
					e.draw.ShowPictureDragObjects(dragId);
					break;
				case 5: e.par.ParaIndentTwips(d, 0, 0, true); break;
				case 6: e.par.ParaIndentTwips(0, -d, 0, true); break;
				case 7: e.par.ParaIndentTwips(0, 0, d, true); break;
				case 8: DropTab(dragId, d, e.draw.OnRuler(y)); break;
				default: DropBorder(type, dragId, d, dragTo.Y - dragFrom.Y); break;
			}
		}

		/// <summary>Tab stop k of the ruler's paragraph moved by d twips: set there, or taken away when let go off the ruler.</summary>
		private void DropTab(int k, int d, bool onRuler)
		{
			int pos, type, flags;
			e.par.TerGetTabStop(e.draw.GetRulerLine(), k, out pos, out type, out flags);
			e.par.ClearTab(pos, !onRuler);
			if (onRuler) e.par.TerSetTab(type, Math.Max(pos + d, 0), (byte)flags, true);
		}

		/// <summary>A table's border moved by d twips across (a cell's right border, type 10, or a row's leading border, 11, of row id) or dy pixels down (a cell's bottom border, 12).</summary>
		private void DropBorder(int type, int id, int d, int dy)
		{
			int row = type == 11 ? id : e.cell[id].row, first, last;
			if (!e.tbl.TableLines(row, out first, out last)) return;
			e.ud.TerSaveUndo(first, 0, last, e.text[last].len, 'F');
			if (type == 12)
			{
				for (int f = 0; f < e.TotalFrames; f++)
					if (e.frame[f].CellId == id) e.TableRow[row].MinHeight = ScrToTwipsY(Math.Max(e.frame[f].height + dy, 1));
			}
			else
			{
				// The border stands at edge from the table's left; the cell left of it widens, the one right of it narrows.
				int next = type == 11 ? e.TableRow[row].FirstCell : e.cell[id].NextCell, min = ScrToTwipsX(3);
				int edge = e.TableRow[row].indent + (type == 11 ? 0 : e.tbl.CellX(id) + e.cell[id].width);
				if (type == 10) d = Math.Max(d, min - e.cell[id].width);
				if (next > 0) d = Math.Min(d, e.cell[next].width - min);
				foreach (int r in e.tbl.TableRows(row))
				{
					if (type == 11 && e.TableRow[r].indent == edge)
					{
						e.TableRow[r].indent += d;
						e.cell[e.TableRow[r].FirstCell].width -= d;
					}
					else if (type == 10)
						foreach (int c in e.tbl.RowCells(r))
							if (e.TableRow[r].indent + e.tbl.CellX(c) + e.cell[c].width == edge)
							{
								e.cell[c].width += d;
								if (e.cell[c].NextCell > 0) e.cell[e.cell[c].NextCell].width -= d;
							}
				}
			}
			e.tbl.Reformat(first, last, true);
		}

		/// <summary>A click at client x, y on a picture in the text selects the picture and shows its handles; false when no picture is there.</summary>
		private bool SelectPictAt(int x, int y)
		{
			Point at = TextPoint(x, y);
			for (int col = Math.Max(e.MouseCol - 1, 0); col <= e.MouseCol && col < e.text[e.MouseLine].len; col++)
			{
				int pict = GetCurCfmt(e.MouseLine, col);
				if (!e.blk.IsPict(pict) || e.TerFont[pict].ctl != null) continue;
				int left = e.TerFont[pict].PictX + e.TerWinOrgX, top = e.TerFont[pict].PictY + e.TerWinOrgY;
				if (at.X >= left && at.X < left + e.TerFont[pict].CharWidth[24] && at.Y >= top && at.Y < top + e.TerFont[pict].height)
					return e.draw.SelectTerText(e.MouseLine, col, e.MouseLine, col + 1, true);
			}
			return false;
		}
	}
}
