using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The control's input: keys and typed characters, the mouse (click, drag selection, double
	/// click, wheel), the scroll bars, focus and timers. Text changes go through the model (CIo,
	/// CBlk); cursor moves through the commands of CMnu.
	/// </summary>
	internal partial class CCtl : COp
	{
		internal CCtl(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The left button went down in the text and has not come up yet.</summary>
		private bool mouseDown;

		/// <summary>An input method's composed character (WM_IME_CHAR) is typed like a key's character.</summary>
		internal bool IsImeMessage(int messageId, int wParam, int lParam)
		{
			if (messageId != 0x286) return false;
			OnKeyPress(new System.Windows.Forms.KeyPressEventArgs((char)wParam));
			return true;
		}

		/// <summary>A mouse position as the message parameter the engine reads: x in the low word, y in the high word.</summary>
		private static int MouseParam(int x, int y) { return (y << 16) | (x & 0xFFFF); }

		#region Keys
		/// <summary>A typed character goes into the text at the cursor; control characters other than Enter and Tab come as keys (OnKeyDown).</summary>
		internal void OnKeyPress(System.Windows.Forms.KeyPressEventArgs ev)
		{
			char ch = ev.KeyChar;
			if (!e.TerArg.open || (ch < ' ' && ch != '\r' && ch != '\t') || ch == 127) return;
			ev.Handled = true;
			TypeChar(ch);
		}

		/// <summary>
		/// Puts a typed character in at the cursor, in the input format: it replaces the selection; in
		/// overwrite mode it replaces the character at the cursor (never a paragraph or other mark); Enter
		/// makes a paragraph mark. A read-only control and protected text take nothing. The document as
		/// it was is kept for undo.
		/// </summary>
		internal bool TypeChar(char ch)
		{
			EngageCaret();
			if (e.TerArg.ReadOnly) return e.blk.RefuseEdit("MSG_READ_ONLY");
			if (e.HilightType != HI_NONE && !e.blk.TerDeleteBlock(false) && e.HilightType != HI_NONE) return false;
			if ((e.TerFont[e.io.InputFont()].style & (int)CharacterStyles.Protected) != 0) return e.blk.RefuseEdit("MSG_PROTECTED");
			if (e.dsh.TypeDash(ch)) return true;
			e.misc.AutoComplete(ch);
			int line = e.CurLine, col = e.CurCol;
			bool over = !e.InsertMode && ch != '\r' && col < e.text[line].len && e.text[line].txt[col] >= ' ';
			if (over && (e.TerFont[GetCurCfmt(line, col)].style & (int)CharacterStyles.Protected) != 0) return e.blk.RefuseEdit("MSG_PROTECTED");
			e.ud.TerSaveUndo(line, col, line, col, 'I');
			if (over) MoveLineData(line, col, 1, 'D');
			e.EditLine = line; // spelling while typing leaves the word at the edit position alone
			e.EditCol = col;
			return e.io.TerInsertText(ch.ToString(), -1, -1, true);
		}

		/// <summary>
		/// A key that comes to the control (ProcessCmdKey takes the speed keys first, so this sees them
		/// only when called directly): a speed key carries out its command; Insert switches between
		/// insert and overwrite mode; Shift+F10 opens the context menu.
		/// </summary>
		internal void OnKeyDown(System.Windows.Forms.KeyEventArgs ev)
		{
			if (!e.TerArg.open || ev.Alt) return;
			if (ev.KeyData == Keys.Insert) e.InsertMode = !e.InsertMode;
			else if (ev.KeyData == (Keys.Shift | Keys.F10)) ShowMenuAtCaret();
			else
			{
				int cmd = SpeedKeyCommand(ev.KeyData);
				if (cmd == 0) return;
				e.mnu.KeyCommand(cmd, ev.Shift);
			}
			ev.Handled = true;
		}

		/// <summary>The command of a speed key, as ProcessCmdKey takes it: 0 for no speed key, a disabled one, or one a protected form does not allow.</summary>
		private int SpeedKeyCommand(Keys keys)
		{
			if (e.TotalSpeedKeys == 0) InitSpeedKeys();
			for (int i = 0; i < e.TotalSpeedKeys; i++)
			{
				int cmd = e.SpeedKeyCmd[i];
				if (e.SpeedKey[i] != keys || !e.SpeedKeyEnabled[i]) continue;
				if (True(e.TerFlags & 32) && !(cmd >= ID_PGUP && cmd <= ID_FILE_END) && cmd != ID_NEXT_WORD && cmd != ID_PREV_WORD && cmd != 763) continue;
				return cmd;
			}
			return 0;
		}

		/// <summary>The menu key opens the context menu at the cursor when it comes up.</summary>
		internal void OnKeyUp(System.Windows.Forms.KeyEventArgs ev)
		{
			if (!e.TerArg.open || ev.KeyCode != Keys.Apps) return;
			ShowMenuAtCaret();
			ev.Handled = true;
		}

		private void ShowMenuAtCaret()
		{
			int x, y;
			if (!e.pos.TerTextPosToPix(1, e.CurLine, e.CurCol, out x, out y)) x = y = 1;
			else y += e.pos.TerScrLineHeight(e.CurLine);
			e.mnu.ShowSubMenu(x, y, 0);
		}
		#endregion

		#region Mouse
		/// <summary>
		/// The left button puts the cursor on the character under the pointer (with Shift it stretches
		/// the selection there) and starts a drag selection, or selects the picture under it; on a drag
		/// object or the ruler it does what CCtl.Drag.cs tells. The middle button starts or ends the
		/// wheel mode of scrolling.
		/// </summary>
		internal void OnMouseDown(System.Windows.Forms.MouseEventArgs ev)
		{
			if (!e.TerArg.open) return;
			int lParam = MouseParam(ev.X, ev.Y);
			if (e.WheelShowing)
			{
				e.draw.ResetWheel();
				return;
			}
			if (ev.Button == MouseButtons.Middle)
			{
				e.draw.ActivateWheel(lParam);
				return;
			}
			if (!e.Focused) e.Focus();
			if (ev.Button != MouseButtons.Left) return;
			e.draw.KillHilightTimer();
			if (PressDragObj(ev.X, ev.Y)) return;
			e.pos.MousePos(lParam, true);
			if (True(GetKeyState(VK_SHIFT) & 0x8000))
			{
				if (e.HilightType != 2)
				{
					e.HilightType = 2;
					e.HilightBegRow = e.CurLine;
					e.HilightBegCol = e.CurCol;
				}
				e.HilightEndRow = e.MouseLine;
				e.HilightEndCol = e.MouseCol;
				e.StretchHilight = true;
			}
			else
			{
				e.HilightType = HI_NONE;
				e.StretchHilight = false;
			}
			e.DblClickHilight = e.PictureClicked = false;
			e.InputFontId = -1;
			SetCursor(e.MouseLine, e.MouseCol);
			// On the top edge of a table's column (the column cursor) the press selects the column.
			if (e.TblSelCursShowing && e.tbl.SelectCol(true)) e.StretchHilight = true;
			e.draw.ColDragBegRow = -1;
			if (!e.StretchHilight && SelectPictAt(ev.X, ev.Y)) return;
			mouseDown = true;
			e.Capture = true;
		}

		/// <summary>A double click selects the word under the pointer; dragging on stretches the selection by words' ends.</summary>
		internal void OnDoubleClick(System.Windows.Forms.MouseEventArgs ev)
		{
			if (!e.TerArg.open || ev.Button != MouseButtons.Left) return;
			e.pos.MousePos(MouseParam(ev.X, ev.Y), true);
			if (e.link.ClickLink(e.MouseLine, e.MouseCol, true)) return;
			int line1, col1, line2, col2;
			if (!e.pos.WordBounds(e.MouseLine, e.MouseCol, out line1, out col1, out line2, out col2))
			{
				OnMouseDown(ev);
				return;
			}
			e.HilightType = 2;
			e.HilightBegRow = line1;
			e.HilightBegCol = col1;
			e.HilightEndRow = e.DblClickEndRow = line2;
			e.HilightEndCol = e.DblClickEndCol = col2;
			e.DblClickHilight = true;
			e.StretchHilight = true;
			mouseDown = true;
			e.Capture = true;
			SetCursor(line2, col2);
		}

		/// <summary>Dragging with the left button stretches the selection or moves the drag object pressed; the wheel mode follows the pointer; otherwise the pointer's shape and its stop (tooltips) are kept up.</summary>
		internal void OnMouseMove(System.Windows.Forms.MouseEventArgs ev)
		{
			if (!e.TerArg.open) return;
			int lParam = MouseParam(ev.X, ev.Y);
			if (dragType != 0)
			{
				MoveDragObj(ev.X, ev.Y);
				return;
			}
			if (e.WheelShowing) e.draw.SetWheelTimer(lParam, false);
			else if (mouseDown && ev.Button == MouseButtons.Left) e.draw.TerSetHilight(ev.Button, lParam, false);
			else if (ev.Button == MouseButtons.None) e.draw.SetMouseStopTimer(lParam);
			e.draw.TerSetCursorShape(lParam, false);
		}

		/// <summary>The end of a drag: the selection stops stretching (an empty one goes), a drag object is set where it was let go. The right button opens the context menu.</summary>
		internal void OnMouseUp(System.Windows.Forms.MouseEventArgs ev)
		{
			if (!e.TerArg.open) return;
			if (ev.Button == MouseButtons.Left && dragType != 0) DropDragObj(ev.X, ev.Y);
			else if (ev.Button == MouseButtons.Left && mouseDown)
			{
				EndDrag();
				e.PaintFlag = 4;
				e.draw.PaintTer();
				e.draw.AdjustHilight();
				if (e.HilightType == HI_NONE) e.link.ClickLink(e.CurLine, e.CurCol, false);
			}
			else if (ev.Button == MouseButtons.Right && e.ContextMenu == null && e.ContextMenuStrip == null)
				e.mnu.ShowSubMenu(ev.X, ev.Y, 0);
		}

		private void EndDrag()
		{
			mouseDown = false;
			e.Capture = false;
			e.draw.KillHilightTimer();
			e.DblClickHilight = false;
			if (e.HilightType == 2 && e.StretchHilight)
			{
				e.StretchHilight = false;
				if (e.HilightBegRow == e.HilightEndRow && e.HilightBegCol == e.HilightEndCol) e.HilightType = HI_NONE;
			}
		}

		private void SetCursor(int line, int col)
		{
			EngageCaret();
			e.CurLine = line;
			e.CurCol = col;
			e.CurRow = e.CurLine - e.BeginLine;
			e.PaintFlag = 4;
			e.draw.PaintTer();
		}

		/// <summary>The wheel scrolls by the system's number of lines a notch.</summary>
		internal void OnMouseWheel(System.Windows.Forms.MouseEventArgs ev)
		{
			if (!e.TerArg.open) return;
			if (e.WheelShowing) e.draw.ResetWheel();
			DisengageCaret();
			int lines = SystemInformation.MouseWheelScrollLines;
			if (lines <= 0) lines = 3;
			ScrollLines(-ev.Delta * lines / 120);
		}
		#endregion

		#region Scrolling
		/// <summary>
		/// Scrolls the view by count lines (in page mode through the pages), no further than the last window full.
		/// The cursor stays on its line while that line is on the screen, else it moves to the nearest
		/// line on the screen.
		/// </summary>
		internal void ScrollLines(int count)
		{
			if (e.TerArg.PageMode)
			{
				e.draw.PgmScrollLines(count);
				return;
			}
			int rows = e.pos.VisibleRows();
			int begin = Math.Min(Math.Max(e.BeginLine + count, 0), e.draw.LastScrollBeginLine());
			if (begin == e.BeginLine) return;
			e.BeginLine = begin;
			int line = e.CurLine;
			if (line < begin) line = begin;
			else if (line >= begin + rows) line = Math.Min(begin + rows - 1, e.TotalLines - 1);
			if (line != e.CurLine)
			{
				e.CurLine = line;
				e.CurCol = Math.Min(e.CurCol, Math.Max(e.text[line].len - 1, 0));
			}
			e.CurRow = e.CurLine - e.BeginLine;
			e.PaintFlag = 4;
			e.draw.PaintTer();
		}

		/// <summary>The vertical scroll bar (WM_VSCROLL): lines, pages, the thumb, the top and the bottom; in the print preview, its pages.</summary>
		internal void OnVScroll(int wParam)
		{
			if (e.InPrintPreview && PreviewScroll(LOWORD(wParam))) return;
			DisengageCaret();
			int page = Math.Max(e.pos.VisibleRows() - 1, 1);
			switch (LOWORD(wParam))
			{
				case 0: ScrollLines(-1); break;
				case 1: ScrollLines(1); break;
				case 2: ScrollLines(-page); break;
				case 3: ScrollLines(page); break;
				case 4: e.draw.VerThumbPos(wParam); break;
				case 5: if (!e.draw.DrawPageBox(e.TerGr, HIWORD(wParam))) e.draw.VerThumbPos(wParam); break;
				case 6: ScrollLines(-e.BeginLine); break;
				case 7: ScrollLines(e.TotalLines); break;
				case 8: if (e.PageBoxShowing) e.draw.PaintTer(); break;
			}
		}

		/// <summary>
		/// The print preview, a scroll code of the bar (or of a page key): a line or page step shows the next
		/// or previous page, the top and the bottom the first and the last; false for the thumb's codes.
		/// </summary>
		internal bool PreviewScroll(int code)
		{
			int page;
			switch (code)
			{
				case 0: case 2: page = e.PrtCurPage - 1; break;
				case 1: case 3: page = e.PrtCurPage + 1; break;
				case 6: page = 0; break;
				case 7: page = e.TotalPages - 1; break;
				default: return false;
			}
			e.PrtCurPage = Math.Max(0, Math.Min(page, e.TotalPages - 1));
			e.draw.PaintTer();
			return true;
		}

		/// <summary>
		/// The horizontal scroll bar (WM_HSCROLL): the view's left edge moves by a quarter inch, half a
		/// window, to the thumb (its position is the edge's x) or to an end of the widest line or the
		/// page's text width.
		/// </summary>
		internal void OnHScroll(int wParam)
		{
			DisengageCaret();
			int max = Math.Max(Math.Max(DocWidth(), PageTextWidth()) - e.TerWinWidth, 0), x = e.TerWinOrgX;
			switch (LOWORD(wParam))
			{
				case 0: x -= TwipsToScrX(360); break;
				case 1: x += TwipsToScrX(360); break;
				case 2: x -= e.TerWinWidth / 2; break;
				case 3: x += e.TerWinWidth / 2; break;
				case 4:
				case 5: x = HIWORD(wParam); break;
				case 6: x = 0; break;
				case 7: x = max; break;
				default: return;
			}
			x = Math.Min(Math.Max(x, 0), max);
			if (x == e.TerWinOrgX) return;
			e.TerWinOrgX = x;
			e.draw.SetTerWindowOrg();
			e.PaintFlag = 4;
			e.draw.PaintTer();
		}

		/// <summary>The width of the document's widest line, from the left of the first frame.</summary>
		private int DocWidth()
		{
			int width = 0;
			for (int l = 0; l < e.TotalLines; l++) width = Math.Max(width, e.pos.LineX(l, e.text[l].len) - e.frame[0].ScrX);
			return width + e.frame[0].SpaceRight;
		}
		#endregion

		#region Focus and timers
		/// <summary>
		/// The default speed keys (taken before the form's own keys, ProcessCmdKey): the keys that move
		/// the cursor, alone and with Shift (which stretches the selection), Ctrl with the arrows, Home
		/// and End, Delete, Backspace, Ctrl+A, and the keys of the clipboard and of undo. Set up when
		/// the control first gets the focus or a key: keys come only to a focused control.
		/// </summary>
		internal void InitSpeedKeys()
		{
			AddSpeedKey(Keys.PageUp, ID_PGUP);
			AddSpeedKey(Keys.PageDown, ID_PGDN);
			AddSpeedKey(Keys.Up, ID_UP);
			AddSpeedKey(Keys.Down, ID_DOWN);
			AddSpeedKey(Keys.Left, ID_LEFT);
			AddSpeedKey(Keys.Right, ID_RIGHT);
			AddSpeedKey(Keys.Home, ID_LINE_BEGIN);
			AddSpeedKey(Keys.End, ID_LINE_END);
			AddSpeedKey(Keys.Control | Keys.Home, ID_FILE_BEGIN);
			AddSpeedKey(Keys.Control | Keys.End, ID_FILE_END);
			AddSpeedKey(Keys.Control | Keys.Right, ID_NEXT_WORD);
			AddSpeedKey(Keys.Control | Keys.Left, ID_PREV_WORD);
			AddSpeedKey(Keys.Delete, ID_DEL);
			AddSpeedKey(Keys.Back, ID_BACK_SPACE);
			AddSpeedKey(Keys.Control | Keys.A, ID_SELECT_ALL);
			AddSpeedKey(Keys.Control | Keys.X, (int)MenuCommand.Cut);
			AddSpeedKey(Keys.Shift | Keys.Delete, (int)MenuCommand.Cut);
			AddSpeedKey(Keys.Control | Keys.C, (int)MenuCommand.Copy);
			AddSpeedKey(Keys.Control | Keys.Insert, (int)MenuCommand.Copy);
			AddSpeedKey(Keys.Control | Keys.V, (int)MenuCommand.Paste);
			AddSpeedKey(Keys.Shift | Keys.Insert, (int)MenuCommand.Paste);
			AddSpeedKey(Keys.Control | Keys.Z, (int)MenuCommand.Undo);
			AddSpeedKey(Keys.Control | Keys.Y, (int)MenuCommand.Redo);
		}

		/// <summary>A speed key for a command; a key that moves the cursor gets its Shift form too.</summary>
		private void AddSpeedKey(Keys keys, int cmd)
		{
			for (int shift = 0; shift < (CMnu.IsNavigation(cmd) ? 2 : 1) && e.TotalSpeedKeys < e.MaxSpeedKeys; shift++)
			{
				e.SpeedKey[e.TotalSpeedKeys] = shift == 0 ? keys : keys | Keys.Shift;
				e.SpeedKeyCmd[e.TotalSpeedKeys] = cmd;
				e.SpeedKeyEnabled[e.TotalSpeedKeys] = true;
				e.TotalSpeedKeys++;
			}
		}

		internal void OnGotFocus(System.EventArgs ev)
		{
			if (e.TotalSpeedKeys == 0) InitSpeedKeys();
			e.FocusLost = false;
			if (e.pos.UseCaret() && !e.CaretEnabled) InitCaret();
		}

		internal void OnLostFocus(System.EventArgs ev)
		{
			e.FocusLost = true;
			if (mouseDown) EndDrag();
			if (e.WheelShowing) e.draw.ResetWheel();
			if (e.CaretEnabled) TerDestroyCaret();
		}

		/// <summary>
		/// WM_TIMER: the drag selection scrolling past the window, the stop of the mouse (tooltips), the
		/// wheel mode's scrolling, the frames of animated pictures. The evaluation copy's message shows
		/// at the first timer.
		/// </summary>
		internal void OnTimer(int wParam, int lParam)
		{
			if (e.EvalTimerCount == 0 && !e.draw.DrawEval()) return;
			switch (wParam)
			{
				case TIMER_HILIGHT:
					if (!mouseDown) e.draw.KillHilightTimer();
					else
					{
						Point p = e.PointToClient(Control.MousePosition);
						e.draw.TerSetHilight(MouseButtons.Left, MouseParam(p.X, p.Y), true);
					}
					break;
				case TIMER_MOUSE_STOP: e.draw.MouseStopAction(); break;
				case TIMER_WHEEL_UP: ScrollLines(-1); break;
				case TIMER_WHEEL_DOWN: ScrollLines(1); break;
				default: if (wParam >= TIMER_ANIM) e.draw.DrawAnimPict(wParam); break;
			}
		}
		#endregion

		#region Drag and drop
		internal void OnDragEnter(System.Windows.Forms.DragEventArgs ev) { e.drag.DragEnter(ev); }
		internal void OnDragOver(System.Windows.Forms.DragEventArgs ev) { e.drag.DragOver(ev); }
		internal void OnDragLeave(System.EventArgs ev) { }
		internal void OnDragDrop(System.Windows.Forms.DragEventArgs ev) { e.drag.DragDrop(ev); }
		#endregion
	}
}
