using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The RTF writer's styles and lists: the styles (e.StyleId, number N of the table as \sN or \csN)
	/// as {\stylesheet}, a paragraph's style and a character format's style, the lists (e.list) and
	/// their overrides (e.ListOr, override N as \lsN) as {\*\listtable} and {\*\listoverridetable}, and
	/// a paragraph's list level (\ls, \ilvl).
	/// </summary>
	internal partial class CRtfw
	{
		/// <summary>The styles as {\stylesheet}; none when the document has only its Normal style.</summary>
		private void Stylesheet()
		{
			if (e.TotalSID <= 1) return;
			int font = curFont;
			o.Append("{\\stylesheet");
			for (int s = 0; s < e.TotalSID; s++)
			{
				tc.StrStyle st = e.StyleId[s];
				if (string.IsNullOrEmpty(st.name)) continue;
				if (st.type == 1) o.Append("{\\*\\cs").Append(s).Append(" \\additive");
				else
				{
					o.Append("{\\s").Append(s);
					if (st.ParaId > 0 && st.ParaId < e.TotalPfmts)
					{
						tc.StrPfmt p = e.PfmtId[st.ParaId];
						p.StyId = 0;
						ParaProps(p);
					}
				}
				CharProps(st.FontId > 0 && st.FontId < e.TotalFonts && e.TerFont[st.FontId].InUse ? st.FontId : 0);
				if (st.type != 1 && st.next > 0) o.Append("\\snext").Append(st.next);
				o.Append(' ');
				Text(st.name.Replace(";", ""));
				o.Append(";}");
			}
			o.Append("}\r\n");
			curFont = font;
		}

		/// <summary>A paragraph's style (\sN, which gives the style's formats): the indents and spacing the style has and the paragraph has not are set to none.</summary>
		private void ParaStyle(tc.StrPfmt p)
		{
			int sid = p.StyId;
			if (sid <= 0 || sid >= e.TotalSID || e.StyleId[sid].type == 1) return;
			o.Append("\\s").Append(sid);
			int pid = e.StyleId[sid].ParaId;
			if (pid <= 0 || pid >= e.TotalPfmts) return;
			tc.StrPfmt sp = e.PfmtId[pid];
			if (sp.LeftIndentTwips != 0 && p.LeftIndentTwips == 0) o.Append("\\li0");
			if (sp.RightIndentTwips != 0 && p.RightIndentTwips == 0) o.Append("\\ri0");
			if (sp.FirstIndentTwips != 0 && p.FirstIndentTwips == 0) o.Append("\\fi0");
			if (sp.SpaceBefore != 0 && p.SpaceBefore == 0) o.Append("\\sb0");
			if (sp.SpaceAfter != 0 && p.SpaceAfter == 0) o.Append("\\sa0");
		}

		/// <summary>A character format's character style (\csN, which gives the style's formats): what the style has and the format has not is turned off.</summary>
		private void CharStyle(tc.StrFont f)
		{
			int sid = f.CharStyId;
			if (sid <= 1 || sid >= e.TotalSID || e.StyleId[sid].type != 1) return;
			o.Append("\\cs").Append(sid);
			int font = e.StyleId[sid].FontId;
			if (font <= 0 || font >= e.TotalFonts) return;
			tc.StrFont sf = e.TerFont[font];
			int off = sf.style & ~f.style;
			string[] words = { "\\b0", "\\i0", "\\ulnone", "\\strike0", "\\nosupersub", "\\v0", "\\caps0", "\\scaps0" };
			int[] bits = { FNT_BOLD, FNT_ITALIC, FNT_ULINE | FNT_ULINED | FNT_ULINEDOT, FNT_STRIKE, FNT_SUPSCR | FNT_SUBSCR, FNT_HIDDEN, 65536, 131072 };
			for (int k = 0; k < bits.Length; k++)
				if ((off & bits[k]) != 0) o.Append(words[k]);
			if (sf.TextColor.A != 0 && f.TextColor.A == 0) o.Append("\\cf0");
			if (sf.offset != 0 && f.offset == 0) o.Append("\\up0");
			if (sf.expand != 0 && f.expand == 0) o.Append("\\expndtw0");
		}

		/// <summary>The list level of a paragraph whose bullet comes from a list override (TerBlt ls).</summary>
		private void ListProps(int bltId)
		{
			if (bltId <= 0 || bltId >= e.TotalBlts) return;
			tc.StrBlt b = e.TerBlt[bltId];
			if (b.ls <= 0 || b.ls >= e.TotalListOr || !e.ListOr[b.ls].InUse) return;
			o.Append("\\ls").Append(b.ls);
			if (b.lvl > 0) o.Append("\\ilvl").Append(b.lvl);
		}

		/// <summary>The lists (\listid, template, name, levels) and the overrides (\lsN for override N, with the levels they change).</summary>
		private void Lists()
		{
			if (e.TotalListOr <= 1 || e.TotalLists <= 1) return;
			o.Append("{\\*\\listtable");
			for (int t = 1; t < e.TotalLists; t++)
			{
				tc.StrList list = e.list[t];
				if (!list.InUse) continue;
				o.Append("{\\list\\listtemplateid").Append(list.TmplId);
				int count = list.level == null ? 0 : Math.Min(list.LevelCount > 0 ? list.LevelCount : list.level.Length, list.level.Length);
				for (int k = 0; k < count; k++) ListLevel(list.level[k]);
				if (!string.IsNullOrEmpty(list.name))
				{
					o.Append("{\\listname ");
					Text(list.name.Replace(";", ""));
					o.Append(";}");
				}
				o.Append("\\listid").Append(list.id).Append("}\r\n");
			}
			o.Append("}\r\n{\\*\\listoverridetable");
			for (int r = 1; r < e.TotalListOr; r++)
			{
				tc.StrListOr or = e.ListOr[r];
				if (!or.InUse || or.ListIdx <= 0 || or.ListIdx >= e.TotalLists) continue;
				int last = -1;
				for (int k = 0; or.level != null && k < or.level.Length; k++) if ((or.level[k].flags & 16) != 0) last = k;
				o.Append("{\\listoverride\\listid").Append(e.list[or.ListIdx].id).Append("\\listoverridecount").Append(last + 1);
				for (int k = 0; k <= last; k++)
				{
					o.Append("{\\lfolevel");
					if ((or.level[k].flags & 16) != 0)
					{
						o.Append("\\listoverridestartat\\listoverrideformat");
						ListLevel(or.level[k]);
					}
					o.Append('}');
				}
				o.Append("\\ls").Append(r).Append("}\r\n");
			}
			o.Append("}\r\n");
		}

		/// <summary>A list level: its number type, start, the character after the number, its alignment, its text (its length first, the places of level numbers as characters 0 to 8) and font.</summary>
		private void ListLevel(tc.StrListLevel ls)
		{
			o.Append("{\\listlevel\\levelnfc").Append(ls.NumType).Append("\\levelstartat").Append(ls.start);
			if (ls.CharAft != 0) o.Append("\\levelfollow").Append(ls.CharAft);
			if ((ls.flags & (128 | 64)) != 0) o.Append((ls.flags & 128) != 0 ? "\\leveljc2" : "\\leveljc1");
			int len = ls.text == null || ls.text.Length == 0 ? 0 : Math.Min(ls.text[0], ls.text.Length - 1);
			o.Append("{\\leveltext ");
			for (int k = 0; ls.text != null && k <= len; k++)
			{
				if (ls.text[k] < 32) o.Append("\\'").Append(((int)ls.text[k]).ToString("x2"));
				else Text(ls.text[k].ToString());
			}
			o.Append(";}");
			if (ls.FontId > 0 && ls.FontId < e.TotalFonts && e.TerFont[ls.FontId].InUse)
				o.Append("\\f").Append(faces.IndexOf(FaceKey(ls.FontId))).Append("\\fs").Append(e.TerFont[ls.FontId].TwipsSize / 10);
			o.Append('}');
		}
	}
}
