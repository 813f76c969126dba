/*
 * Keeps each distinct paragraph format once in the shared table e.PfmtId and refers to it by
 * index. SetParaParam starts from an existing entry, changes one parameter and passes the result
 * to GetParaId. GetParaId returns the first equal entry, or appends the format when none matches,
 * so the id a caller gets back may be old or new.
 */
using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The table of distinct paragraph formats (e.PfmtId[]); format 0 is the default.</summary>
	internal partial class COp
	{
		/// <summary>Parameters SetParaParam changes.</summary>
		internal const int PP_LEFT_INDENT = 1, PP_RIGHT_INDENT = 2, PP_FIRST_INDENT = 3, PP_FLAGS = 4, PP_TAB_ID = 5, PP_BLT_ID = 6,
			PP_STY_ID = 7, PP_AUX_ID = 8, PP_PFLAGS = 9, PP_SHADING = 10, PP_SPACE_BEFORE = 11, PP_SPACE_AFTER = 12,
			PP_SPACE_BETWEEN = 13, PP_LINE_SPACING = 14, PP_BK_COLOR = 15, PP_BORDER_SPACE = 16, PP_FLOW = 17, PP_AUX1_ID = 18;

		/// <summary>The id of a paragraph format equal to want, adding want when there is none.</summary>
		internal int GetParaId(ref tc.StrPfmt want)
		{
			// The screen-unit indents are rebuilt from the twips values on every call, so an
			// appended entry holds screen indents from the current conversion. The match below
			// compares only the twips values.
			want.LeftIndent = TwipsToScrX(want.LeftIndentTwips);
			want.RightIndent = TwipsToScrX(want.RightIndentTwips);
			want.FirstIndent = TwipsToScrX(want.FirstIndentTwips);
			// This is a linear search and the first match wins. SamePara and FmtRev must both
			// agree, so this path never appends a duplicate.
			for (int i = 0; i < e.TotalPfmts; i++)
				if (SamePara(ref e.PfmtId[i], ref want) && e.PfmtId[i].FmtRev == want.FmtRev) return i;
			// A full table grows by a third plus one, e.g. from 9 slots to 13.
			if (e.TotalPfmts >= e.PfmtId.Length) e.PfmtId = ReAlloc(e.PfmtId, e.PfmtId.Length + e.PfmtId.Length / 3 + 1);
			e.PfmtId[e.TotalPfmts] = want;
			// The post-increment returns the new entry's index and then counts it.
			return e.TotalPfmts++;
		}

		private static bool SamePara(ref tc.StrPfmt a, ref tc.StrPfmt b)
		{
			// Colors are compared by ARGB value, so a named color and an unnamed one with the same
			// components count as equal.
			return a.LeftIndentTwips == b.LeftIndentTwips && a.RightIndentTwips == b.RightIndentTwips && a.FirstIndentTwips == b.FirstIndentTwips
				&& a.flags == b.flags && a.pflags == b.pflags && a.TabId == b.TabId && a.BltId == b.BltId && a.StyId == b.StyId
				&& a.AuxId == b.AuxId && a.Aux1Id == b.Aux1Id && a.shading == b.shading && a.SpaceBefore == b.SpaceBefore
				&& a.SpaceAfter == b.SpaceAfter && a.SpaceBetween == b.SpaceBetween && a.LineSpacing == b.LineSpacing
				&& a.BkColor.ToArgb() == b.BkColor.ToArgb() && a.BorderColor.ToArgb() == b.BorderColor.ToArgb()
				&& a.BorderSpace == b.BorderSpace && a.flow == b.flow && a.width == b.width && a.height == b.height && a.DivId == b.DivId;
		}

		/// <summary>The id of the paragraph format like pfmt with one parameter (PP_*) set to value.</summary>
		internal int SetParaParam(int pfmt, int type, int value)
		{
			tc.StrPfmt want = e.PfmtId[pfmt];
			// Only the field chosen by type changes. An unknown type throws before the lookup, so
			// the table stays as it was.
			switch (type)
			{
				case PP_LEFT_INDENT: want.LeftIndentTwips = value; break;
				case PP_RIGHT_INDENT: want.RightIndentTwips = value; break;
				case PP_FIRST_INDENT: want.FirstIndentTwips = value; break;
				case PP_FLAGS: want.flags = value; break;
				case PP_TAB_ID: want.TabId = value; break;
				case PP_BLT_ID: want.BltId = value; break;
				case PP_STY_ID: want.StyId = value; break;
				case PP_AUX_ID: want.AuxId = value; break;
				case PP_PFLAGS: want.pflags = value; break;
				case PP_SHADING: want.shading = value; break;
				case PP_SPACE_BEFORE: want.SpaceBefore = value; break;
				case PP_SPACE_AFTER: want.SpaceAfter = value; break;
				case PP_SPACE_BETWEEN: want.SpaceBetween = value; break;
				case PP_LINE_SPACING: want.LineSpacing = value; break;
				// The background color arrives as an int and goes through ToColor before it is
				// stored.
				case PP_BK_COLOR: want.BkColor = ToColor(value); break;
				case PP_BORDER_SPACE: want.BorderSpace = value; break;
				case PP_FLOW: want.flow = value; break;
				case PP_AUX1_ID: want.Aux1Id = value; break;
				default: throw new ArgumentOutOfRangeException("type");
			}
			// Setting a value the format already has gives back pfmt, or an earlier equal entry if
			// the table holds one.
			return GetParaId(ref want);
		}
	}
}
