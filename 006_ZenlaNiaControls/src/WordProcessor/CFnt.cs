using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CFnt : COp
	{
		internal CFnt(WordProcessorControl Tern) : base(Tern) { }
		/// <summary>The typeface, size in points and style bits of format fontId; false for a format not in use.</summary>
		internal bool GetFontInfo(int fontId, out string typeFace, out int pointSize, out int style)
		{
			int twipsSize;
			bool found = GetFontInfo2(fontId, out typeFace, out twipsSize, out style);
			pointSize = twipsSize / 20;
			return found;
		}
		/// <summary>The typeface, size in twips and style bits of format fontId; false for a format not in use.</summary>
		internal bool GetFontInfo2(int fontId, out string typeFace, out int twipsSize, out int style)
		{
			typeFace = null;
			twipsSize = style = 0;
			if (!IsFont(fontId)) return false;
			typeFace = e.TerFont[fontId].TypeFace;
			twipsSize = e.TerFont[fontId].TwipsSize;
			style = e.TerFont[fontId].style;
			return true;
		}
		/// <summary>The format like font with the flags bits set or cleared (NoProofingLanguageId marks a misspelt word).</summary>
		internal int SetFontFlags(ushort font, int flags, bool set)
		{
			return ChangedFont(font, (ref tc.StrFont f) => f.flags = set ? f.flags | flags : f.flags & ~flags);
		}
		/// <summary>
		/// Changes the default format (format 0, the one of text without a format of its own): the
		/// typeface (null or empty keeps it), the size in points or, negative, in twips (0 keeps it), the
		/// style bits, the text colour and the language (null keeps it). The document is wrapped again.
		/// </summary>
		internal bool SetTerDefaultFont(string typeFace, int pointSize, int style, System.Drawing.Color textColor, System.Globalization.CultureInfo culture, bool repaint)
		{
			if (!string.IsNullOrEmpty(typeFace)) e.TerFont[0].TypeFace = typeFace;
			if (pointSize != 0) e.TerFont[0].TwipsSize = pointSize < 0 ? -pointSize : PointsToTwips(pointSize);
			e.TerFont[0].style = style;
			e.TerFont[0].TextColor = textColor;
			if (culture != null) e.TerFont[0].lang = culture.LCID;
			if (!CreateOneFont(MeasureGraphics(), 0, true)) return false;
			return Reformat(0, e.TotalLines, repaint);
		}
		/// <summary>The format of the character at (line, col).</summary>
		internal int TerGetCurFont(int line, int col) { return GetCurCfmt(line, col); }
		/// <summary>The format text typed at the cursor takes.</summary>
		internal int TerGetEffectiveFont() { return e.io.InputFont(); }
		/// <summary>The language (LCID) of format font; 0 for a format not in use.</summary>
		internal int TerGetFontLang(int font) { return IsFont(font) ? e.TerFont[font].lang : 0; }
		/// <summary>The text and background colours of format fontId.</summary>
		internal bool TerGetTextColor(int fontId, out System.Drawing.Color textColor, out System.Drawing.Color textBackColor)
		{
			bool found = IsFont(fontId);
			if (!found) fontId = 0;
			textColor = e.TerFont[fontId].TextColor;
			textBackColor = e.TerFont[fontId].TextBkColor;
			return found;
		}
		internal void TerMousePos(int xy, bool overShoot) { e.pos.MousePos(xy, overShoot); }
		/// <summary>Gives the selected text (or the text typed next) the language lcid; 1024 is no proofing.</summary>
		internal bool TerSetCharLang(int lcid, bool repaint)
		{
			return ApplyFontChange((ref tc.StrFont f) => f.lang = lcid, repaint);
		}
		/// <summary>Makes format newFont the one text typed at the cursor takes.</summary>
		internal bool TerSetEffectiveFont(int newFont)
		{
			if (!IsFont(newFont)) return false;
			e.InputFontId = newFont;
			return true;
		}
		/// <summary>The format like curFont with the style bits set or cleared.</summary>
		internal int TerSetFontStyle(int curFont, int style, bool set)
		{
			return ChangedFont(curFont, (ref tc.StrFont f) => f.style = set ? f.style | style : f.style & ~style);
		}
		/// <summary>Gives the selected text (or the text typed next) the underline colour; the colour is the one passed (no file holds a colour dialog, and callers pass false).</summary>
		internal bool TerSetUlineColor(bool dialog, System.Drawing.Color color, bool repaint)
		{
			return ApplyFontChange((ref tc.StrFont f) => f.UlineColor = color, repaint);
		}

		#region Formatting the selection
		/// <summary>A format id of the table that is in use.</summary>
		internal bool IsFont(int fontId) { return fontId >= 0 && fontId < e.TotalFonts && e.TerFont[fontId].InUse; }

		/// <summary>Changes a copy of a format.</summary>
		internal delegate void FontChange(ref tc.StrFont font);

		/// <summary>The format like curFont after change: an equal one of the table, else a new one. A picture keeps its format.</summary>
		internal int ChangedFont(int curFont, FontChange change)
		{
			if (!IsFont(curFont)) curFont = 0;
			if ((e.TerFont[curFont].style & FNT_PICT) != 0) return curFont;
			tc.StrFont want = e.TerFont[curFont];
			change(ref want);
			Restrict(ref want);
			return FindOrAddFont(MeasureGraphics(), ref want);
		}

		/// <summary>
		/// Gives each selected character the format change makes of its own; with nothing selected the
		/// changed format is the one text typed next takes. The rows of the selection are wrapped again;
		/// the document as it was is kept for undo.
		/// </summary>
		internal bool ApplyFontChange(FontChange change, bool repaint)
		{
			int from, to;
			if (!SelectedRange(out from, out to))
			{
				e.InputFontId = ChangedFont(e.io.InputFont(), change);
				return true;
			}
			Dictionary<int, int> made = new Dictionary<int, int>();
			int firstLine, col, lastLine, endCol;
			AbsToRowCol(from, out firstLine, out col);
			AbsToRowCol(to, out lastLine, out endCol);
			e.ud.TerSaveUndo(firstLine, col, lastLine, endCol, 'F');
			bool cells = e.tbl.TerIsTableSelected();
			for (int l = firstLine; l <= lastLine; l++, col = 0)
			{
				int end = l == lastLine ? endCol : e.text[l].len;
				if (col >= end || (cells && !e.tbl.InMarkedCell(l))) continue;
				ushort[] fmt = OpenCfmt(l);
				for (int i = col; i < end; i++)
				{
					int font;
					if (!made.TryGetValue(fmt[i], out font)) made[fmt[i]] = font = e.trk.TrackFmtFont(fmt[i], ChangedFont(fmt[i], change));
					fmt[i] = (ushort)font;
				}
				CloseCfmt(l);
			}
			return Reformat(firstLine, lastLine - firstLine + 1, repaint);
		}

		/// <summary>Whether every selected character but pictures has all the style bits; without a selection, the format typed text takes.</summary>
		internal bool HasStyle(int style)
		{
			int from, to;
			if (!SelectedRange(out from, out to)) return (e.TerFont[e.io.InputFont()].style & style) == style;
			int firstLine, col, lastLine, endCol;
			AbsToRowCol(from, out firstLine, out col);
			AbsToRowCol(to, out lastLine, out endCol);
			bool cells = e.tbl.TerIsTableSelected();
			for (int l = firstLine; l <= lastLine; l++, col = 0)
			{
				if (cells && !e.tbl.InMarkedCell(l)) continue;
				for (int i = col; i < (l == lastLine ? endCol : e.text[l].len); i++)
				{
					int font = GetCurCfmt(l, i);
					if ((e.TerFont[font].style & FNT_PICT) == 0 && (e.TerFont[font].style & style) != style) return false;
				}
			}
			return true;
		}

		/// <summary>The selection as absolute offsets, from before to (both the cursor's when nothing is selected); false when the range is empty.</summary>
		internal bool SelectedRange(out int from, out int to)
		{
			int begRow, begCol, endRow, endCol;
			if (!SelectionRange(out begRow, out begCol, out endRow, out endCol))
			{
				from = to = RowColToAbs(e.CurLine, e.CurCol);
				return false;
			}
			from = RowColToAbs(begRow, begCol);
			to = RowColToAbs(endRow, endCol);
			return from < to;
		}

		/// <summary>After a change of formats: count rows from first on are wrapped again, the document counts as modified and is repainted when asked.</summary>
		internal bool Reformat(int first, int count, bool repaint)
		{
			WordWrap(first, count);
			e.TerArg.modified++;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}
		#endregion
	}
}
