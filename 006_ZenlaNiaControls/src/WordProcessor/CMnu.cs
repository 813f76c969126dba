using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Commands (menu, speed keys, the Command property, WM_COMMAND 2737) and the control's context
	/// menu. The navigation commands move the cursor and, with Shift held, stretch the selection
	/// from where it began (HilightBegRow/Col) to the cursor.
	/// </summary>
	internal partial class CMnu : COp
	{
		internal CMnu(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>Set by TerIgnoreCommand while a command is under way: the command is dropped.</summary>
		private bool ignoreCommand;

		/// <summary>Carries out command id; Shift (the keyboard's state) makes a navigation command extend the selection.</summary>
		internal bool ProcessCommand(int id)
		{
			return KeyCommand(id, True(GetKeyState(VK_SHIFT) & 0x8000));
		}

		/// <summary>Carries out command id (e.CommandId while it runs); extend: Shift is held, a navigation command stretches the selection.</summary>
		internal bool KeyCommand(int id, bool extend)
		{
			int save = e.CommandId;
			e.CommandId = id;
			try { return RunCommand(id, extend && IsNavigation(id)); }
			finally { e.CommandId = save; }
		}

		private bool RunCommand(int id, bool extend)
		{
			if (!e.TerArg.open) return false;
			if (ignoreCommand)
			{
				ignoreCommand = false;
				return false;
			}
			// In the print preview PageUp/PageDown and Home/End turn its pages as the bar's page steps, top and bottom do.
			int previewCode = id == ID_PGUP ? 2 : id == ID_PGDN ? 3 : id == ID_LINE_BEGIN ? 6 : id == ID_LINE_END ? 7 : -1;
			if (e.InPrintPreview && previewCode >= 0) return e.ctl.PreviewScroll(previewCode);
			if (!IsViewCommand(id)) EngageCaret(); // a command but a view command brings the view back to the cursor
			if (IsNavigation(id)) return Navigate(id, extend);
			if (IsViewCommand(id)) return ProcessViewCommand(id);
			switch (id)
			{
				case ID_DEL: return DeleteChar(false);
				case ID_BACK_SPACE: return DeleteChar(true);
				case ID_SELECT_ALL: return SelectAll();
				case (int)MenuCommand.Cut: e.Cut(); return true;
				case (int)MenuCommand.Copy: e.Copy(); return true;
				case (int)MenuCommand.Paste: e.Paste(); return true;
				case (int)MenuCommand.PasteAsText: e.PasteText(); return true;
				case (int)MenuCommand.Undo: return e.ud.TerUndo();
				case (int)MenuCommand.Redo: return e.ud.TerRedo();
				case (int)MenuCommand.FileOpen: return OpenFile();
				case (int)MenuCommand.Save: return e.SaveFile(false, e.DocName);
				case (int)MenuCommand.SaveAs: return e.SaveFile(true, e.DocName);
				case 643:
				case 645:
					return ProcessPrintCommand(id);
			}
			if (id == ID_NEXT_CELL || id == ID_PREV_CELL || (id >= 694 && id <= 705)) return ProcessTableCommand(id);
			if ((id >= 647 && id <= 785) || (id >= 633 && id <= 635)) return ProcessFormatCommand(id);
			return false;
		}

		/// <summary>The commands that move the cursor.</summary>
		internal static bool IsNavigation(int id)
		{
			return (id >= ID_PGUP && id <= ID_RIGHT) || (id >= ID_LINE_BEGIN && id <= ID_FILE_END) || id == ID_NEXT_WORD || id == ID_PREV_WORD;
		}

		/// <summary>Drops the command under way (a host may call it when it hears of a command before it is carried out).</summary>
		internal bool TerIgnoreCommand()
		{
			if (e.CommandId == 0) return false;
			ignoreCommand = true;
			return true;
		}

		#region Navigation
		private bool Navigate(int id, bool extend)
		{
			if (extend)
			{
				if (e.HilightType != 2)
				{
					e.HilightType = 2;
					e.HilightEndRow = e.HilightBegRow = e.CurLine;
					e.HilightEndCol = e.HilightBegCol = e.CurCol;
				}
				e.StretchHilight = true;
			}
			else e.draw.TerSetCharHilight();

			int line = e.CurLine, col = e.CurCol, last = e.TotalLines - 1;
			switch (id)
			{
				case ID_LEFT:
				case ID_RIGHT:
					StepOverHidden(id == ID_RIGHT, ref line, ref col);
					break;
				case ID_UP:
				case ID_DOWN:
				case ID_PGUP:
				case ID_PGDN:
					int rows = id == ID_UP || id == ID_DOWN ? 1 : Math.Max(e.pos.VisibleRows() - 1, 1);
					if (id == ID_UP || id == ID_PGUP) rows = -rows;
					int x = e.pos.LineX(line, col);
					line = id == ID_UP || id == ID_DOWN ? e.pos.LineBeside(line, x, id == ID_DOWN) : Math.Min(Math.Max(line + rows, 0), last);
					if (id == ID_PGUP || id == ID_PGDN) e.BeginLine = Math.Min(Math.Max(e.BeginLine + rows, 0), last);
					col = e.pos.TerGetVisibleCol(line, e.pos.ColAtX(line, x));
					break;
				case ID_LINE_BEGIN:
					col = e.pos.TerGetVisibleCol(line, 0);
					break;
				case ID_LINE_END:
					col = e.pos.TerGetVisibleCol(line, Math.Max(e.text[line].len - 1, 0));
					break;
				case ID_FILE_BEGIN:
					line = 0;
					col = e.pos.TerGetVisibleCol(line, 0);
					break;
				case ID_FILE_END:
					line = last;
					col = Math.Max(e.text[last].len - 1, 0);
					break;
				case ID_NEXT_WORD:
					NextWord(ref line, ref col);
					break;
				case ID_PREV_WORD:
					PrevWord(ref line, ref col);
					break;
			}
			// In page mode, while they are not edited, the cursor passes over the headers' and footers' lines the
			// way it went; before the body's start (Ctrl+Home, Left or Up there) it goes to the body's first line.
			// Carried back it stands at the line's end, carried forward at its start.
			if (e.TerArg.PageMode && !e.EditPageHdrFtr && IsHdrFtrLine(line))
			{
				int step = line < e.CurLine ? -1 : 1, hdrFtr = line;
				while (line > 0 && line < last && IsHdrFtrLine(line)) line += step;
				while (line < last && IsHdrFtrLine(line)) line++;
				col = e.pos.TerGetVisibleCol(line, line < hdrFtr ? Math.Max(e.text[line].len - 1, 0) : 0);
			}
			e.CurLine = line;
			e.CurCol = col;
			if (e.HilightType == 2 && e.StretchHilight) e.draw.SyncHilight();
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>Steps one character forward or back, over hidden text.</summary>
		private void StepOverHidden(bool next, ref int line, ref int col)
		{
			int l = line, c = col;
			while (e.pos.TerGetLineCol(next, ref l, ref c))
			{
				line = l;
				col = c;
				if (c >= e.text[l].len || !HiddenText(GetCurCfmt(l, c))) break;
			}
		}

		private char CharAt(int line, int col)
		{
			return col < e.text[line].len ? e.text[line].txt[col] : e.ParaChar;
		}

		private bool IsSpace(char ch) { return ch == ' ' || ch == '\t' || ch == 0xA0; }

		/// <summary>To the start of the next word: past the word (or run of punctuation, or mark) at the cursor and the spaces after it.</summary>
		private void NextWord(ref int line, ref int col)
		{
			char ch = CharAt(line, col);
			bool word = e.pos.IsWordChar(ch);
			if (!IsSpace(ch))
			{
				if (ch < ' ') e.pos.TerGetLineCol(true, ref line, ref col);
				else
					while (!IsSpace(ch) && ch >= ' ' && e.pos.IsWordChar(ch) == word && e.pos.TerGetLineCol(true, ref line, ref col))
						ch = CharAt(line, col);
			}
			while (IsSpace(CharAt(line, col)) && e.pos.TerGetLineCol(true, ref line, ref col)) ;
		}

		/// <summary>To the start of the word (or run of punctuation) before the cursor, over the spaces before it.</summary>
		private void PrevWord(ref int line, ref int col)
		{
			int l = line, c = col;
			if (!e.pos.TerGetLineCol(false, ref l, ref c)) return;
			while (IsSpace(CharAt(l, c)))
			{
				line = l;
				col = c;
				if (!e.pos.TerGetLineCol(false, ref l, ref c)) return;
			}
			char ch = CharAt(l, c);
			line = l;
			col = c;
			if (ch < ' ') return;
			bool word = e.pos.IsWordChar(ch);
			while (e.pos.TerGetLineCol(false, ref l, ref c))
			{
				ch = CharAt(l, c);
				if (ch < ' ' || IsSpace(ch) || e.pos.IsWordChar(ch) != word) break;
				line = l;
				col = c;
			}
		}
		#endregion

		#region Editing
		/// <summary>Delete (the character at the cursor) or Backspace (the one before it); the selection instead when there is one.</summary>
		private bool DeleteChar(bool before)
		{
			if (e.HilightType != HI_NONE && e.blk.TerDeleteBlock(true)) return true;
			e.HilightType = HI_NONE;
			int line = e.CurLine, col = e.CurCol;
			if (before && !e.pos.TerGetLineCol(false, ref line, ref col)) return false;
			int line2 = line, col2 = col;
			if (!e.pos.TerGetLineCol(true, ref line2, ref col2)) return false;
			return e.blk.DeleteText(line, col, line2, col2, true);
		}

		/// <summary>Replaces the document with a file the user picks (RTF, DOCX or text).</summary>
		private bool OpenFile()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Documents (*.rtf;*.docx;*.txt)|*.rtf;*.docx;*.txt|All files (*.*)|*.*";
				dialog.InitialDirectory = e.DocDir;
				if (dialog.ShowDialog(e) != DialogResult.OK) return false;
				e.ReadTerFile(dialog.FileName);
			}
			return true;
		}

		/// <summary>Selects the whole document up to its last paragraph mark; the cursor goes to the end.</summary>
		private bool SelectAll()
		{
			int last = e.TotalLines - 1, end = Math.Max(e.text[last].len - 1, 0);
			return e.draw.SelectTerText(0, 0, last, end, e.IsHandleCreated);
		}
		#endregion

		#region Menus
		/// <summary>
		/// Shows a menu at (x, y) of the client area ((0, 0): at the mouse pointer). Menu 0 is the
		/// control's menu of edit commands; a menu the host gave the control (ContextMenuStrip or
		/// ContextMenu) is shown in its place. False for a menu the control does not have.
		/// </summary>
		internal bool TerShowSubMenu(int id, int x, int y)
		{
			if (id != 0 || !e.IsHandleCreated) return false;
			if (x == 0 && y == 0)
			{
				Point p = e.PointToClient(Control.MousePosition);
				x = p.X;
				y = p.Y;
			}
			if (e.ContextMenuStrip != null) e.ContextMenuStrip.Show(e, x, y);
			else if (e.ContextMenu != null) e.ContextMenu.Show(e, new Point(x, y));
			else
			{
				ContextMenu menu = new ContextMenu();
				AddItem(menu, ZenlaNia.Resources.Tools.Cut, 628);
				AddItem(menu, ZenlaNia.Resources.Tools.Copy, 629);
				AddItem(menu, ZenlaNia.Resources.Tools.Paste, 630);
				AddItem(menu, "-", 0);
				AddItem(menu, ZenlaNia.Resources.Tools.Delete, ID_DEL);
				AddItem(menu, "-", 0);
				AddItem(menu, ZenlaNia.Resources.Tools.SelectAll, ID_SELECT_ALL);
				RefreshItems(menu, EventArgs.Empty);
				menu.Show(e, new Point(x, y));
			}
			return true;
		}

		internal void ShowSubMenu(int x, int y, int id) { TerShowSubMenu(id, x, y); }

		/// <summary>Adds a menu item that carries out command cmdId; it is enabled, and checked, as the command can be when its menu opens.</summary>
		internal void TerAddMenuItem(MenuItem parent, string text, int cmdId)
		{
			AddItem(parent, text, cmdId);
			parent.Popup -= RefreshItems;
			parent.Popup += RefreshItems;
		}

		private void AddItem(Menu parent, string text, int cmdId)
		{
			OurMenuItem item = new OurMenuItem();
			item.Text = text;
			item.CmdId = cmdId;
			if (cmdId != 0) item.Click += (sender, args) => e.TerCommand(((OurMenuItem)sender).CmdId);
			parent.MenuItems.Add(item);
		}

		private void RefreshItems(object sender, EventArgs args)
		{
			foreach (MenuItem item in ((Menu)sender).MenuItems)
			{
				OurMenuItem our = item as OurMenuItem;
				if (our == null || our.CmdId == 0) continue;
				our.Enabled = e.TerMenuEnable2(our.CmdId);
				our.Checked = e.TerMenuSelect2(our.CmdId);
			}
		}
		#endregion
	}
}
