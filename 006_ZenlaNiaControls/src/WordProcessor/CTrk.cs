using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Tracked changes. Text inserted or deleted and formats changed while changes are tracked carry
	/// the reviewer (e.reviewer[], entry 0 is nobody) and the time in their format (TerFont InsRev,
	/// DelRev, FmtRev with their times; FmtOrigFont is the format before the change). Accepting a
	/// change keeps it (deleted text goes), rejecting it undoes it (inserted text goes).
	/// </summary>
	internal partial class CTrk : COp
	{
		internal CTrk(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The style bit of the two lines the drawing puts through text (deleted text's look).</summary>
		private const int FNT_STRIKE2 = 524288;

		/// <summary>The colours reviewers 1, 2, ... take in turn when they have none of their own.</summary>
		private static readonly Color[] RevColors = { Color.FromArgb(192, 0, 0), Color.FromArgb(0, 0, 192), Color.FromArgb(0, 128, 0), Color.FromArgb(128, 0, 128), Color.FromArgb(0, 128, 128), Color.FromArgb(160, 80, 0) };

		/// <summary>A new entry of the reviewer table, nameless and with no colours or styles yet.</summary>
		internal int GetReviewerSlot()
		{
			if (e.TotalReviewers >= e.reviewer.Length) e.reviewer = ReAlloc(e.reviewer, e.TotalReviewers + 5);
			int slot = e.TotalReviewers++;
			e.reviewer[slot] = default(tc.StrReviewer);
			e.reviewer[slot].name = "";
			e.reviewer[slot].InsColor = e.reviewer[slot].DelColor = e.reviewer[slot].FmtColor = tc.CLR_AUTO;
			e.reviewer[slot].RtfId = -1;
			return slot;
		}

		/// <summary>
		/// Turns tracking on for reviewer uName (the current one, else the user, when empty; a new name
		/// becomes a reviewer) or off. The reviewer shows inserted and deleted text in the styles and
		/// colours given, or with useDefaultClrStyle every reviewer without colours gets its own colour,
		/// inserted text underlined, deleted text struck through twice and changed formats dotted.
		/// </summary>
		internal bool TerEnableTracking(bool enable, string uName, bool useDefaultClrStyle, int insStyle, Color insColor, int delStyle, Color delColor)
		{
			if (enable)
			{
				if (string.IsNullOrEmpty(uName))
					uName = e.TrackRev > 0 && e.TrackRev < e.TotalReviewers ? e.reviewer[e.TrackRev].name : System.Environment.UserName;
				int rev;
				for (rev = 1; rev < e.TotalReviewers; rev++) if (strcmpi(e.reviewer[rev].name, uName) == 0) break;
				if (rev == e.TotalReviewers) e.reviewer[rev = GetReviewerSlot()].name = uName;
				if (!useDefaultClrStyle)
				{
					e.reviewer[rev].InsStyle = insStyle;
					e.reviewer[rev].InsColor = insColor;
					e.reviewer[rev].DelStyle = delStyle;
					e.reviewer[rev].DelColor = delColor;
				}
				e.TrackRev = rev;
				e.TrackTime = new tc.ClsDateTime { dt = DateTime.Now };
			}
			e.TrackChanges = enable;
			if (useDefaultClrStyle)
				for (int i = 1; i < e.TotalReviewers; i++) SetDefaultLook(i);
			e.PaintFlag = 4;
			if (e.IsHandleCreated && e.TerArg.open && !e.InRtfRead) e.draw.PaintTer();
			return true;
		}

		/// <summary>
		/// Reviewer i, when it has no colours or styles, gets its own colour, inserted text underlined,
		/// deleted text struck through twice and changed formats dotted; so do the reviewers a file brings.
		/// </summary>
		internal void SetDefaultLook(int i)
		{
			if (!IsSameColor(e.reviewer[i].InsColor, tc.CLR_AUTO) || e.reviewer[i].InsStyle != 0 || e.reviewer[i].DelStyle != 0) return;
			e.reviewer[i].InsColor = e.reviewer[i].DelColor = e.reviewer[i].FmtColor = RevColors[(i - 1) % RevColors.Length];
			e.reviewer[i].InsStyle = FNT_ULINE;
			e.reviewer[i].DelStyle = FNT_STRIKE2;
			e.reviewer[i].FmtStyle = FNT_ULINEDOT;
		}

		/// <summary>The name of reviewer revId; false for nobody (0) and unknown ids.</summary>
		internal bool TerGetReviewerInfo(int revId, out string name)
		{
			name = revId > 0 && revId < e.TotalReviewers ? e.reviewer[revId].name ?? "" : "";
			return revId > 0 && revId < e.TotalReviewers;
		}

		/// <summary>
		/// Drops reviewer revId from the table, the later ones moving up a place; a reviewer whose
		/// changes are still in the text stays (false). Tracking by that reviewer stops.
		/// </summary>
		internal bool TerDeleteReviewer(int revId)
		{
			if (revId <= 0 || revId >= e.TotalReviewers) return false;
			for (int l = 0; l < e.TotalLines; l++)
			{
				if (e.PfmtId[e.text[l].pfmt].FmtRev == revId) return false;
				for (int i = 0; i < e.text[l].len; i++)
				{
					int font = GetCurCfmt(l, i);
					if (e.TerFont[font].InsRev == revId || e.TerFont[font].DelRev == revId || e.TerFont[font].FmtRev == revId) return false;
				}
			}
			for (int i = 0; i < e.TotalPfmts; i++) e.PfmtId[i].FmtRev = Renumbered(e.PfmtId[i].FmtRev, revId);
			for (int i = 0; i < e.TotalFonts; i++)
			{
				e.TerFont[i].InsRev = Renumbered(e.TerFont[i].InsRev, revId);
				e.TerFont[i].DelRev = Renumbered(e.TerFont[i].DelRev, revId);
				e.TerFont[i].FmtRev = Renumbered(e.TerFont[i].FmtRev, revId);
			}
			Array.Copy(e.reviewer, revId + 1, e.reviewer, revId, e.TotalReviewers - revId - 1);
			e.reviewer[--e.TotalReviewers] = default(tc.StrReviewer);
			if (e.TrackRev == revId)
			{
				e.TrackRev = 0;
				e.TrackChanges = false;
			}
			else if (e.TrackRev > revId) e.TrackRev--;
			return true;
		}

		/// <summary>A reviewer's number once reviewer gone has left the table (0 for gone itself).</summary>
		private static int Renumbered(int rev, int gone)
		{
			return rev == gone ? 0 : rev > gone ? rev - 1 : rev;
		}

		#region Finding changes
		/// <summary>Whether a reviewer wanted (-1 any, 0 this kind of change is not looked for) made the change of reviewer have.</summary>
		private static bool Wanted(int want, int have)
		{
			return want != 0 && have > 0 && (want < 0 || want == have);
		}

		private bool HasChange(int font, int insRev, int delRev, int fmtRev)
		{
			return Wanted(insRev, e.TerFont[font].InsRev) || Wanted(delRev, e.TerFont[font].DelRev) || Wanted(fmtRev, e.TerFont[font].FmtRev);
		}

		/// <summary>
		/// From (startLine, startCol) on, forward or back, the first character that carries (present) or
		/// does not carry a change of the kinds asked for: insRev, delRev, fmtRev name the reviewer
		/// looked for, -1 any, 0 that kind is not looked for. The position found comes back.
		/// </summary>
		internal bool TerLocateChangedChar2(int insRev, int delRev, int fmtRev, bool present, ref int startLine, ref int startCol, bool forward)
		{
			return e.fnt.Locate(f => HasChange(f, insRev, delRev, fmtRev), present, ref startLine, ref startCol, forward);
		}

		internal bool TerLocateChangedChar(int insRev, int delRev, bool present, ref int startLine, ref int startCol, bool forward)
		{
			return TerLocateChangedChar2(insRev, delRev, 0, present, ref startLine, ref startCol, forward);
		}

		/// <summary>The change a format carries: its reviewers of insertion, deletion and format change.</summary>
		private string ChangeOf(int font)
		{
			return e.TerFont[font].InsRev + "," + e.TerFont[font].DelRev + "," + e.TerFont[font].FmtRev;
		}

		private bool Changed(int l, int i)
		{
			int font = GetCurCfmt(l, i);
			return e.TerFont[font].InsRev > 0 || e.TerFont[font].DelRev > 0 || e.TerFont[font].FmtRev > 0;
		}

		/// <summary>Selects the next change after the cursor or selection (or the one before it), moving the cursor to its end.</summary>
		internal bool TerFindNextChange(bool forward, bool repaint)
		{
			int l = e.CurLine, c = e.CurCol, l1, c1, l2, c2;
			if (e.draw.TerGetSelection(out l1, out c1, out l2, out c2))
			{
				if ((l1 > l2 || (l1 == l2 && c1 > c2)) == forward)
				{
					l = l1; c = c1;
				}
				else
				{
					l = l2; c = c2;
				}
			}
			if (!forward && !StepChar(ref l, ref c, false)) return false;
			if (!TerLocateChangedChar2(-1, -1, -1, true, ref l, ref c, forward)) return false;
			CharRun(l, c, ChangeOf, out l1, out c1, out l2, out c2);
			return e.draw.SelectTerText(l1, c1, l2, c2, repaint);
		}

		/// <summary>Whether the text of line (its paragraph or cell mark aside) is all deleted text.</summary>
		internal bool TerIsDeletedLine(int line)
		{
			if (line < 0 || line >= e.TotalLines) return false;
			int len = e.text[line].len;
			if (len > 0 && (e.text[line].txt[len - 1] == e.ParaChar || e.text[line].txt[len - 1] == e.CellChar)) len--;
			if (len == 0) return false;
			for (int i = 0; i < len; i++) if (e.TerFont[GetCurCfmt(line, i)].DelRev <= 0) return false;
			return true;
		}
		#endregion

		#region Accepting and rejecting
		internal int TerAcceptChanges(bool all, bool msg, bool repaint) { return Resolve(true, all, msg, repaint); }

		internal int TerRejectChanges(bool all, bool msg, bool repaint) { return Resolve(false, all, msg, repaint); }

		/// <summary>
		/// Accepts or rejects the changes of the whole text (all), else of the selection, else the one at
		/// the cursor. Returns the number of changes (runs of text of one change, paragraphs whose
		/// format a reviewer changed); with msg, none found or how many is told to the user.
		/// </summary>
		private int Resolve(bool accept, bool all, bool msg, bool repaint)
		{
			int l1 = 0, c1 = 0, l2 = e.TotalLines - 1, c2 = e.text[l2].len;
			if (!all && !e.draw.TerGetSelection(out l1, out c1, out l2, out c2))
			{
				int l = e.CurLine, c = e.CurCol;
				if ((c >= e.text[l].len || !Changed(l, c)) && (!StepChar(ref l, ref c, false) || !Changed(l, c))) l = -1;
				if (l >= 0) CharRun(l, c, ChangeOf, out l1, out c1, out l2, out c2);
				else l2 = -1;
			}
			else if (l1 > l2 || (l1 == l2 && c1 > c2))
			{
				SwapInts(ref l1, ref l2);
				SwapInts(ref c1, ref c2);
			}
			int count = 0;
			string prev = "";
			for (int l = l1; l >= 0 && l <= l2; l++)
				for (int i = l == l1 ? c1 : 0; i < (l == l2 ? Math.Min(c2, e.text[l].len) : e.text[l].len); i++)
				{
					string key = Changed(l, i) ? ChangeOf(GetCurCfmt(l, i)) : "";
					if (key.Length > 0 && key != prev) count++;
					prev = key;
				}
			for (int l = Math.Max(l1, 0); l <= l2; l++) if (e.PfmtId[e.text[l].pfmt].FmtRev > 0 && (l == l1 || e.text[l].pfmt != e.text[l - 1].pfmt)) count++;
			if (count == 0)
			{
				if (msg) PrintError("MSG_NO_CHANGED_TEXT", accept ? "TerAcceptChanges" : "TerRejectChanges");
				return 0;
			}
			e.ud.TerSaveUndo(l1, c1, l2, c2, 'F');
			int at = RowColToAbs(l1, c1);
			for (int l = l1; l <= l2; l++)
				if (e.PfmtId[e.text[l].pfmt].FmtRev > 0)
				{
					tc.StrPfmt want = e.PfmtId[e.text[l].pfmt];
					want.FmtRev = 0;
					e.text[l].pfmt = GetParaId(ref want);
				}
			Rework(l1, c1, l2, c2, (int font, out bool gone) =>
			{
				tc.StrFont f = e.TerFont[font];
				gone = accept ? f.DelRev > 0 : f.InsRev > 0;
				if (!accept && f.FmtRev > 0 && f.FmtOrigFont >= 0 && f.FmtOrigFont < e.TotalFonts && e.TerFont[f.FmtOrigFont].InUse) return f.FmtOrigFont;
				return Revised(font, 0, 0, 0);
			});
			if (msg) ShowMessage(e.misc.MessageText(CMisc.MessageId(accept ? "MSG_CHANGES_COUNT" : "MSG_REJECT_COUNT")) + " " + count, e.ProductName, System.Windows.Forms.MessageBoxButtons.OK);
			Rewrapped(at, repaint);
			return count;
		}
		#endregion

		#region Changes while tracking
		/// <summary>
		/// The format text typed while changes are tracked takes: font inserted by the tracking reviewer
		/// now. Without tracking, font itself.
		/// </summary>
		internal int TrackInsFont(int font)
		{
			if (!e.TrackChanges || e.TrackRev <= 0 || e.TrackRev >= e.TotalReviewers) return font;
			e.TrackTime = new tc.ClsDateTime { dt = DateTime.Now };
			return Revised(font, e.TrackRev, 0, -1);
		}

		/// <summary>
		/// A deletion from (line1, col1) up to (line2, col2) while changes are tracked: the text stays,
		/// marked deleted by the tracking reviewer, but what that reviewer inserted goes; of a selection of
		/// table cells, the range's text in the cells shown selected (CTbl.MarkCells) alone. The cursor goes
		/// past the text when it stood at its start (a forward delete), else to its start. False when
		/// changes are not tracked: the text is to be deleted as usual.
		/// </summary>
		internal bool TrackDelete(int line1, int col1, int line2, int col2, bool repaint)
		{
			if (!e.TrackChanges || e.TrackRev <= 0 || e.TrackRev >= e.TotalReviewers) return false;
			bool cells = e.tbl.TerIsTableSelected();
			bool forward = e.CurLine == line1 && e.CurCol == col1;
			int at = RowColToAbs(line1, col1), end = RowColToAbs(line2, col2);
			e.ud.TerSaveUndo(line1, col1, line2, col2, 'D');
			e.TrackTime = new tc.ClsDateTime { dt = DateTime.Now };
			int rev = e.TrackRev;
			int gone = Rework(line1, col1, line2, col2, (int font, out bool go) =>
			{
				go = e.TerFont[font].InsRev == rev;
				return go || e.TerFont[font].DelRev > 0 ? font : Revised(font, -1, rev, -1);
			}, cells);
			Rewrapped(forward ? end - gone : at, repaint);
			return true;
		}

		/// <summary>
		/// The format a format change while changes are tracked gives: font, changed by the tracking
		/// reviewer from orig (or from what orig was changed from). Without tracking, font itself.
		/// </summary>
		internal int TrackFmtFont(int orig, int font)
		{
			if (!e.TrackChanges || e.TrackRev <= 0 || e.TrackRev >= e.TotalReviewers || orig == font) return font;
			if ((e.TerFont[font].style & FNT_PICT) != 0) return font;
			e.TrackTime = new tc.ClsDateTime { dt = DateTime.Now };
			int from = e.TerFont[orig].FmtRev > 0 ? e.TerFont[orig].FmtOrigFont : orig;
			return e.fnt.ChangedFont(font, (ref tc.StrFont f) => { f.FmtRev = e.TrackRev; f.FmtTime = e.TrackTime; f.FmtOrigFont = from; });
		}

		/// <summary>
		/// The format like font with the reviewers of insertion, deletion and format change given (-1
		/// keeps one); a picture is changed in place.
		/// </summary>
		private int Revised(int font, int insRev, int delRev, int fmtRev)
		{
			CFnt.FontChange change = (ref tc.StrFont f) =>
			{
				if (insRev >= 0) { f.InsRev = insRev; f.InsTime = insRev > 0 ? e.TrackTime : null; }
				if (delRev >= 0) { f.DelRev = delRev; f.DelTime = delRev > 0 ? e.TrackTime : null; }
				if (fmtRev >= 0) { f.FmtRev = fmtRev; if (fmtRev == 0) { f.FmtTime = null; f.FmtOrigFont = 0; } }
			};
			if ((e.TerFont[font].style & FNT_PICT) == 0) return e.fnt.ChangedFont(font, change);
			change(ref e.TerFont[font]);
			return font;
		}

		private delegate int Fate(int font, out bool gone);

		/// <summary>
		/// Goes over the characters from (l1, c1) up to (l2, c2): each takes the format fate gives its
		/// own, or goes when fate says so (the marks that hold tables, sections, headers and the
		/// document's end stay); with cells, only those in marked cells (CTbl.InMarkedCell). Returns the
		/// number of characters gone; emptied lines go too.
		/// </summary>
		private int Rework(int l1, int c1, int l2, int c2, Fate fate, bool cells = false)
		{
			Dictionary<int, int> made = new Dictionary<int, int>();
			HashSet<int> goes = new HashSet<int>();
			int gone = 0;
			for (int l = Math.Min(l2, e.TotalLines - 1); l >= l1; l--)
			{
				int from = l == l1 ? c1 : 0, to = l == l2 ? Math.Min(c2, e.text[l].len) : e.text[l].len;
				if (from >= to || (cells && !e.tbl.InMarkedCell(l))) continue;
				OpenCfmt(l);
				bool last = l == e.TotalLines - 1;
				for (int i = to - 1; i >= from; i--)
				{
					int font = e.text[l].fmt[i], to2;
					if (!made.TryGetValue(font, out to2))
					{
						bool go;
						made[font] = to2 = fate(font, out go);
						if (go) goes.Add(font);
					}
					char ch = e.text[l].txt[i];
					if (goes.Contains(font) && !e.blk.StructureMark(ch) && !(last && i == e.text[l].len - 1))
					{
						DeleteChars(l, i, l, i + 1);
						gone++;
					}
					else e.text[l].fmt[i] = (ushort)to2;
				}
				if (l < e.TotalLines) CloseCfmt(l);
			}
			return gone;
		}

		/// <summary>After a rework the text is wrapped again, the cursor put at absolute offset at and the document counts as modified.</summary>
		private void Rewrapped(int at, bool repaint)
		{
			e.HilightType = HI_NONE;
			e.StretchHilight = false;
			e.fnt.Reformat(0, e.TotalLines, false);
			AbsToRowCol(at, out e.CurLine, out e.CurCol);
			if (e.BeginLine > e.CurLine) e.BeginLine = e.CurLine;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
		}
		#endregion
	}
}
