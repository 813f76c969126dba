using System;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Search and replace over the document's characters by absolute offsets (every character counts,
	/// paragraph marks too, as RowColToAbs counts them). Flags are the SearchFlags bits: 1 select what
	/// is found, 2 search, 4 replace, 16 match case, 32 whole words, 128 backward. In search and
	/// replace texts ^p stands for a paragraph mark, ^t for a tab and ^l for a line break.
	/// </summary>
	internal partial class CMisc
	{
		private string searchFor = "";
		private bool searchCase;

		/// <summary>Keeps the text the search commands (SearchForward, SearchBackward) look for.</summary>
		internal bool TerSetSearchString(string searchFor, bool caseSensitive)
		{
			this.searchFor = searchFor ?? "";
			searchCase = caseSensitive;
			return true;
		}

		/// <summary>
		/// Finds search from startPos on (backward: before startPos), puts its offset in endPos and
		/// selects it with flag 1; with flag 4 every match from startPos to endPos (inclusive, -1 the
		/// end) is replaced; flag 4 alone replaces the range startPos to endPos. replaceCount is the
		/// number of replacements; false when nothing is found.
		/// </summary>
		internal bool SearchReplace(ref string search, string replace, int flags, int startPos, ref int endPos, out int replaceCount)
		{
			replaceCount = 0;
			bool find = (flags & 2) != 0, change = (flags & 4) != 0;
			string with = SearchChars(replace);
			if (change && !find)
			{
				if (startPos < 0 || endPos < startPos - 1) return false;
				PlaceCursor(startPos + ReplaceRange(startPos, endPos + 1, with));
				replaceCount = 1;
				return true;
			}
			if (!find) return false;
			string what = SearchChars(search);
			string doc = DocText();
			if (!change)
			{
				int found = FindText(doc, what, flags, startPos);
				if (found < 0) return false;
				endPos = found;
				if ((flags & 1) != 0) SelectRange(found, found + what.Length);
				return true;
			}
			int end = endPos < 0 ? doc.Length : Math.Min(endPos + 1, doc.Length);
			int pos = startPos, at;
			while ((at = FindText(doc, what, flags & ~128, pos)) >= 0 && at + what.Length <= end)
			{
				int count = ReplaceRange(at, at + what.Length, with);
				pos = at + count;
				end += count - what.Length;
				replaceCount++;
				doc = DocText();
			}
			if (replaceCount == 0) return false;
			endPos = pos;
			PlaceCursor(pos);
			return true;
		}

		/// <summary>Finds the text TerSetSearchString kept after the cursor, or before the selection when backward, and selects it.</summary>
		internal bool FindNext(bool backward)
		{
			int from, to;
			e.fnt.SelectedRange(out from, out to);
			int found = 0, count;
			string search = searchFor;
			return SearchReplace(ref search, "", 1 | 2 | (searchCase ? 16 : 0) | (backward ? 128 : 0), backward ? from : to, ref found, out count);
		}

		/// <summary>The document's characters from offset 0.</summary>
		internal string DocText()
		{
			return DocText(0, 0, int.MaxValue);
		}

		/// <summary>count characters of the document (at the most) from line l, column c on.</summary>
		private string DocText(int l, int c, int count)
		{
			StringBuilder sb = new StringBuilder();
			for (; sb.Length < count && l < e.TotalLines; l++, c = 0)
				sb.Append(e.text[l].txt, c, Math.Max(Math.Min(count - sb.Length, e.text[l].len - c), 0));
			return sb.ToString();
		}

		/// <summary>The characters a search or replace text stands for.</summary>
		private string SearchChars(string text)
		{
			return (text ?? "").Replace("^p", e.ParaChar.ToString()).Replace("^t", "\t").Replace("^l", "\x0F");
		}

		/// <summary>The offset of the first match of what from start on (backward: the last one starting before start), or -1.</summary>
		internal int FindText(string doc, string what, int flags, int start)
		{
			if (what.Length == 0 || what.Length > doc.Length) return -1;
			StringComparison comparison = (flags & 16) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			bool backward = (flags & 128) != 0;
			int step = backward ? -1 : 1;
			int at = backward ? Math.Min(start - 1, doc.Length - what.Length) : Math.Max(start, 0);
			for (; at >= 0 && at <= doc.Length - what.Length; at += step)
			{
				if (string.Compare(doc, at, what, 0, what.Length, comparison) != 0) continue;
				if ((flags & 32) != 0 && ((at > 0 && char.IsLetterOrDigit(doc[at - 1])) || (at + what.Length < doc.Length && char.IsLetterOrDigit(doc[at + what.Length])))) continue;
				return at;
			}
			return -1;
		}

		/// <summary>
		/// Replaces the characters from offset from up to to (exclusive) with text in the format of the
		/// first one replaced (a text as long as the range keeps each character's format), and wraps the
		/// paragraph again; returns the number of characters put in.
		/// </summary>
		internal int ReplaceRange(int from, int to, string text)
		{
			int l1, c1, l2, c2;
			AbsToRowCol(from, out l1, out c1);
			AbsToRowCol(to, out l2, out c2);
			e.TerSaveUndo(l1, c1, l2, c2, 'D');
			int count = text.Length;
			if (to - from == text.Length && IsPlain(text) && IsPlain(DocText(l1, c1, to - from)))
			{
				for (int i = 0, l = l1, c = c1; i < count; i++, c++)
				{
					while (c >= e.text[l].len) { l++; c = 0; }
					e.text[l].txt[c] = text[i];
					tc.ResetUintFlag(ref e.text[l].flags2, 1);
				}
			}
			else
			{
				int font = GetCurCfmt(l1, from < to || c1 == 0 ? c1 : c1 - 1);
				MoveLineData(l1, c1, (l2 == l1 ? c2 : e.text[l1].len) - c1, 'D');
				if (l2 > l1)
				{
					MoveLineData(l2, 0, c2, 'D');
					MoveLineArrays(l1 + 1, l2 - l1 - 1, 'D');
					e.text[l1].flags &= ~(1 | 2 | 2048);
				}
				count = e.io.InsertChars(l1, c1, text, font);
				WordWrap(l1, 1);
			}
			AbsToRowCol(from, out l1, out c1);
			AbsToRowCol(from + count, out l2, out c2);
			e.TerSaveUndo(l1, c1, l2, c2, 'I');
			e.TerArg.modified++;
			return count;
		}

		/// <summary>Text without marks (paragraph, cell, breaks): its characters can replace others one by one.</summary>
		private static bool IsPlain(string text)
		{
			foreach (char ch in text) if (ch < ' ' && ch != '\t') return false;
			return true;
		}

		/// <summary>Selects the characters from offset from up to to, with the cursor after them.</summary>
		private void SelectRange(int from, int to)
		{
			int l1, c1, l2, c2;
			AbsToRowCol(from, out l1, out c1);
			AbsToRowCol(to, out l2, out c2);
			e.CurLine = l2;
			e.CurCol = c2;
			e.draw.SelectTerText(l1, c1, l2, c2, e.IsHandleCreated);
		}

		/// <summary>Puts the cursor at an offset without a selection and repaints.</summary>
		private void PlaceCursor(int abs)
		{
			AbsToRowCol(abs, out e.CurLine, out e.CurCol);
			e.HilightType = HI_NONE;
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.draw.PaintTer();
		}
	}
}
