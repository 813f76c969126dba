using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Undo and redo. Before a change, TerSaveUndo keeps the document as it stands (lines with their
	/// tags, formats, paragraph formats, styles, tables, sections, frames and drawing objects,
	/// comments, cursor and selection); the calls that carry the same e.UndoRef (one edit, or
	/// the keys typed between two paints) keep one state. Undo puts the last kept state back and keeps
	/// the state it replaces for Redo.
	/// </summary>
	internal partial class CUndo : COp
	{
		internal CUndo(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The document at one moment.</summary>
		private sealed class State
		{
			internal tc.StrLine[] text;
			internal tc.StrFont[] font;
			internal tc.StrCell[] cell;
			internal tc.StrCellAux[] CellAux;
			internal tc.StrTableRow[] TableRow;
			internal tc.StrTableAux[] TableAux;
			internal tc.StrSect[] sect;
			internal tc.StrSect1[] sect1;
			internal tc.StrParaFrame[] frame;
			internal tc.StrPfmt[] pfmt;
			internal tc.StrStyle[] style;
			internal tc.ClsStory[] story;
			internal int TotalFonts, TotalCells, TotalTableRows, TotalSects, TotalParaFrames, TotalPfmts, TotalSID, TotalStories, WmParaFID;
			internal bool WmWashed;
			internal int CurLine, CurCol, BeginLine, HilightType, HilightBegRow, HilightBegCol, HilightEndRow, HilightEndCol;
		}

		private readonly List<State> undo = new List<State>();
		private readonly List<State> redo = new List<State>();
		private int maxUndo = 100;
		// The e.UndoRef of the change the last kept state was kept for.
		private int keptRef = -1;
		// CanUndo and CanRedo as the host heard of them last.
		private bool toldUndo, toldRedo;

		internal bool CanUndo { get { return undo.Count > 0; } }
		internal bool CanRedo { get { return redo.Count > 0; } }

		/// <summary>
		/// Keeps the document as it stands before a change of the text from (begLine, begCol) to
		/// (endLine, endCol) of the given type ('I' insert, 'D' delete, ...). The whole document is
		/// kept, so one kept state undoes a change of any kind; a call with the e.UndoRef of the state
		/// kept last belongs to that change and keeps nothing more.
		/// </summary>
		internal bool TerSaveUndo(int begLine, int begCol, int endLine, int endCol, char type)
		{
			if (e.InUndo || maxUndo <= 0) return true;
			if (undo.Count > 0 && keptRef == e.UndoRef) return true;
			undo.Add(Take());
			if (undo.Count > maxUndo) undo.RemoveAt(0);
			redo.Clear();
			keptRef = e.UndoRef;
			TellToolBar();
			return true;
		}

		/// <summary>Sets how many changes can be undone (0: none are kept); the oldest kept ones beyond it are dropped.</summary>
		internal bool TerSetMaxUndo(int newMaxUndoLimit)
		{
			if (newMaxUndoLimit < 0) return false;
			maxUndo = newMaxUndoLimit;
			while (undo.Count > maxUndo) undo.RemoveAt(0);
			while (redo.Count > maxUndo) redo.RemoveAt(0);
			TellToolBar();
			return true;
		}

		/// <summary>Forgets every kept state: a new document has nothing to undo or redo.</summary>
		internal void TerClearUndo()
		{
			undo.Clear();
			redo.Clear();
			keptRef = -1;
			TellToolBar();
		}

		/// <summary>Puts back the document as it was before the last change; false when nothing is kept.</summary>
		internal bool TerUndo()
		{
			return Swap(undo, redo);
		}

		/// <summary>Does again the change the last undo took back; false when nothing was undone.</summary>
		internal bool TerRedo()
		{
			return Swap(redo, undo);
		}

		private bool Swap(List<State> from, List<State> to)
		{
			if (from.Count == 0 || e.TerArg.ReadOnly) return false;
			State state = from[from.Count - 1];
			from.RemoveAt(from.Count - 1);
			to.Add(Take());
			Put(state);
			keptRef = -1;
			e.UndoRef++;
			TellToolBar();
			return true;
		}

		/// <summary>The host hears (update-toolbar) when what can be undone or redone has changed since it last heard, as it hears of a cursor move.</summary>
		private void TellToolBar()
		{
			if (CanUndo == toldUndo && CanRedo == toldRedo) return;
			toldUndo = CanUndo;
			toldRedo = CanRedo;
			e.SendMessageToParent(2729, (int)e.hTerWnd, 0, false);
		}

		private State Take()
		{
			State s = new State();
			s.text = new tc.StrLine[e.TotalLines];
			for (int i = 0; i < e.TotalLines; i++)
			{
				s.text[i] = e.text[i];
				if (e.text[i].txt != null) s.text[i].txt = (char[])e.text[i].txt.Clone();
				if (e.text[i].fmt != null) s.text[i].fmt = (ushort[])e.text[i].fmt.Clone();
				if (e.text[i].tabw != null) s.text[i].tabw = e.text[i].tabw.Copy();
			}
			s.font = (tc.StrFont[])e.TerFont.Clone();
			s.cell = (tc.StrCell[])e.cell.Clone();
			for (int i = 0; i < s.cell.Length; i++)
			{
				if (s.cell[i].BorderColor != null) s.cell[i].BorderColor = (Color[])s.cell[i].BorderColor.Clone();
				if (s.cell[i].BorderWidth != null) s.cell[i].BorderWidth = (int[])s.cell[i].BorderWidth.Clone();
			}
			s.CellAux = (tc.StrCellAux[])e.CellAux.Clone();
			s.TableRow = (tc.StrTableRow[])e.TableRow.Clone();
			for (int i = 0; i < s.TableRow.Length; i++)
			{
				if (s.TableRow[i].BorderColor != null) s.TableRow[i].BorderColor = (Color[])s.TableRow[i].BorderColor.Clone();
				if (s.TableRow[i].BorderWidth != null) s.TableRow[i].BorderWidth = (int[])s.TableRow[i].BorderWidth.Clone();
			}
			s.TableAux = (tc.StrTableAux[])e.TableAux.Clone();
			s.sect = (tc.StrSect[])e.TerSect.Clone();
			for (int i = 0; i < e.TotalSects; i++) s.sect[i] = e.TerSect[i].Copy();
			s.sect1 = (tc.StrSect1[])e.TerSect1.Clone();
			s.frame = (tc.StrParaFrame[])e.ParaFrame.Clone();
			for (int i = 0; i < s.frame.Length; i++)
				if (s.frame[i].pPoint != null) s.frame[i].pPoint = (Point[])s.frame[i].pPoint.Clone();
			s.pfmt = (tc.StrPfmt[])e.PfmtId.Clone();
			s.style = (tc.StrStyle[])e.StyleId.Clone();
			s.story = new tc.ClsStory[e.story.Length];
			for (int i = 0; i < e.TotalStories && i < e.story.Length; i++) s.story[i] = e.story[i] == null ? null : e.story[i].Copy();
			s.TotalFonts = e.TotalFonts;
			s.TotalCells = e.TotalCells;
			s.TotalTableRows = e.TotalTableRows;
			s.TotalSects = e.TotalSects;
			s.TotalParaFrames = e.TotalParaFrames;
			s.TotalPfmts = e.TotalPfmts;
			s.TotalSID = e.TotalSID;
			s.TotalStories = e.TotalStories;
			s.WmParaFID = e.WmParaFID;
			s.WmWashed = e.WmWashed;
			s.CurLine = e.CurLine;
			s.CurCol = e.CurCol;
			s.BeginLine = e.BeginLine;
			s.HilightType = e.HilightType;
			s.HilightBegRow = e.HilightBegRow;
			s.HilightBegCol = e.HilightBegCol;
			s.HilightEndRow = e.HilightEndRow;
			s.HilightEndCol = e.HilightEndCol;
			return s;
		}

		/// <summary>The kept entries copied over the present ones (the table keeps its size when it has grown since).</summary>
		private static T[] Restore<T>(T[] present, T[] kept)
		{
			if (present == null || present.Length < kept.Length) return kept;
			Array.Copy(kept, present, kept.Length);
			return present;
		}

		/// <summary>Makes state the document's; the tables only grow, so the kept entries are copied over the present ones.</summary>
		private void Put(State s)
		{
			e.InUndo = true;
			try
			{
				for (int i = s.text.Length; i < e.TotalLines; i++) e.init.FreeLine(i);
				CheckLineLimit(s.text.Length);
				Array.Copy(s.text, e.text, s.text.Length);
				e.TotalLines = s.text.Length;
				Array.Copy(s.font, e.TerFont, s.font.Length);
				Array.Copy(s.cell, e.cell, s.cell.Length);
				Array.Copy(s.CellAux, e.CellAux, s.CellAux.Length);
				Array.Copy(s.TableRow, e.TableRow, s.TableRow.Length);
				Array.Copy(s.TableAux, e.TableAux, s.TableAux.Length);
				Array.Copy(s.sect, e.TerSect, s.sect.Length);
				Array.Copy(s.sect1, e.TerSect1, s.sect1.Length);
				e.ParaFrame = Restore(e.ParaFrame, s.frame);
				e.PfmtId = Restore(e.PfmtId, s.pfmt);
				e.StyleId = Restore(e.StyleId, s.style);
				e.story = Restore(e.story, s.story);
				e.TotalFonts = s.TotalFonts;
				e.TotalCells = s.TotalCells;
				e.TotalTableRows = s.TotalTableRows;
				e.TotalSects = s.TotalSects;
				e.TotalParaFrames = s.TotalParaFrames;
				e.TotalPfmts = s.TotalPfmts;
				e.TotalSID = s.TotalSID;
				e.TotalStories = s.TotalStories;
				e.WmParaFID = s.WmParaFID;
				e.WmWashed = s.WmWashed;
				RecreateFonts(MeasureGraphics());
				e.CurLine = s.CurLine;
				e.CurCol = s.CurCol;
				e.BeginLine = s.BeginLine;
				e.HilightType = s.HilightType;
				e.HilightBegRow = s.HilightBegRow;
				e.HilightBegCol = s.HilightBegCol;
				e.HilightEndRow = s.HilightEndRow;
				e.HilightEndCol = s.HilightEndCol;
				WordWrap(0, e.TotalLines);
			}
			finally
			{
				e.InUndo = false;
			}
			e.TerArg.modified++;
			e.PaintFlag = 4;
			if (e.IsHandleCreated && e.TerArg.open) e.Invalidate();
			e.FireModified(e);
		}
	}
}
