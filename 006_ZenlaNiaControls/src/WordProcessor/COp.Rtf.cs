using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// What the RTF reader (CRtfr) and the DOCX reader (CXml) both use: sending text runs, the group
	/// defaults of \plain and \pard, styles, paper sizes, tab and bullet formats, comment stories.
	/// </summary>
	internal partial class COp
	{
		#region Text runs
		/// <summary>
		/// Sends the text gathered in rtf.OutBuf to the document as text runs of the current group's
		/// formats, one run up to each paragraph, cell, row, page, column or section mark; a run ending
		/// a section makes the section (step 7 of ImportRtfData). False when a run cannot be stored.
		/// </summary>
		internal bool SendRtfText(tc.ClsRtf rtf)
		{
			string text = rtf.OutBuf ?? "";
			bool ok = true;
			int start = 0;
			tc.StrRtfPict pict = default(tc.StrRtfPict);
			tc.StrRtfObject obj = default(tc.StrRtfObject);
			while (ok && start < text.Length)
			{
				int end = start;
				while (end < text.Length - 1 && !EndsRtfRun(text[end])) end++;
				string run = text.Substring(start, end - start + 1);
				start = end + 1;
				rtf.OutBuf = run;
				rtf.OutBufLen = run.Length;
				if (run[run.Length - 1] == 20)
					ok = e.rtfr.ImportRtfData(7, ref rtf.group[rtf.GroupLevel], rtf, pict, obj);
				else
					ok = e.rtfr.ImportRtfData(4, ref rtf.group[rtf.GroupLevel], run, pict, obj);
			}
			rtf.OutBuf = "";
			rtf.OutBufLen = 0;
			rtf.OutBufHasUnicode = false;
			return ok;
		}

		private bool EndsRtfRun(char ch)
		{
			return ch == e.ParaChar || ch == e.CellChar || ch == 18 || ch == 20 || ch == 12 || ch == 22;
		}
		#endregion

		#region Group defaults
		/// <summary>
		/// \plain: the current group's character formats go back to the defaults, the default font of
		/// the input (\deff) and the size and colours the read started with. Footnote and field state
		/// stays.
		/// </summary>
		internal void SetRtfFontDefault(tc.ClsRtf rtf, tc.StrRtfGroup[] group)
		{
			int level = rtf.GroupLevel;
			string face, family;
			int charSet;
			DefaultRtfFont(rtf, out face, out family, out charSet);
			group[level].TypeFace = group[level].TypeFaceHi = group[level].TypeFaceDB = group[level].TypeFaceCs = face;
			group[level].FontFamily = group[level].FontFamilyHi = group[level].FontFamilyDB = group[level].FontFamilyCs = family;
			group[level].CharSet = group[level].CharSetHi = group[level].CharSetDB = group[level].CharSetCs = charSet;
			group[level].PointSize2 = group[0].PointSize2;
			group[level].style &= FNOTEALL;
			group[level].TextColor = group[0].TextColor;
			group[level].TextBkColor = group[0].TextBkColor;
			group[level].UlineColor = group[0].UlineColor;
			group[level].CharStyId = 1;
			group[level].CharBkPat = 0;
			group[level].CharPatBC = tc.CLR_WHITE;
			group[level].CharPatFC = tc.CLR_AUTO;
			group[level].offset = 0;
			group[level].expand = 0;
			group[level].CharScaleX = 0;
			group[level].caps = false;
			group[level].CharId = 0;
			group[level].CharType = 0;
			group[level].lang = rtf.lang;
			group[level].CharMask = group[level].StyleMask = group[level].StyleOff = 0;
		}

		/// <summary>
		/// The font of text that names none: the default font of the RTF input (\deff), the font of
		/// the DOCX document's defaults, else the control's.
		/// </summary>
		internal void DefaultRtfFont(tc.ClsRtf rtf, out string face, out string family, out int charSet)
		{
			tc.StrRtfGroup[] group = rtf.group;
			int owner = group[rtf.GroupLevel].RtfGroup;
			face = e.TerArg.FontTypeFace;
			family = "nil";
			charSet = group[0].CharSet;
			if (rtf.InXml)
			{
				if (!string.IsNullOrEmpty(group[0].TypeFace)) face = group[0].TypeFace;
				if (!string.IsNullOrEmpty(group[0].FontFamily)) family = group[0].FontFamily;
				return;
			}
			if (group[owner].font == null) return;
			int slot = FindRtfFont(group[owner], group[owner].DefFont);
			if (slot >= 0 && slot < group[owner].MaxRtfFonts && group[owner].font[slot].InUse)
			{
				face = group[owner].font[slot].name;
				family = group[owner].font[slot].family;
				charSet = group[owner].font[slot].CharSet;
			}
		}

		/// <summary>
		/// \pard: the current group's paragraph formats go back to those the read started with (the
		/// base group's: none for RTF, the document's defaults for DOCX). The paragraph stays in the
		/// header or footer, and in the cell, the input is read into.
		/// </summary>
		internal void SetRtfParaDefault(tc.ClsRtf rtf, tc.StrRtfGroup[] group)
		{
			int level = rtf.GroupLevel;
			group[level].LeftIndent = group[level].LeftIndentFlow = group[0].LeftIndent;
			group[level].RightIndent = group[level].RightIndentFlow = group[0].RightIndent;
			group[level].FirstIndent = group[0].FirstIndent;
			group[level].flags = (group[level].flags & (PAGE_HDR_FTR | 0x41000000)) | (group[0].flags & ~0x41000000);
			group[level].pflags = group[0].pflags;
			group[level].SpaceBefore = group[0].SpaceBefore;
			group[level].SpaceAfter = group[0].SpaceAfter;
			group[level].SpaceBetween = group[0].SpaceBetween;
			group[level].LineSpacing = group[0].LineSpacing;
			group[level].tab.count = 0;
			group[level].ParShading = 0;
			group[level].ParaBkColor = tc.CLR_WHITE;
			group[level].ParaBorderColor = tc.CLR_AUTO;
			group[level].BorderMargin = 0;
			foreach (int side in new[] { 0, 1, 2, 3, 12, 13, 18 })
			{
				group[level].BorderWidth[side] = 0;
				group[level].BorderSpace[side] = 0;
				group[level].BorderColor[side] = tc.CLR_AUTO;
			}
			group[level].BorderType = 0;
			group[level].ParaStyId = 0;
			group[level].ParaAuxId = 0;
			group[level].OutlineLevel = -1;
			group[level].blt = e.TerBlt[0];
			group[level].RtfLs = 0;
			group[level].ListLvl = 0;
			group[level].ParaMask = 0;
			group[level].flow = 0;
			group[level].InTable = group[0].InTable;
			group[level].level = group[0].level;
			// A \pos frame's words are the paragraph's; the text of a shape or a drawing object keeps its frame.
			if (False(group[level].gflags & (16384 | 8388608)))
			{
				tc.ResetUintFlag(ref group[level].gflags, 192);
				group[level].FrmFlags = group[0].FrmFlags;
				group[level].FrmFlags2 = group[0].FrmFlags2;
				group[level].ParaFrameInfo = group[0].ParaFrameInfo;
			}
		}

		/// <summary>
		/// \s, \cs in the text (and the default style of a DOCX body): the formats of style number
		/// rtfNo of the input become the group's; type 2 a paragraph style (its paragraph and character
		/// formats), 1 a character style. With reset the group's formats go back to the defaults first.
		/// </summary>
		internal void InitGroupFromStyle(tc.ClsRtf rtf, int intParam, int type, bool reset)
		{
			tc.StrRtfGroup[] grp = rtf.group;
			int level = rtf.GroupLevel;
			if (reset)
			{
				SetRtfFontDefault(rtf, grp);
				if (type == 2) SetRtfParaDefault(rtf, grp);
			}
			int owner = grp[level].RtfGroup;
			int sid = -1;
			if (grp[owner].RtfSID != null && intParam >= 0 && intParam < grp[owner].MaxRtfSID) sid = grp[owner].RtfSID[intParam];
			if (sid < 0 || sid >= e.TotalSID)
			{
				if (type == 2) grp[level].ParaStyId = 0;
				return;
			}
			tc.StrStyle style = e.StyleId[sid];
			if (type == 2)
			{
				grp[level].ParaStyId = sid;
				tc.StrPfmt pfmt = e.PfmtId[style.ParaId];
				grp[level].LeftIndent = grp[level].LeftIndentFlow = pfmt.LeftIndentTwips;
				grp[level].RightIndent = grp[level].RightIndentFlow = pfmt.RightIndentTwips;
				grp[level].FirstIndent = pfmt.FirstIndentTwips;
				grp[level].flags = (grp[level].flags & (PAGE_HDR_FTR | 0x41000000)) | (pfmt.flags & ~PAGE_HDR_FTR);
				grp[level].pflags = pfmt.pflags;
				grp[level].SpaceBefore = pfmt.SpaceBefore;
				grp[level].SpaceAfter = pfmt.SpaceAfter;
				grp[level].SpaceBetween = pfmt.SpaceBetween;
				grp[level].LineSpacing = pfmt.LineSpacing;
				grp[level].ParShading = pfmt.shading;
				grp[level].ParaBkColor = pfmt.BkColor;
				grp[level].ParaBorderColor = pfmt.BorderColor;
				grp[level].tab = pfmt.TabId > 0 && pfmt.TabId < e.TerTab.Length ? e.TerTab[pfmt.TabId].Copy() : default(tc.StrTab).init();
				if (grp[level].tab.pos == null) grp[level].tab = default(tc.StrTab).init();
				if (style.RtfLs > 0)
				{
					grp[level].RtfLs = style.RtfLs;
					grp[level].ListLvl = style.ListLvl;
				}
			}
			else grp[level].CharStyId = sid;
			int font = style.FontId;
			if (font > 0 && font < e.TotalFonts && e.TerFont[font].InUse)
			{
				if (!string.IsNullOrEmpty(e.TerFont[font].TypeFace))
					grp[level].TypeFace = grp[level].TypeFaceHi = grp[level].TypeFaceDB = grp[level].TypeFaceCs = e.TerFont[font].TypeFace;
				if (e.TerFont[font].TwipsSize > 0) grp[level].PointSize2 = e.TerFont[font].TwipsSize / 10;
				grp[level].style = (grp[level].style & FNOTEALL) | (e.TerFont[font].style & ~FNOTEALL);
				grp[level].TextColor = e.TerFont[font].TextColor;
				grp[level].TextBkColor = e.TerFont[font].TextBkColor;
				grp[level].UlineColor = e.TerFont[font].UlineColor;
				grp[level].offset = e.TerFont[font].offset;
				grp[level].expand = e.TerFont[font].expand;
			}
		}
		#endregion

		#region Tabs and bullets
		/// <summary>The id of a set of tab stops equal to tabs, adding it when there is none; 0 for no stops.</summary>
		internal int GetTabId(ref tc.StrTab tabs)
		{
			if (tabs.count <= 0) return 0;
			if (e.TotalTabs < 1) e.TotalTabs = 1;
			for (int i = 1; i < e.TotalTabs; i++)
				if (SameTabs(ref e.TerTab[i], ref tabs)) return i;
			if (e.TotalTabs >= e.TerTab.Length) e.TerTab = ReAlloc(e.TerTab, e.TerTab.Length + e.TerTab.Length / 2 + 5);
			e.TerTab[e.TotalTabs] = tabs.Copy();
			return e.TotalTabs++;
		}

		private static bool SameTabs(ref tc.StrTab a, ref tc.StrTab b)
		{
			if (a.count != b.count) return false;
			for (int k = 0; k < a.count; k++)
				if (a.pos[k] != b.pos[k] || a.type[k] != b.type[k] || a.flags[k] != b.flags[k]) return false;
			return true;
		}

		/// <summary>The id of a bullet or numbering format equal to blt, adding it when there is none; 0 for none.</summary>
		internal int GetBltId(ref tc.StrBlt blt)
		{
			if (e.TotalBlts < 1) e.TotalBlts = 1;
			for (int i = 1; i < e.TotalBlts; i++)
			{
				tc.StrBlt b = e.TerBlt[i];
				if (b.IsBullet == blt.IsBullet && b.BulletChar == blt.BulletChar && b.NumberType == blt.NumberType && b.start == blt.start
					&& b.level == blt.level && b.ls == blt.ls && b.lvl == blt.lvl && b.font == blt.font && b.flags == blt.flags
					&& b.AftChar == blt.AftChar && (b.BefText ?? "") == (blt.BefText ?? "")) return i;
			}
			if (e.TotalBlts >= e.TerBlt.Length) e.TerBlt = ReAlloc(e.TerBlt, e.TerBlt.Length + e.TerBlt.Length / 2 + 5);
			e.TerBlt[e.TotalBlts] = blt;
			if (e.TerBlt[e.TotalBlts].BefText == null) e.TerBlt[e.TotalBlts].BefText = "";
			return e.TotalBlts++;
		}
		#endregion

		#region Pictures and paper
		/// <summary>
		/// Shows picture thisPict height pixels high and width wide: kept as the picture's size (twips) with keep,
		/// else only while it is drawn; 0 for both shows it at its own size again.
		/// </summary>
		internal void SetPictSize(int thisPict, int height, int width, bool keep)
		{
			if (thisPict <= 0 || thisPict >= e.TotalFonts) return;
			if (keep && (height != 0 || width != 0))
			{
				e.TerFont[thisPict].PictHeight = ScrToTwipsY(height);
				e.TerFont[thisPict].PictWidth = ScrToTwipsX(width);
			}
			CreateOneFont(e.TerGr, thisPict, true);
			if (keep || (height == 0 && width == 0)) return;
			e.TerFont[thisPict].height = e.TerFont[thisPict].BaseHeight = height;
			for (int i = 0; i < e.TerFont[thisPict].CharWidth.Length; i++) e.TerFont[thisPict].CharWidth[i] = width;
		}

		/// <summary>The slot of font number fontNo in owner's font table: the number itself below 500, else the slot that holds it; -1 for none.</summary>
		internal static int FindRtfFont(tc.StrRtfGroup owner, int fontNo)
		{
			if (fontNo >= 0 && fontNo < 500) return fontNo;
			for (int slot = 500; slot < owner.MaxRtfFonts; slot++)
				if (owner.font[slot].InUse && owner.font[slot].FontId == fontNo) return slot;
			return -1;
		}

		/// <summary>The paper kind of the section being read, from the paper's size.</summary>
		internal void SetRtfSectPaperSize(tc.ClsRtf rtf)
		{
			rtf.sect.PprKind = PaperKindOf(rtf.sect.PprWidth, rtf.sect.PprHeight);
		}

		/// <summary>The paper kind (System.Drawing.Printing.PaperKind) of a paper of width by height inches in either orientation; 0 (custom) for other sizes.</summary>
		internal int PaperKindOf(float width, float height)
		{
			float w = Math.Min(width, height), h = Math.Max(width, height);
			for (int i = 0; i < tc.DefPaperCount; i++)
				if (Math.Abs(tc.DefPaperWidth[i] - w) < 0.02f && Math.Abs(tc.DefPaperHeight[i] - h) < 0.02f) return tc.DefPaperKind[i];
			return (int)PaperKind.Custom;
		}

		/// <summary>EMUs (914400 an inch) in twips.</summary>
		internal int EmuToTwips(int top)
		{
			return (int)((long)top * 1440 / 914400);
		}
		#endregion

		#region Strings
		/// <summary>The text between the first pair of double quotes; the text itself, trimmed, when it has none.</summary>
		internal string ExtractQuotedText(string text)
		{
			if (text == null) return "";
			int begin = text.IndexOf('"');
			if (begin < 0) return text.Trim();
			int end = text.IndexOf('"', begin + 1);
			if (end < 0) end = text.Length;
			return text.Substring(begin + 1, end - begin - 1);
		}

		/// <summary>The text with the backslashes that escape a character taken out: "\\\\" gives "\\", "\\\"" gives "\"".</summary>
		internal void StripSlashes(string istr, out string tstr)
		{
			StringBuilder sb = new StringBuilder();
			string s = istr ?? "";
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length) i++;
				sb.Append(s[i]);
			}
			tstr = sb.ToString();
		}
		#endregion

		#region Comment stories
		/// <summary>A free slot of the story table (comments), from 1; -1 when the table cannot grow.</summary>
		internal int GetStorySlot()
		{
			int slot;
			for (slot = 1; slot < e.TotalStories; slot++)
				if (e.story[slot] == null || !e.story[slot].InUse) break;
			if (slot >= e.story.Length) e.story = ReAlloc(e.story, e.story.Length + 5);
			if (slot == e.TotalStories) e.TotalStories++;
			e.story[slot] = new tc.ClsStory();
			return slot;
		}

		/// <summary>The list of story ids ("1,4,") with StoryId added.</summary>
		internal string AddStoryId(int StoryId, string StoryIds)
		{
			string id = StoryId.ToString() + ",";
			StoryIds = StoryIds ?? "";
			return ("," + StoryIds).Contains("," + id) ? StoryIds : StoryIds + id;
		}

		/// <summary>The format like font that lists the comment stories ids (null: none); a picture keeps its format.</summary>
		internal int StoryFont(int font, string ids)
		{
			if (font < 0 || font >= e.TotalFonts || (e.TerFont[font].style & FNT_PICT) != 0) return font;
			tc.StrFont want = e.TerFont[font];
			want.StoryIds = string.IsNullOrEmpty(ids) ? null : ids;
			return FindOrAddFont(MeasureGraphics(), ref want);
		}

		/// <summary>The list of story ids without StoryId; null when none is left.</summary>
		internal string RemoveStoryId(int StoryId, string StoryIds)
		{
			string ids = ("," + (StoryIds ?? "")).Replace("," + StoryId.ToString() + ",", ",");
			ids = ids.Substring(1);
			return ids.Length == 0 ? null : ids;
		}
		#endregion
	}
}
