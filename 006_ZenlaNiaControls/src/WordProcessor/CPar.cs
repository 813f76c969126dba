using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CPar : COp
	{
		internal CPar(WordProcessorControl Tern) : base(Tern) { }
		/// <summary>Moves the indents of the paragraphs the selection touches by the twips given; the left indent stays at 0 or more, and the first line does not start left of 0.</summary>
		internal bool ParaIndentTwips(int deltaLeft, int deltaRight, int deltaFirst, bool repaint)
		{
			return ApplyParaChange(pfmt =>
			{
				tc.StrPfmt want = e.PfmtId[pfmt];
				want.LeftIndentTwips = Math.Max(want.LeftIndentTwips + deltaLeft, 0);
				want.RightIndentTwips += deltaRight;
				want.FirstIndentTwips = Math.Max(want.FirstIndentTwips + deltaFirst, -want.LeftIndentTwips);
				return GetParaId(ref want);
			}, repaint);
		}
		/// <summary>The id of a tab table equal to tabs (its stops in the order of their positions), adding it when there is none; 0 for no stops.</summary>
		internal int TerCreateTabId(tc.StrTab tabs)
		{
			if (tabs.count <= 0) return 0;
			tc.StrTab sorted = new tc.StrTab { count = tabs.count, pos = new int[tabs.count], type = new int[tabs.count], flags = new int[tabs.count] };
			int[] order = new int[tabs.count];
			for (int k = 0; k < tabs.count; k++) order[k] = k;
			Array.Sort(CopyArray(tabs.pos, 0, tabs.count), order);
			for (int k = 0; k < tabs.count; k++)
			{
				sorted.pos[k] = tabs.pos[order[k]];
				sorted.type[k] = tabs.type == null ? 0 : tabs.type[order[k]];
				sorted.flags[k] = tabs.flags == null ? 0 : tabs.flags[order[k]];
			}
			return GetTabId(ref sorted);
		}
		internal bool TerGetParaInfo(int lineNo, out int leftIndent, out int rightIndent, out int firstIndent, out int tabId, out int styId, out int auxId, out int shading, out int pflags, out int spaceBefore, out int spaceAfter, out int spaceBetween, out int flags)
		{
			int aux1Id;
			System.Drawing.Color bkColor;
			return TerGetParaInfo2(lineNo, out leftIndent, out rightIndent, out firstIndent, out tabId, out styId, out auxId, out shading, out pflags, out spaceBefore, out spaceAfter, out spaceBetween, out flags, out aux1Id, out bkColor);
		}
		internal bool TerGetParaInfo2(int lineNo, out int leftIndent, out int rightIndent, out int firstIndent, out int tabId, out int styId, out int auxId, out int shading, out int pflags, out int spaceBefore, out int spaceAfter, out int spaceBetween, out int flags, out int aux1Id, out System.Drawing.Color bkColor)
		{
			return TerGetParaInfo3(lineNo, false, out leftIndent, out rightIndent, out firstIndent, out tabId, out styId, out auxId, out shading, out pflags, out spaceBefore, out spaceAfter, out spaceBetween, out flags, out aux1Id, out bkColor);
		}
		internal bool TerGetParaInfo3(int lineNo, bool isStyleItem, out int leftIndent, out int rightIndent, out int firstIndent, out int tabId, out int styId, out int auxId, out int shading, out int pflags, out int spaceBefore, out int spaceAfter, out int spaceBetween, out int flags, out int aux1Id, out System.Drawing.Color bkColor)
		{
			int lineSpacing;
			return TerGetParaInfo4(lineNo, isStyleItem, out leftIndent, out rightIndent, out firstIndent, out tabId, out styId, out auxId, out shading, out pflags, out spaceBefore, out spaceAfter, out spaceBetween, out flags, out aux1Id, out bkColor, out lineSpacing);
		}
		/// <summary>
		/// The paragraph format of line lineNo: indents, spacing before, after and between lines in
		/// twips (spacing between negative for an exact height), the line spacing in percent above
		/// single, flags (ParagraphInfo), pflags and the ids of its tabs, style and others. False for a
		/// line not in the document. With isStyleItem, lineNo is a paragraph style, whose format it gives.
		/// </summary>
		internal bool TerGetParaInfo4(int lineNo, bool isStyleItem, out int leftIndent, out int rightIndent, out int firstIndent, out int tabId, out int styId, out int auxId, out int shading, out int pflags, out int spaceBefore, out int spaceAfter, out int spaceBetween, out int flags, out int aux1Id, out System.Drawing.Color bkColor, out int lineSpacing)
		{
			int pfmt = ParaOf(lineNo, isStyleItem);
			bool found = pfmt >= 0;
			tc.StrPfmt p = e.PfmtId[found ? pfmt : 0];
			leftIndent = p.LeftIndentTwips;
			rightIndent = p.RightIndentTwips;
			firstIndent = p.FirstIndentTwips;
			tabId = p.TabId;
			styId = p.StyId;
			auxId = p.AuxId;
			shading = p.shading;
			pflags = p.pflags;
			spaceBefore = p.SpaceBefore;
			spaceAfter = p.SpaceAfter;
			spaceBetween = p.SpaceBetween;
			flags = p.flags;
			aux1Id = p.Aux1Id;
			bkColor = p.BkColor;
			lineSpacing = p.LineSpacing;
			return found;
		}
		/// <summary>The number of tab stops of line's paragraph; for tabNo 0 or more also that stop's position (twips), type (0 left, 1 right, 2 centre, 3 decimal) and leader (1 dots, 2 hyphens, 4 underline).</summary>
		internal int TerGetTabStop(int line, int tabNo, out int pPos, out int pType, out int pFlag)
		{
			pPos = pType = pFlag = 0;
			if (line < 0 || line >= e.TotalLines) return 0;
			tc.StrTab tabs = TabsOf(e.text[line].pfmt);
			if (tabNo >= 0 && tabNo < tabs.count)
			{
				pPos = tabs.pos[tabNo];
				pType = tabs.type[tabNo];
				pFlag = tabs.flags[tabNo];
			}
			return tabs.count;
		}
		/// <summary>Sets the indents (twips; -1 keeps one) of the paragraphs the selection touches; a negative first indent hangs.</summary>
		internal bool TerSetParaIndent(int left, int right, int first, bool repaint)
		{
			return ApplyParaChange(pfmt =>
			{
				tc.StrPfmt want = e.PfmtId[pfmt];
				if (left != -1) want.LeftIndentTwips = left;
				if (right != -1) want.RightIndentTwips = right;
				if (first != -1) want.FirstIndentTwips = first;
				return GetParaId(ref want);
			}, repaint);
		}
		/// <summary>Adds a tab stop at pos (twips) of type with leader flags to the paragraphs the selection touches; a stop at the same position is replaced.</summary>
		internal bool TerSetTab(int type, int pos, byte flags, bool repaint)
		{
			return ApplyParaChange(pfmt =>
			{
				tc.StrTab old = TabsOf(pfmt);
				tc.StrTab tabs = new tc.StrTab { pos = new int[old.count + 1], type = new int[old.count + 1], flags = new int[old.count + 1] };
				for (int k = 0; k < old.count; k++)
					if (old.pos[k] != pos)
					{
						tabs.pos[tabs.count] = old.pos[k];
						tabs.type[tabs.count] = old.type[k];
						tabs.flags[tabs.count++] = old.flags[k];
					}
				tabs.pos[tabs.count] = pos;
				tabs.type[tabs.count] = type;
				tabs.flags[tabs.count++] = flags;
				return SetParaParam(pfmt, PP_TAB_ID, TerCreateTabId(tabs));
			}, repaint);
		}

		#region Formatting the paragraphs of the selection
		/// <summary>
		/// Gives each paragraph the selection touches (the cursor's without a selection) the paragraph
		/// format change makes of its own, on every row of the paragraph (of a selection of table cells,
		/// the cells' paragraphs alone); the rows are wrapped again. The document as it was is kept for undo.
		/// </summary>
		internal bool ApplyParaChange(Func<int, int> change, bool repaint)
		{
			int first, last;
			SelectedParas(out first, out last);
			e.ud.TerSaveUndo(first, 0, last, e.text[last].len, 'F');
			Dictionary<int, int> made = new Dictionary<int, int>();
			bool cells = e.tbl.TerIsTableSelected();
			for (int l = first; l <= last; l++)
			{
				int pfmt;
				if (cells && !e.tbl.InMarkedCell(l)) continue;
				if (!made.TryGetValue(e.text[l].pfmt, out pfmt)) made[e.text[l].pfmt] = pfmt = change(e.text[l].pfmt);
				e.text[l].pfmt = pfmt;
			}
			return e.fnt.Reformat(first, last - first + 1, repaint);
		}

		/// <summary>The first and last rows of the paragraphs the selection (else the cursor) is in; a selection ending at the start of a row leaves that row out.</summary>
		internal void SelectedParas(out int first, out int last)
		{
			int from, to, col;
			bool range = e.fnt.SelectedRange(out from, out to);
			AbsToRowCol(from, out first, out col);
			AbsToRowCol(to, out last, out col);
			if (range && col == 0 && last > first) last--;
			first = ParaFirstLine(first);
			last = ParaLastLine(last);
		}
		#endregion
	}
}
