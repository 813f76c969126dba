using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The font table (e.TerFont): formats made or changed by id, their values (TerGetFontParam), the
	/// selection's language, scale, offset, direction and case, finding characters by their format,
	/// the fonts offered and loaded, and the limits on sizes and styles.
	/// </summary>
	internal partial class CFnt
	{
		/// <summary>Values of a format TerGetFontParam reads (colours also as 0x00BBGGRR through the int form).</summary>
		internal const int FP_TWIPS_SIZE = 1, FP_STYLE = 2, FP_TEXT_COLOR = 3, FP_BK_COLOR = 4, FP_ULINE_COLOR = 5, FP_CHAR_SET = 6,
			FP_LANG = 7, FP_FIELD_ID = 8, FP_AUX_ID = 9, FP_OFFSET = 10, FP_EXPAND = 11, FP_SCALE_X = 12, FP_CHAR_STY_ID = 13,
			FP_PARA_STY_ID = 14, FP_FLOW = 15, FP_FLAGS = 16, FP_AUX1_ID = 17;

		/// <summary>The sizes (twips) and style bits formatting may give text; 0 for no limit.</summary>
		private int minTwips, maxTwips, restrictedStyles;

		/// <summary>Families loaded from font files (TerLoadExtFont), by name.</summary>
		private static readonly PrivateFontCollection extFonts = new PrivateFontCollection();

		/// <summary>A colour in HTML form ("#RRGGBB" or a name); false when it is none.</summary>
		private static bool HtmlColor(string text, out Color color)
		{
			color = tc.CLR_AUTO;
			if (string.IsNullOrWhiteSpace(text)) return false;
			try { color = ColorTranslator.FromHtml(text.Trim()); }
			catch (Exception ex) when (ex is ArgumentException || ex is FormatException) { return false; }
			return true;
		}

		internal bool SetTerBkColorHtml(string color, bool repaint)
		{
			Color c;
			return HtmlColor(color, out c) && e.SetTerBkColor(c, repaint);
		}

		internal bool SetTerColorHtml(string color, bool repaint)
		{
			Color c;
			return HtmlColor(color, out c) && e.SetTerColor(c, repaint);
		}

		internal bool SetTerDefaultFontHtml(string typeFace, int pointSize, int style, string textColor, bool repaint)
		{
			Color c;
			if (!HtmlColor(textColor, out c)) c = e.TerFont[0].TextColor;
			return SetTerDefaultFont(typeFace, pointSize, style, c, null, repaint);
		}

		internal bool TerSetUlineColorHtml(bool dialog, string color, bool repaint)
		{
			Color c;
			return HtmlColor(color, out c) && TerSetUlineColor(dialog, c, repaint);
		}

		internal int TerCreateFont(int reuseId, bool shared, string newTypeFace, int newPointSize, int newStyle, System.Drawing.Color newTextColor, System.Drawing.Color newTextBkColor, int newFieldId, int newAuxId)
		{
			return TerCreateFont2(reuseId, shared, newTypeFace, newPointSize, newStyle, newTextColor, newTextBkColor, newFieldId, newAuxId, 1, 0, 0);
		}

		internal int TerCreateFont2(int reuseId, bool shared, string newTypeFace, int newPointSize, int newStyle, System.Drawing.Color newTextColor, System.Drawing.Color newTextBkColor, int newFieldId, int newAuxId, int newCharStyId, int newParaStyId, int newExpand)
		{
			return TerCreateFont3(reuseId, shared, newTypeFace, newPointSize, newStyle, newTextColor, newTextBkColor, newFieldId, newAuxId, newCharStyId, newParaStyId, newExpand, e.TerFont[0].CharSet);
		}

		/// <summary>
		/// A format with the values given (size in points, or twips when negative): with shared an equal
		/// format of the table when there is one, else a new one; with reuseId (above 0) that entry is
		/// overwritten, and the text in it changes with it. Returns the id, -1 when none is made.
		/// </summary>
		internal int TerCreateFont3(int reuseId, bool shared, string newTypeFace, int newPointSize, int newStyle, System.Drawing.Color newTextColor, System.Drawing.Color newTextBkColor, int newFieldId, int newAuxId, int newCharStyId, int newParaStyId, int newExpand, int newCharSet)
		{
			tc.StrFont want = e.TerFont[0];
			want.TypeFace = string.IsNullOrEmpty(newTypeFace) ? e.TerFont[0].TypeFace : newTypeFace;
			want.TwipsSize = newPointSize < 0 ? -newPointSize : newPointSize > 0 ? PointsToTwips(newPointSize) : e.TerFont[0].TwipsSize;
			want.style = newStyle & ~FNT_PICT;
			want.TextColor = newTextColor;
			want.TextBkColor = newTextBkColor;
			want.FieldId = newFieldId;
			want.FieldCode = null;
			want.AuxId = newAuxId;
			want.CharStyId = newCharStyId;
			want.ParaStyId = newParaStyId;
			want.expand = newExpand;
			want.CharSet = newCharSet;
			if (reuseId > 0 && reuseId < e.TotalFonts)
			{
				if ((e.TerFont[reuseId].style & FNT_PICT) != 0) return -1;
				ReleaseFontHandle(e.TerFont[reuseId].hFont);
				if (!PutFont(MeasureGraphics(), reuseId, want)) return -1;
				Reformat(0, e.TotalLines, false);
				return reuseId;
			}
			if (shared) return FindOrAddFont(MeasureGraphics(), ref want);
			// Not shared: an entry of its own, which a later reuseId changes without touching other text.
			int id = AddFont(MeasureGraphics(), want);
			return id > 0 ? id : -1;
		}

		/// <summary>The format like font in field fieldId with code fieldCode (0: out of a field).</summary>
		internal int TerGetFieldFont(int font, int fieldId, string fieldCode)
		{
			return ChangedFont(font, (ref tc.StrFont f) =>
			{
				f.FieldId = fieldId;
				f.FieldCode = fieldId > 0 ? fieldCode : null;
			});
		}

		/// <summary>The format like curFont with the text direction flow (0 as the paragraph, 1 left to right, 2 right to left).</summary>
		internal int TerGetFlowFont(int curFont, int flow)
		{
			return ChangedFont(curFont, (ref tc.StrFont f) =>
			{
				f.flow = flow;
				f.rtl = flow == 2;
			});
		}

		internal int TerGetFontAux1Id(int curFont) { return IsFont(curFont) ? e.TerFont[curFont].Aux1Id : 0; }

		/// <summary>Text typed next carries the host's second id aux1Id.</summary>
		internal bool TerSetNextFontAux1Id(int aux1Id)
		{
			e.InputFontId = ChangedFont(e.io.InputFont(), (ref tc.StrFont f) => f.Aux1Id = aux1Id);
			return true;
		}

		internal bool TerGetFontFieldCode(int font, out string fieldCode)
		{
			fieldCode = IsFont(font) ? e.TerFont[font].FieldCode ?? "" : "";
			return IsFont(font) && e.TerFont[font].FieldId > 0;
		}

		internal int TerGetFontFieldId(int font) { return IsFont(font) ? e.TerFont[font].FieldId : 0; }

		/// <summary>Puts format font (and the text in it) in field fieldId with code fieldCode.</summary>
		internal bool TerSetFontField(int font, int fieldId, string fieldCode)
		{
			if (!IsFont(font) || font == 0) return false;
			e.TerFont[font].FieldId = fieldId;
			e.TerFont[font].FieldCode = fieldId > 0 ? fieldCode : null;
			return true;
		}

		internal int TerGetFontStyleId(int fontId) { return IsFont(fontId) ? e.TerFont[fontId].CharStyId : 0; }

		/// <summary>Gives format fontId (and the text in it) the character and paragraph styles.</summary>
		internal bool TerSetFontStyleId(int fontId, int charStyId, int paraStyId)
		{
			if (!IsFont(fontId) || charStyId < 0 || charStyId >= e.TotalSID || paraStyId < 0 || paraStyId >= e.TotalSID) return false;
			e.TerFont[fontId].CharStyId = charStyId;
			e.TerFont[fontId].ParaStyId = paraStyId;
			return true;
		}

		/// <summary>A value (FP_*) of format fontId; a colour comes as 0x00BBGGRR; 0 for a format not in use, -1 for a type not known.</summary>
		internal int TerGetFontParam(int fontId, int type)
		{
			if (!IsFont(fontId)) return 0;
			tc.StrFont f = e.TerFont[fontId];
			switch (type)
			{
				case FP_TWIPS_SIZE: return f.TwipsSize;
				case FP_STYLE: return f.style;
				case FP_TEXT_COLOR: return ToColorRef(f.TextColor);
				case FP_BK_COLOR: return ToColorRef(f.TextBkColor);
				case FP_ULINE_COLOR: return ToColorRef(f.UlineColor);
				case FP_CHAR_SET: return f.CharSet;
				case FP_LANG: return f.lang;
				case FP_FIELD_ID: return f.FieldId;
				case FP_AUX_ID: return f.AuxId;
				case FP_OFFSET: return f.offset;
				case FP_EXPAND: return f.expand;
				case FP_SCALE_X: return f.ScaleX + 100;
				case FP_CHAR_STY_ID: return f.CharStyId;
				case FP_PARA_STY_ID: return f.ParaStyId;
				case FP_FLOW: return f.flow;
				case FP_FLAGS: return f.flags;
				case FP_AUX1_ID: return f.Aux1Id;
				default: return -1;
			}
		}

		/// <summary>A colour (FP_TEXT_COLOR, FP_BK_COLOR, FP_ULINE_COLOR) of format fontId; false for another type or a format not in use.</summary>
		internal bool TerGetFontParam(int fontId, int type, out System.Drawing.Color color)
		{
			color = tc.CLR_AUTO;
			if (!IsFont(fontId)) return false;
			switch (type)
			{
				case FP_TEXT_COLOR: color = e.TerFont[fontId].TextColor; return true;
				case FP_BK_COLOR: color = e.TerFont[fontId].TextBkColor; return true;
				case FP_ULINE_COLOR: color = e.TerFont[fontId].UlineColor; return true;
				default: return false;
			}
		}

		/// <summary>Whether a typeface is installed or was loaded with TerLoadExtFont.</summary>
		internal bool TerIsAvailableFont(string typeFace)
		{
			if (string.IsNullOrEmpty(typeFace)) return false;
			if (ExtFontFamily(typeFace) != null) return true;
			using (InstalledFontCollection installed = new InstalledFontCollection())
				foreach (FontFamily family in installed.Families)
					if (strcmpi(family.Name, typeFace) == 0) return true;
			return false;
		}

		/// <summary>Whether the paragraph of line holds text of both directions (formats right to left and left to right).</summary>
		internal bool TerIsMixPara(int line)
		{
			if (line < 0 || line >= e.TotalLines) return false;
			int first = line, last = line;
			first = ParaFirstLine(first);
			last = ParaLastLine(last);
			bool rtl = false, ltr = false;
			for (int l = first; l <= last; l++)
				for (int i = 0; i < e.text[l].len; i++)
				{
					char ch = e.text[l].txt[i];
					if (!char.IsLetter(ch)) continue;
					if (e.TerFont[GetCurCfmt(l, i)].rtl || e.TerFont[GetCurCfmt(l, i)].flow == 2) rtl = true;
					else ltr = true;
					if (rtl && ltr) return true;
				}
			return false;
		}

		/// <summary>Loads the typeface of a font file so that formats can name it; with updateToolbar the toolbar offers it.</summary>
		internal bool TerLoadExtFont(string typeface, string fontFile, bool updateToolbar)
		{
			try { extFonts.AddFontFile(fontFile); }
			catch (Exception ex) when (ex is System.IO.IOException || ex is ArgumentException || ex is System.Runtime.InteropServices.ExternalException)
			{
				return PrintError("MSG_ERR_FILE_OPEN", fontFile);
			}
			if (!TerIsAvailableFont(typeface)) return false;
			if (updateToolbar && e.TerTlb != null) e.bar.TerRecreateToolbar(true);
			return true;
		}

		/// <summary>A family loaded from a font file, by name; null when none was.</summary>
		internal static FontFamily ExtFontFamily(string typeface)
		{
			foreach (FontFamily family in extFonts.Families)
				if (string.Equals(family.Name, typeface, StringComparison.OrdinalIgnoreCase)) return family;
			return null;
		}

		/// <summary>
		/// From (startLine, startCol) on (back with forward false): the next character whose format
		/// matches (or, with present false, does not match); its place goes back in startLine and
		/// startCol. False when there is none.
		/// </summary>
		internal bool Locate(Func<int, bool> match, bool present, ref int startLine, ref int startCol, bool forward)
		{
			if (startLine < 0 || startLine >= e.TotalLines) return false;
			int l = startLine, col = Math.Max(startCol, 0);
			while (l >= 0 && l < e.TotalLines)
			{
				int len = e.text[l].len;
				for (int i = forward ? col : Math.Min(col, len - 1); forward ? i < len : i >= 0; i += forward ? 1 : -1)
				{
					if (match(GetCurCfmt(l, i)) != present) continue;
					startLine = l;
					startCol = i;
					return true;
				}
				l += forward ? 1 : -1;
				col = forward ? 0 : int.MaxValue;
			}
			return false;
		}

		internal bool TerLocateAuxIdChar(int auxId, bool present, ref int startLine, ref int startCol, bool forward)
		{
			return Locate(f => e.TerFont[f].AuxId == auxId, present, ref startLine, ref startCol, forward);
		}

		internal bool TerLocateFontFlags(int flags, bool present, ref int startLine, ref int startCol, bool forward)
		{
			return Locate(f => (e.TerFont[f].flags & flags) != 0, present, ref startLine, ref startCol, forward);
		}

		internal bool TerLocateStyleChar(int style, bool present, ref int startLine, ref int startCol, bool forward)
		{
			return Locate(f => (e.TerFont[f].style & style) == style, present, ref startLine, ref startCol, forward);
		}

		/// <summary>The next run of text with all the style bits from (startLine, startCol) on: its start goes back in startLine and startCol, its length in stringLen.</summary>
		internal bool TerLocateStyle(int style, ref int startLine, ref int startCol, out int stringLen)
		{
			stringLen = 0;
			if (!TerLocateStyleChar(style, true, ref startLine, ref startCol, true)) return false;
			int l = startLine, col = startCol;
			if (TerLocateStyleChar(style, false, ref l, ref col, true))
				stringLen = RowColToAbs(l, col) - RowColToAbs(startLine, startCol);
			else stringLen = RowColToAbs(e.TotalLines - 1, e.text[e.TotalLines - 1].len) - RowColToAbs(startLine, startCol);
			return true;
		}

		/// <summary>
		/// Limits the sizes (points; 0 no limit) and the style bits formatting may give text from now
		/// on; the text already there is brought inside the limits.
		/// </summary>
		internal bool TerRestrictFont(int inMinSize, int inMaxSize, int inRestrictStyles, bool updateToolbar)
		{
			if (inMinSize < 0 || inMaxSize < 0 || (inMaxSize > 0 && inMinSize > inMaxSize)) return false;
			minTwips = PointsToTwips(inMinSize);
			maxTwips = PointsToTwips(inMaxSize);
			restrictedStyles = inRestrictStyles & ~FNT_PICT;
			Dictionary<int, int> made = new Dictionary<int, int>();
			for (int l = 0; l < e.TotalLines; l++)
			{
				ushort[] fmt = OpenCfmt(l);
				for (int i = 0; i < e.text[l].len; i++)
				{
					int font;
					if (!made.TryGetValue(fmt[i], out font)) made[fmt[i]] = font = ChangedFont(fmt[i], (ref tc.StrFont f) => { });
					fmt[i] = (ushort)font;
				}
				CloseCfmt(l);
			}
			if (updateToolbar && e.TerTlb != null) e.bar.TerRecreateToolbar(true);
			return Reformat(0, e.TotalLines, true);
		}

		/// <summary>A format brought inside the limits of TerRestrictFont.</summary>
		private void Restrict(ref tc.StrFont f)
		{
			if (minTwips > 0 && f.TwipsSize < minTwips) f.TwipsSize = minTwips;
			if (maxTwips > 0 && f.TwipsSize > maxTwips) f.TwipsSize = maxTwips;
			f.style &= ~restrictedStyles;
		}

		internal bool TerSetCharAuxId(int auxId, bool repaint)
		{
			return ApplyFontChange((ref tc.StrFont f) => f.AuxId = auxId, repaint);
		}

		/// <summary>The text direction of the selected text (0 as the paragraph, 1 left to right, 2 right to left).</summary>
		internal bool TerSetCharFlow(int flow, bool repaint)
		{
			if (flow < 0 || flow > 2) return false;
			return ApplyFontChange((ref tc.StrFont f) =>
			{
				f.flow = flow;
				f.rtl = flow == 2;
			}, repaint);
		}

		/// <summary>Raises (positive) or lowers the selected text from the base line by offset twips.</summary>
		internal bool TerSetCharOffset(int offset, bool repaint)
		{
			return ApplyFontChange((ref tc.StrFont f) => f.offset = offset, repaint);
		}

		/// <summary>Scales the width of the selected characters to scaleX percent (100 their own width).</summary>
		internal bool TerSetCharScaleX(bool dialog, int scaleX, bool repaint)
		{
			if (scaleX <= 0) return false;
			return ApplyFontChange((ref tc.StrFont f) => f.ScaleX = scaleX == 100 ? 0 : scaleX - 100, repaint);
		}

		internal bool TerSetCharSet(byte charSet)
		{
			return ApplyFontChange((ref tc.StrFont f) => f.CharSet = charSet, true);
		}

		/// <summary>The typefaces the toolbar's font box offers (separated by ';' or ','); empty offers every installed one.</summary>
		internal bool TerSetCustomFontList(string fonts, bool repaint)
		{
			List<string> list = new List<string>();
			foreach (string face in (fonts ?? "").Split(';', ','))
				if (face.Trim().Length > 0) list.Add(face.Trim());
			e.CustomFontList = list.Count > 0 ? list.ToArray() : null;
			if (repaint && e.TerTlb != null) e.bar.TerRecreateToolbar(true);
			return true;
		}

		/// <summary>The colour of text without a colour of its own (the default format's).</summary>
		internal bool TerSetDefTextColor(System.Drawing.Color foreColor, bool repaint)
		{
			e.TerFont[0].TextColor = foreColor;
			for (int i = 1; i < e.TotalFonts; i++)
				if (e.TerFont[i].InUse && e.TerFont[i].TextColor.A == 0) e.TerFont[i].TextColor = tc.CLR_AUTO;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>Gives the selected text a typeface (null keeps it), a size in twips (0 keeps it), style bits on and off, and a colour when setColor.</summary>
		internal bool TerSetFontEtc(string typeFace, int twipsSize, int onStyles, int offStyles, bool setColor, System.Drawing.Color textColor, bool repaint)
		{
			return ApplyFontChange((ref tc.StrFont f) =>
			{
				if (!string.IsNullOrEmpty(typeFace)) f.TypeFace = typeFace;
				if (twipsSize > 0) f.TwipsSize = twipsSize;
				f.style = (f.style | onStyles) & ~offStyles;
				if (setColor) f.TextColor = textColor;
			}, repaint);
		}

		/// <summary>Gives the selected text (or the text typed next) format fontId.</summary>
		internal bool TerSetFontId(int fontId)
		{
			if (!IsFont(fontId) || (e.TerFont[fontId].style & FNT_PICT) != 0) return false;
			return ApplyFontChange((ref tc.StrFont f) => f = e.TerFont[fontId], true);
		}

		/// <summary>The typeface a new document starts with (its size stays).</summary>
		internal bool TerSetInitTypeface(string typeface)
		{
			int points = e.TerArg.PointSize > 0 ? (int)e.TerArg.PointSize : Math.Max(e.TerFont[0].TwipsSize / 20, 1);
			return e.init.TerSetInitFont(typeface, points);
		}

		/// <summary>Makes the selected text upper case (caseType true) or lower case.</summary>
		internal bool TerSetTextCase(bool caseType, bool repaint)
		{
			int from, to;
			if (!SelectedRange(out from, out to)) return false;
			int firstLine, col, lastLine, endCol;
			AbsToRowCol(from, out firstLine, out col);
			AbsToRowCol(to, out lastLine, out endCol);
			e.ud.TerSaveUndo(firstLine, col, lastLine, endCol, 'F');
			System.Globalization.TextInfo info = System.Globalization.CultureInfo.CurrentCulture.TextInfo;
			for (int l = firstLine; l <= lastLine; l++, col = 0)
				for (int i = col; i < (l == lastLine ? endCol : e.text[l].len); i++)
				{
					char ch = e.text[l].txt[i];
					if (ch >= ' ') e.text[l].txt[i] = caseType ? info.ToUpper(ch) : info.ToLower(ch);
				}
			return Reformat(firstLine, lastLine - firstLine + 1, repaint);
		}

		internal bool TerSetWaveUnderline(int lineNo, int startCol, int endCol, bool set, bool repaint)
		{
			return TerSetWaveUnderline2(tc.CLR_AUTO, lineNo, startCol, endCol, set, repaint);
		}

		/// <summary>Draws (or takes away) a wavy line in ulineColor (automatic: red) under columns startCol to endCol (exclusive) of line lineNo.</summary>
		internal bool TerSetWaveUnderline2(System.Drawing.Color ulineColor, int lineNo, int startCol, int endCol, bool set, bool repaint)
		{
			if (lineNo < 0 || lineNo >= e.TotalLines) return false;
			endCol = Math.Min(endCol, e.text[lineNo].len);
			if (startCol < 0 || startCol >= endCol) return false;
			ushort[] fmt = OpenCfmt(lineNo);
			for (int i = startCol; i < endCol; i++)
				fmt[i] = (ushort)ChangedFont(fmt[i], (ref tc.StrFont f) =>
				{
					f.flags = set ? f.flags | 1024 : f.flags & ~1024;
					f.WlineColor = set ? ulineColor : tc.CLR_AUTO;
				});
			CloseCfmt(lineNo);
			e.TerFlags4 |= 256;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		/// <summary>Takes out of the table the formats no text, style, list or bullet uses (format 0 stays); false when none was taken out.</summary>
		internal bool TerShrinkFontTable()
		{
			bool[] used = new bool[e.TotalFonts];
			used[0] = true;
			for (int l = 0; l < e.TotalLines; l++)
			{
				if (e.text[l].fmt == null) used[e.text[l].UniFmt] = true;
				else for (int i = 0; i < e.text[l].len; i++) used[e.text[l].fmt[i]] = true;
				if (e.text[l].tabw != null && e.text[l].tabw.ListFontId > 0 && e.text[l].tabw.ListFontId < used.Length) used[e.text[l].tabw.ListFontId] = true;
			}
			for (int s = 0; s < e.TotalSID; s++) if (e.StyleId[s].FontId > 0 && e.StyleId[s].FontId < used.Length) used[e.StyleId[s].FontId] = true;
			for (int b = 0; b < e.TotalBlts; b++) if (e.TerBlt[b].font > 0 && e.TerBlt[b].font < used.Length) used[e.TerBlt[b].font] = true;
			for (int k = 0; k < e.TotalLists; k++) MarkLevelFonts(e.list[k].level, used);
			for (int k = 0; k < e.TotalListOr; k++) MarkLevelFonts(e.ListOr[k].level, used);
			if (e.InputFontId > 0 && e.InputFontId < used.Length) used[e.InputFontId] = true;
			bool shrunk = false;
			for (int i = 1; i < e.TotalFonts; i++)
			{
				if (used[i] || !e.TerFont[i].InUse) continue;
				ReleaseFontHandle(e.TerFont[i].hFont);
				e.TerFont[i].InUse = false;
				e.TerFont[i].font = null;
				e.TerFont[i].hFont = IntPtr.Zero;
				shrunk = true;
			}
			while (e.TotalFonts > 1 && !e.TerFont[e.TotalFonts - 1].InUse) e.TotalFonts--;
			return shrunk;
		}

		private static void MarkLevelFonts(tc.StrListLevel[] levels, bool[] used)
		{
			if (levels == null) return;
			foreach (tc.StrListLevel level in levels)
				if (level.FontId > 0 && level.FontId < used.Length) used[level.FontId] = true;
		}
	}
}
