using System;
using System.Collections.Generic;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Bullets and numbering (e.TerBlt, a paragraph's BltId) and the lists of a document (e.list,
	/// e.ListOr). A number type is an RTF level number type: 0 1 2 3, 1 I II III, 2 i ii iii,
	/// 3 A B C, 4 a b c, 23 a bullet; -1 takes the default format of the level.
	/// </summary>
	internal partial class CPar
	{
		/// <summary>The indent of each list level, in twips; the bullet or number hangs in the first.</summary>
		internal const int ListIndent = 360;

		/// <summary>The default format of each level (TerSetDefListFormat): number type and text.</summary>
		private readonly int[] defNumType = { 23, 0, 4, 2, 23, 0, 4, 2, 23 };
		private readonly string[] defListText = new string[9];

		/// <summary>The bullet of a number type and list text, or the number with the texts before and after it.</summary>
		private tc.StrBlt MakeBlt(int numType, int level, int start, string textBef, string textAft, string listText)
		{
			if (numType < 0)
			{
				numType = defNumType[level];
				if (listText == null) listText = defListText[level];
			}
			tc.StrBlt blt = default(tc.StrBlt);
			blt.level = blt.lvl = level;
			blt.BefText = textBef ?? "";
			if (numType == 23)
			{
				blt.IsBullet = true;
				blt.BulletChar = string.IsNullOrEmpty(listText) ? 0x2022 : listText[0];
			}
			else
			{
				blt.NumberType = CRtfr.ListNumberType(numType);
				blt.start = start > 0 ? start : 1;
				if (!string.IsNullOrEmpty(textAft)) blt.AftChar = textAft[0];
			}
			return blt;
		}

		internal bool TerSetListBullet(bool set, int numType, int level, int start, string textBef, string textAft, bool repaint)
		{
			return TerSetListBullet2(set, numType, level, start, textBef, textAft, null, repaint);
		}

		/// <summary>
		/// Gives the paragraphs of the selection a bullet (numType 23, its character the first of
		/// listText) or a number from start at list level level (0 to 8), indented for the level;
		/// with set false their bullets and numbers go.
		/// </summary>
		internal bool TerSetListBullet2(bool set, int numType, int level, int start, string textBef, string textAft, string listText, bool repaint)
		{
			if (level < 0 || level > 8) return false;
			tc.StrBlt blt = MakeBlt(numType, level, start, textBef, textAft, listText);
			int bltId = set ? GetBltId(ref blt) : 0;
			return ApplyParaChange(pfmt => ListFormat(pfmt, bltId, set ? level : -1), repaint);
		}

		/// <summary>The paragraph format like pfmt with bullet bltId and the indent of list level level (-1: out of a list).</summary>
		private int ListFormat(int pfmt, int bltId, int level)
		{
			tc.StrPfmt want = e.PfmtId[pfmt];
			int oldLevel = want.BltId > 0 && want.BltId < e.TotalBlts ? e.TerBlt[want.BltId].level : -1;
			if (oldLevel >= 0) want.LeftIndentTwips = Math.Max(want.LeftIndentTwips - (oldLevel + 1) * ListIndent, 0);
			want.BltId = bltId;
			if (level >= 0)
			{
				want.LeftIndentTwips += (level + 1) * ListIndent;
				want.FirstIndentTwips = -ListIndent;
			}
			else if (oldLevel >= 0) want.FirstIndentTwips = 0;
			return GetParaId(ref want);
		}

		/// <summary>Moves the list paragraphs of the selection to list level level, or (level below 0) by increment levels.</summary>
		internal bool TerSetListLevel(int level, int increment, bool repaint)
		{
			return ApplyParaChange(pfmt =>
			{
				int bltId = e.PfmtId[pfmt].BltId;
				if (bltId <= 0 || bltId >= e.TotalBlts) return pfmt;
				tc.StrBlt blt = e.TerBlt[bltId];
				int to = level >= 0 ? level : blt.level + increment;
				to = Math.Max(0, Math.Min(8, to));
				blt.level = blt.lvl = to;
				return ListFormat(pfmt, GetBltId(ref blt), to);
			}, repaint);
		}

		/// <summary>The number type and list text (the bullet's character) lists take at a level when none is given.</summary>
		internal bool TerSetDefListFormat(int level, int numType, string listText)
		{
			if (level < 0 || level > 8 || numType < 0) return false;
			defNumType[level] = numType;
			defListText[level] = listText;
			return true;
		}

		/// <summary>
		/// A bullet of list override curListOr at level (bltType 1 a bullet, 0 a number as the list's
		/// level has it), for paragraphs to take (PP_BLT_ID); 0 when the override does not exist.
		/// </summary>
		internal int TerCreateListBulletId2(int curListOr, int level, int bltType)
		{
			if (curListOr <= 0 || curListOr >= e.TotalListOr || !e.ListOr[curListOr].InUse || level < 0 || level > 8) return 0;
			tc.StrBlt blt = default(tc.StrBlt);
			blt.ls = curListOr;
			blt.level = blt.lvl = level;
			blt.BefText = "";
			tc.StrListLevel ls;
			bool known = e.draw.GetListLevelPtr(curListOr, level, out ls);
			blt.start = known ? ls.start : 1;
			blt.IsBullet = bltType == 1;
			if (blt.IsBullet) blt.BulletChar = known && ls.text != null && ls.text[0] > 0 ? ls.text[1] : 0x2022;
			else if (known) blt.NumberType = CRtfr.ListNumberType(ls.NumType);
			return GetBltId(ref blt);
		}

		/// <summary>The bullet format of id (idType 0 a bullet id, 1 a line, 2 a paragraph format); returns the bullet id, 0 for none.</summary>
		private int BulletOf(int idType, int id)
		{
			if (idType == 1) id = id >= 0 && id < e.TotalLines ? e.PfmtId[e.text[id].pfmt].BltId : 0;
			else if (idType == 2) id = id >= 0 && id < e.TotalPfmts ? e.PfmtId[id].BltId : 0;
			return id > 0 && id < e.TotalBlts ? id : 0;
		}

		internal int TerGetBulletInfo(int idType, int id, out bool isBullet, out int start, out int level, out int symbol, out int flags)
		{
			int listOr;
			return TerGetBulletInfo2(idType, id, out isBullet, out start, out level, out symbol, out listOr, out flags);
		}

		internal int TerGetBulletInfo2(int idType, int id, out bool isBullet, out int start, out int level, out int symbol, out int listOr, out int flags)
		{
			string listText;
			return TerGetBulletInfo3(idType, id, out isBullet, out start, out level, out symbol, out listOr, out flags, out listText);
		}

		/// <summary>
		/// The bullet or numbering of id (idType 0 a bullet id, 1 a line, 2 a paragraph format):
		/// whether it is a bullet, the start number, the level, the bullet character (symbol), the list
		/// override, its flags and its text (the bullet, or the texts before and after the number).
		/// Returns the bullet id, 0 for none.
		/// </summary>
		internal int TerGetBulletInfo3(int idType, int id, out bool isBullet, out int start, out int level, out int symbol, out int listOr, out int flags, out string listText)
		{
			int blt = BulletOf(idType, id);
			tc.StrBlt b = e.TerBlt[blt];
			isBullet = b.IsBullet;
			start = b.start;
			level = b.level;
			symbol = b.BulletChar;
			listOr = b.ls;
			flags = b.flags;
			listText = blt == 0 ? "" : b.IsBullet ? ((char)b.BulletChar).ToString() : (b.BefText ?? "") + (b.AftChar != 0 ? b.AftChar.ToString() : "");
			return blt;
		}

		/// <summary>The list named name; -1 when the document has none.</summary>
		internal int TerGetListId(string name)
		{
			for (int i = 1; i < e.TotalLists; i++)
				if (e.list[i].InUse && strcmpi(e.list[i].name, name) == 0) return i;
			return -1;
		}

		/// <summary>The first line of the list (the paragraphs in a row with bullets of the same list or kind) that line is in; -1 when it is in none.</summary>
		internal int TerGetListLine(int line)
		{
			if (line < 0 || line >= e.TotalLines) return -1;
			int blt = e.PfmtId[e.text[line].pfmt].BltId;
			if (blt <= 0 || blt >= e.TotalBlts) return -1;
			int first = line;
			for (int l = line - 1; l >= 0; l--)
			{
				int other = e.PfmtId[e.text[l].pfmt].BltId;
				if (other <= 0 || other >= e.TotalBlts || !SameList(e.TerBlt[other], e.TerBlt[blt])) break;
				first = l;
			}
			first = ParaFirstLine(first);
			return first;
		}

		private static bool SameList(tc.StrBlt a, tc.StrBlt b)
		{
			return a.ls > 0 || b.ls > 0 ? a.ls == b.ls : a.IsBullet == b.IsBullet && (a.IsBullet || a.NumberType == b.NumberType);
		}

		/// <summary>
		/// Makes the bullets and numbers of the paragraphs (all, else the selection's) text: each
		/// paragraph starts with its number or bullet and a tab, and has no bullet any more.
		/// </summary>
		internal bool TerBulletToText(bool all, bool repaint)
		{
			int first = 0, last = e.TotalLines - 1;
			if (!all) SelectedParas(out first, out last);
			e.ud.TerSaveUndo(first, 0, last, e.text[last].len, 'F');
			List<KeyValuePair<int, string>> numbers = new List<KeyValuePair<int, string>>();
			for (int l = first; l <= last; l++)
			{
				if ((l > 0 && (e.text[l - 1].flags & 3) == 0) || e.PfmtId[e.text[l].pfmt].BltId <= 0) continue;
				e.draw.DrawBullet(MeasureGraphics(), l, e.text[l].pfmt, 0, 0, 0, false);
				numbers.Add(new KeyValuePair<int, string>(l, e.DlgText1 ?? ""));
			}
			if (numbers.Count == 0) return false;
			foreach (KeyValuePair<int, string> number in numbers)
			{
				int font = GetCurCfmt(number.Key, 0);
				if (number.Value.Length > 0) e.io.InsertChars(number.Key, 0, number.Value + "\t", font);
				int pfmt = e.text[number.Key].pfmt;
				for (int l = number.Key; l < e.TotalLines; l++)
				{
					e.text[l].pfmt = SetParaParam(pfmt, PP_BLT_ID, 0);
					if ((e.text[l].flags & 3) != 0) break;
				}
			}
			return e.fnt.Reformat(first, last - first + 1, repaint);
		}
	}
}
