using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Styles (e.StyleId: 0 Normal; type 1 character, 2 paragraph), edited through TerSetStyleParam
	/// (e.CurSID is the style being edited) and given to the text in them by TerUpdateStyle and
	/// TerRefreshStyles; tab stops; the host's ids of paragraph formats; HTML divisions.
	/// </summary>
	internal partial class CPar
	{
		/// <summary>Values of a style TerGetStyleParam and TerSetStyleParam read and set (lengths in twips, a colour as 0x00BBGGRR).</summary>
		internal const int SSP_NAME = 1, SSP_TYPE = 2, SSP_NEXT = 3, SSP_TYPEFACE = 4, SSP_TWIPS_SIZE = 5, SSP_FONT_STYLE = 6,
			SSP_TEXT_COLOR = 7, SSP_LEFT_INDENT = 8, SSP_RIGHT_INDENT = 9, SSP_FIRST_INDENT = 10, SSP_SPACE_BEFORE = 11,
			SSP_SPACE_AFTER = 12, SSP_PARA_FLAGS = 13, SSP_LINE_SPACING = 14, SSP_FONT_ID = 15, SSP_PARA_ID = 16, SSP_TOTAL = 17;

		/// <summary>The style being edited as it was before the edit, for TerCancelEditStyle.</summary>
		private tc.StrStyle editBackup;

		/// <summary>A value (SSP_*) of style id; -1 for a style or type not known.</summary>
		internal int TerGetStyleParam(int id, int type)
		{
			if (type == SSP_TOTAL) return e.TotalSID;
			if (id < 0 || id >= e.TotalSID) return -1;
			tc.StrStyle s = e.StyleId[id];
			tc.StrFont f = e.TerFont[StyleFont(id)];
			tc.StrPfmt p = e.PfmtId[s.ParaId >= 0 && s.ParaId < e.TotalPfmts ? s.ParaId : 0];
			switch (type)
			{
				case SSP_TYPE: return s.type == 0 ? 2 : s.type;
				case SSP_NEXT: return s.next;
				case SSP_TWIPS_SIZE: return f.TwipsSize;
				case SSP_FONT_STYLE: return f.style;
				case SSP_TEXT_COLOR: return ToColorRef(f.TextColor);
				case SSP_LEFT_INDENT: return p.LeftIndentTwips;
				case SSP_RIGHT_INDENT: return p.RightIndentTwips;
				case SSP_FIRST_INDENT: return p.FirstIndentTwips;
				case SSP_SPACE_BEFORE: return p.SpaceBefore;
				case SSP_SPACE_AFTER: return p.SpaceAfter;
				case SSP_PARA_FLAGS: return p.flags;
				case SSP_LINE_SPACING: return p.LineSpacing;
				case SSP_FONT_ID: return StyleFont(id);
				case SSP_PARA_ID: return s.ParaId;
				default: return -1;
			}
		}

		private int StyleFont(int id)
		{
			int font = e.StyleId[id].FontId;
			return font > 0 && font < e.TotalFonts && e.TerFont[font].InUse ? font : 0;
		}

		/// <summary>
		/// Sets a value (SSP_*) of style id and starts (or goes on with) editing it: the text takes the
		/// change with TerUpdateStyle, TerCancelEditStyle puts the style back. SSP_NAME with an id not
		/// in the table (or -1) adds a style of that name, a character style when intParam is 1, else a
		/// paragraph style; a name already in the table edits that style.
		/// </summary>
		internal bool TerSetStyleParam(int id, int type, int intParam, string textParam, bool repaint)
		{
			if (type == SSP_NAME && (id < 0 || id >= e.TotalSID))
			{
				if (string.IsNullOrEmpty(textParam)) return false;
				id = FindStyle(textParam);
				if (id < 0) id = AddStyle(textParam, intParam == 1 ? 1 : 2);
			}
			if (id < 0 || id >= e.TotalSID) return false;
			if (e.CurSID != id)
			{
				e.CurSID = id;
				editBackup = e.StyleId[id];
				e.EditingParaStyle = e.StyleId[id].type != 1;
			}
			tc.StrStyle s = e.StyleId[id];
			bool para = e.EditingParaStyle;
			switch (type)
			{
				case SSP_NAME:
					if (string.IsNullOrEmpty(textParam)) return false;
					s.name = textParam;
					break;
				case SSP_NEXT: s.next = intParam; break;
				case SSP_TYPEFACE: s.FontId = StyleFontChange(id, (ref tc.StrFont f) => f.TypeFace = textParam); break;
				case SSP_TWIPS_SIZE: s.FontId = StyleFontChange(id, (ref tc.StrFont f) => f.TwipsSize = intParam); break;
				case SSP_FONT_STYLE: s.FontId = StyleFontChange(id, (ref tc.StrFont f) => f.style = intParam & ~FNT_PICT); break;
				case SSP_TEXT_COLOR: s.FontId = StyleFontChange(id, (ref tc.StrFont f) => f.TextColor = ToColor(intParam)); break;
				case SSP_LEFT_INDENT: if (!para) return false; s.ParaId = SetParaParam(s.ParaId, PP_LEFT_INDENT, s.LeftIndentTwips = intParam); break;
				case SSP_RIGHT_INDENT: if (!para) return false; s.ParaId = SetParaParam(s.ParaId, PP_RIGHT_INDENT, s.RightIndentTwips = intParam); break;
				case SSP_FIRST_INDENT: if (!para) return false; s.ParaId = SetParaParam(s.ParaId, PP_FIRST_INDENT, s.FirstIndentTwips = intParam); break;
				case SSP_SPACE_BEFORE: if (!para) return false; s.ParaId = SetParaParam(s.ParaId, PP_SPACE_BEFORE, intParam); break;
				case SSP_SPACE_AFTER: if (!para) return false; s.ParaId = SetParaParam(s.ParaId, PP_SPACE_AFTER, intParam); break;
				case SSP_PARA_FLAGS: if (!para) return false; s.ParaId = SetParaParam(s.ParaId, PP_FLAGS, intParam & ~PAGE_HDR_FTR); break;
				case SSP_LINE_SPACING: if (!para) return false; s.ParaId = SetParaParam(s.ParaId, PP_LINE_SPACING, intParam); break;
				default: return false;
			}
			e.StyleId[id] = s;
			if (repaint && e.IsHandleCreated) e.Invalidate();
			return true;
		}

		private int FindStyle(string name)
		{
			for (int s = 0; s < e.TotalSID; s++)
				if (strcmpi(e.StyleId[s].name, name) == 0) return s;
			return -1;
		}

		/// <summary>A new style: the default formats, marked as the style's.</summary>
		private int AddStyle(string name, int type)
		{
			if (e.TotalSID >= e.StyleId.Length) e.StyleId = ReAlloc(e.StyleId, e.StyleId.Length + 10);
			int id = e.TotalSID++;
			e.StyleId[id] = default(tc.StrStyle);
			e.StyleId[id].name = name;
			e.StyleId[id].type = type;
			e.StyleId[id].RtfIndex = -1;
			e.StyleId[id].FontId = StyleFontChange(id, (ref tc.StrFont f) => { });
			e.StyleId[id].ParaId = type == 2 ? SetParaParam(0, PP_STY_ID, id) : 0;
			return id;
		}

		/// <summary>The style's character format after change, marked as the style's.</summary>
		private int StyleFontChange(int id, CFnt.FontChange change)
		{
			bool charStyle = e.StyleId[id].type == 1;
			return e.fnt.ChangedFont(StyleFont(id), (ref tc.StrFont f) =>
			{
				change(ref f);
				f.CharStyId = charStyle ? id : 1;
				f.ParaStyId = charStyle ? 0 : id;
			});
		}

		/// <summary>Puts the style being edited back as it was and ends the edit.</summary>
		internal bool TerCancelEditStyle()
		{
			if (e.CurSID < 0 || e.CurSID >= e.TotalSID) return false;
			e.StyleId[e.CurSID] = editBackup;
			EndEdit();
			return true;
		}

		private void EndEdit()
		{
			e.CurSID = -1;
			e.EditingParaStyle = false;
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.Invalidate();
		}

		/// <summary>Gives the text in the style being edited the style's formats, and ends the edit.</summary>
		internal bool TerUpdateStyle(bool repaint)
		{
			if (e.CurSID < 0 || e.CurSID >= e.TotalSID) return false;
			int id = e.CurSID;
			EndEdit();
			return ApplyStyles(id, repaint);
		}

		/// <summary>Gives the text in every style the style's formats again.</summary>
		internal bool TerRefreshStyles(bool repaint)
		{
			return ApplyStyles(-1, repaint);
		}

		/// <summary>
		/// The paragraphs of paragraph style only (-1 every style) take the style's paragraph format
		/// (their bullets, tabs and header or footer marks stay), and their characters (or those of a
		/// character style) the style's typeface, size, style bits and colour.
		/// </summary>
		private bool ApplyStyles(int only, bool repaint)
		{
			e.ud.TerSaveUndo(0, 0, e.TotalLines - 1, e.text[e.TotalLines - 1].len, 'F');
			Dictionary<int, int> paras = new Dictionary<int, int>(), fonts = new Dictionary<int, int>();
			for (int l = 0; l < e.TotalLines; l++)
			{
				int pfmt = e.text[l].pfmt, sid = e.PfmtId[pfmt].StyId, made;
				if (sid > 0 && sid < e.TotalSID && (only < 0 || only == sid) && e.StyleId[sid].type != 1)
				{
					if (!paras.TryGetValue(pfmt, out made))
					{
						tc.StrPfmt want = e.PfmtId[e.StyleId[sid].ParaId];
						want.StyId = sid;
						want.flags = (want.flags & ~PAGE_HDR_FTR) | (e.PfmtId[pfmt].flags & PAGE_HDR_FTR);
						want.BltId = want.BltId > 0 ? want.BltId : e.PfmtId[pfmt].BltId;
						want.TabId = want.TabId > 0 ? want.TabId : e.PfmtId[pfmt].TabId;
						paras[pfmt] = made = GetParaId(ref want);
					}
					e.text[l].pfmt = made;
				}
				ushort[] fmt = OpenCfmt(l);
				for (int i = 0; i < e.text[l].len; i++)
				{
					int font = fmt[i];
					tc.StrFont f = e.TerFont[font];
					int style = f.CharStyId > 1 ? f.CharStyId : f.ParaStyId > 0 ? f.ParaStyId : e.PfmtId[e.text[l].pfmt].StyId;
					if (style <= 0 || style >= e.TotalSID || (only >= 0 && only != style) || (f.style & FNT_PICT) != 0) continue;
					if (!fonts.TryGetValue(font, out made))
					{
						tc.StrFont s = e.TerFont[StyleFont(style)];
						fonts[font] = made = e.fnt.ChangedFont(font, (ref tc.StrFont c) =>
						{
							c.TypeFace = s.TypeFace;
							c.TwipsSize = s.TwipsSize;
							c.style = s.style;
							c.TextColor = s.TextColor;
						});
					}
					fmt[i] = (ushort)made;
				}
				CloseCfmt(l);
			}
			return e.fnt.Reformat(0, e.TotalLines, repaint);
		}
		/// <summary>The paragraph format of line lineNo, or (isStyleItem) of paragraph style lineNo; -1 for neither.</summary>
		private int ParaOf(int lineNo, bool isStyleItem)
		{
			if (isStyleItem) return lineNo >= 0 && lineNo < e.TotalSID && e.StyleId[lineNo].ParaId < e.TotalPfmts ? e.StyleId[lineNo].ParaId : -1;
			return lineNo >= 0 && lineNo < e.TotalLines ? e.text[lineNo].pfmt : -1;
		}

		/// <summary>A value (PP_*: indents, flags, tab, bullet, style, aux ids, pflags, shading, spacing, colour as 0x00BBGGRR, border space, direction) of line lineNo's paragraph format (or of paragraph style lineNo); -1 for neither or a type not known.</summary>
		internal int TerGetParaParam(int lineNo, bool isStyleItem, int type)
		{
			int pfmt = ParaOf(lineNo, isStyleItem);
			if (pfmt < 0) return -1;
			tc.StrPfmt p = e.PfmtId[pfmt];
			switch (type)
			{
				case PP_LEFT_INDENT: return p.LeftIndentTwips;
				case PP_RIGHT_INDENT: return p.RightIndentTwips;
				case PP_FIRST_INDENT: return p.FirstIndentTwips;
				case PP_FLAGS: return p.flags;
				case PP_TAB_ID: return p.TabId;
				case PP_BLT_ID: return p.BltId;
				case PP_STY_ID: return p.StyId;
				case PP_AUX_ID: return p.AuxId;
				case PP_PFLAGS: return p.pflags;
				case PP_SHADING: return p.shading;
				case PP_SPACE_BEFORE: return p.SpaceBefore;
				case PP_SPACE_AFTER: return p.SpaceAfter;
				case PP_SPACE_BETWEEN: return p.SpaceBetween;
				case PP_LINE_SPACING: return p.LineSpacing;
				case PP_BK_COLOR: return ToColorRef(p.BkColor);
				case PP_BORDER_SPACE: return p.BorderSpace;
				case PP_FLOW: return p.flow;
				case PP_AUX1_ID: return p.Aux1Id;
				default: return -1;
			}
		}

		/// <summary>The background (PP_BK_COLOR) or border colour (PP_BORDER_COLOR) of line lineNo's paragraph (or of paragraph style lineNo).</summary>
		internal bool TerGetParaParam(int lineNo, bool isStyleItem, int type, out System.Drawing.Color color)
		{
			int pfmt = ParaOf(lineNo, isStyleItem);
			color = tc.CLR_AUTO;
			if (pfmt < 0 || (type != PP_BK_COLOR && type != PP_BORDER_COLOR)) return false;
			color = type == PP_BK_COLOR ? e.PfmtId[pfmt].BkColor : e.PfmtId[pfmt].BorderColor;
			return true;
		}

		/// <summary>The border colour, which TerGetParaParam reads beside the PP_* values SetParaParam sets.</summary>
		internal const int PP_BORDER_COLOR = 19;

		#region Tab stops
		/// <summary>Takes the tab stop at pos (twips) out of the paragraphs of the selection.</summary>
		internal bool ClearTab(int pos, bool repaint)
		{
			return ApplyParaChange(pfmt =>
			{
				tc.StrTab old = TabsOf(pfmt);
				tc.StrTab tabs = new tc.StrTab { pos = new int[old.count], type = new int[old.count], flags = new int[old.count] };
				for (int k = 0; k < old.count; k++)
					if (old.pos[k] != pos)
					{
						tabs.pos[tabs.count] = old.pos[k];
						tabs.type[tabs.count] = old.type[k];
						tabs.flags[tabs.count++] = old.flags[k];
					}
				return SetParaParam(pfmt, PP_TAB_ID, TerCreateTabId(tabs));
			}, repaint);
		}

		/// <summary>TerGetTabStop of the tabs of a line's paragraph (type 0), of a tab table (type 1, line is its id) or of a paragraph style (type 2, line is the style).</summary>
		internal int TerGetTabStop2(int type, int line, int tabNo, out int pPos, out int pType, out int pFlag)
		{
			pPos = pType = pFlag = 0;
			if (type == 0) return TerGetTabStop(line, tabNo, out pPos, out pType, out pFlag);
			int id = type == 1 ? line : line >= 0 && line < e.TotalSID ? e.PfmtId[e.StyleId[line].ParaId].TabId : 0;
			if (id <= 0 || e.TerTab == null || id >= e.TerTab.Length || e.TerTab[id].pos == null) return 0;
			tc.StrTab tabs = e.TerTab[id];
			if (tabNo >= 0 && tabNo < tabs.count)
			{
				pPos = tabs.pos[tabNo];
				pType = tabs.type[tabNo];
				pFlag = tabs.flags[tabNo];
			}
			return tabs.count;
		}

		/// <summary>The distance (twips) between default tab stops; returns the one before.</summary>
		internal int TerSetDefTabWidth(int width, bool repaint)
		{
			int old = e.DefTabWidth;
			if (width <= 0) return old;
			e.DefTabWidth = width;
			e.fnt.Reformat(0, e.TotalLines, repaint);
			return old;
		}
		#endregion

		#region The host's ids of paragraph formats
		internal int TerGetParaAux1Id(int curPara) { return curPara >= 0 && curPara < e.TotalPfmts ? e.PfmtId[curPara].Aux1Id : 0; }

		/// <summary>The paragraphs of the selection (and those made from them) carry the host's second id aux1Id.</summary>
		internal bool TerSetNextParaAux1Id(int aux1Id)
		{
			return ApplyParaChange(pfmt => SetParaParam(pfmt, PP_AUX1_ID, aux1Id), false);
		}

		/// <summary>Gives lines firstLine to lastLine (whole paragraphs) a paragraph format changed by change.</summary>
		private bool LinesChange(int firstLine, int lastLine, Func<int, int> change)
		{
			if (firstLine < 0 || lastLine >= e.TotalLines || firstLine > lastLine) return false;
			firstLine = ParaFirstLine(firstLine);
			lastLine = ParaLastLine(lastLine);
			Dictionary<int, int> made = new Dictionary<int, int>();
			for (int l = firstLine; l <= lastLine; l++)
			{
				int pfmt;
				if (!made.TryGetValue(e.text[l].pfmt, out pfmt)) made[e.text[l].pfmt] = pfmt = change(e.text[l].pfmt);
				if (pfmt < 0 || pfmt >= e.TotalPfmts) return false;
				e.text[l].pfmt = pfmt;
			}
			return e.fnt.Reformat(firstLine, lastLine - firstLine + 1, true);
		}

		internal bool TerSetParaAuxId(int firstLine, int lastLine, int auxId)
		{
			return LinesChange(firstLine, lastLine, pfmt => SetParaParam(pfmt, PP_AUX_ID, auxId));
		}

		/// <summary>Gives lines firstLine to lastLine paragraph format paraId.</summary>
		internal bool TerSetParaId(int firstLine, int lastLine, int paraId)
		{
			if (paraId < 0 || paraId >= e.TotalPfmts) return false;
			return LinesChange(firstLine, lastLine, pfmt => paraId);
		}

		/// <summary>The colour of the borders of the paragraphs of the selection.</summary>
		internal bool TerSetParaBorderColor(System.Drawing.Color color, bool repaint)
		{
			return ApplyParaChange(pfmt => ParaIdWith(pfmt, (ref tc.StrPfmt p) => p.BorderColor = color), repaint);
		}

		private delegate void ParaChange(ref tc.StrPfmt p);

		/// <summary>The paragraph format like paraId after change; -1 for a format not in the table.</summary>
		private int ParaIdWith(int paraId, ParaChange change)
		{
			if (paraId < 0 || paraId >= e.TotalPfmts) return -1;
			tc.StrPfmt want = e.PfmtId[paraId];
			change(ref want);
			return GetParaId(ref want);
		}

		/// <summary>The paragraph format like paraId with its borders in color at borderSpace twips from the text.</summary>
		internal int TerSetParaIdBorderColor(int paraId, System.Drawing.Color color, int borderSpace)
		{
			return ParaIdWith(paraId, (ref tc.StrPfmt p) =>
			{
				p.BorderColor = color;
				p.BorderSpace = borderSpace;
			});
		}

		/// <summary>The paragraph format like paraId with the direction flow (0 as the section, 1 left to right, 2 right to left).</summary>
		internal int TerSetParaIdTextFlow(int paraId, int flow)
		{
			return ParaIdWith(paraId, (ref tc.StrPfmt p) => p.flow = flow);
		}

		/// <summary>The paragraph format like paraId with a width and height (twips) of its own, as HTML gives them.</summary>
		internal int TerSetParaIdWidthHeight(int paraId, int width, int height)
		{
			return ParaIdWith(paraId, (ref tc.StrPfmt p) =>
			{
				p.width = width;
				p.height = height;
			});
		}

		/// <summary>The paragraph format like paraId in HTML division divId.</summary>
		internal int TerSetParaIdDiv(int paraId, int divId)
		{
			if (divId < 0 || divId >= Math.Max(e.TotalDivs, 1)) return -1;
			return ParaIdWith(paraId, (ref tc.StrPfmt p) => p.DivId = divId);
		}

		internal int TerNewDivId(int parent, int height, int leftMarg, int rightMarg, System.Drawing.Color bkColor)
		{
			return TerNewDivId2(parent, height, leftMarg, rightMarg, bkColor, 0);
		}

		/// <summary>A new HTML division inside division parent (0 none): its height and margins (twips), colour and paragraph flags; -1 for a parent not in the table.</summary>
		internal int TerNewDivId2(int parent, int height, int leftMarg, int rightMarg, System.Drawing.Color bkColor, int paraFlags)
		{
			if (e.TotalDivs == 0) e.TotalDivs = 1;
			if (parent < 0 || parent >= e.TotalDivs) return -1;
			if (e.TerDiv == null || e.TotalDivs >= e.TerDiv.Length) e.TerDiv = ReAlloc(e.TerDiv, e.TotalDivs + 10);
			e.TerDiv[e.TotalDivs] = new tc.StrDiv { parent = parent, height = height, LeftMargin = leftMarg, RightMargin = rightMarg, BkColor = bkColor, flags = paraFlags };
			return e.TotalDivs++;
		}
		#endregion
	}
}
