using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Fonts and the measures of lines. e.TerFont[] holds the distinct character formats; each in use
	/// has a System.Drawing font made at the screen's resolution (its em size in pixels), with its
	/// height, ascent (BaseHeight) and the widths of the characters 0 to 255 in pixels. Widths, heights
	/// and indents of the layout are screen pixels.
	/// </summary>
	internal partial class COp
	{
		#region Fonts
		/// <summary>Style bits of a format (the values of CharacterStyles): underline 1, bold 2, italic 4,
		/// strike 8, superscript 16, subscript 32, hidden 64, picture 128, double underline 256,
		/// dotted underline 1048576.</summary>
		internal const int FNT_ULINE = 1, FNT_BOLD = 2, FNT_ITALIC = 4, FNT_STRIKE = 8, FNT_SUPSCR = 16, FNT_SUBSCR = 32, FNT_HIDDEN = 64, FNT_PICT = 128, FNT_ULINED = 256, FNT_ULINEDOT = 1048576;

		private static Graphics measureGr;

		/// <summary>A Graphics to measure text with, also before the control has a window.</summary>
		internal Graphics MeasureGraphics()
		{
			if (e.TerGr != null) return e.TerGr;
			if (measureGr == null) measureGr = Graphics.FromImage(new Bitmap(1, 1));
			return measureGr;
		}

		private static StringFormat measureFormat;

		private static StringFormat MeasureFormat
		{
			get
			{
				if (measureFormat == null)
				{
					measureFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
					measureFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
				}
				return measureFormat;
			}
		}

		/// <summary>Resets format FontId to an unused, empty entry.</summary>
		internal void InitTerObject(int FontId)
		{
			e.TerFont[FontId] = default(tc.StrFont);
			e.TerFont[FontId].TypeFace = "";
			e.TerFont[FontId].TextColor = tc.CLR_AUTO;
			e.TerFont[FontId].TextBkColor = tc.CLR_WHITE;
			e.TerFont[FontId].UlineColor = tc.CLR_AUTO;
			e.TerFont[FontId].WlineColor = tc.CLR_AUTO;
		}

		/// <summary>Grows the format tables to size entries.</summary>
		internal void ExpandFontTable(int size)
		{
			if (size <= e.MaxFonts) return;
			e.TerFont = ReAlloc(e.TerFont, size);
			e.PrtFont = ReAlloc(e.PrtFont, size);
			for (int i = e.MaxFonts; i < size; i++) InitTerObject(i);
			e.MaxFonts = size;
		}

		/// <summary>
		/// Makes the System.Drawing font of format FontId and its measures at the screen's resolution.
		/// Pictures (style 128) take their size from the picture. False when no font can be made.
		/// </summary>
		internal bool CreateOneFont(Graphics gr, int FontId, bool screen)
		{
			if (FontId < 0 || FontId >= e.TotalFonts) return false;
			if ((e.TerFont[FontId].style & FNT_PICT) != 0)
			{
				// A shape's stand-in (no image, in a frame) takes no room in the text: its frame is drawn.
				bool standIn = e.TerFont[FontId].image == null && e.TerFont[FontId].ParaFID > 0;
				e.TerFont[FontId].height = standIn ? 0 : TwipsToScrY(e.TerFont[FontId].PictHeight);
				e.TerFont[FontId].BaseHeight = e.TerFont[FontId].height;
				e.TerFont[FontId].BaseHeightAdj = -TwipsToScrY(e.TerFont[FontId].offset);
				// The drawing reads a picture's width from any entry of its widths (CharWidth[24]).
				int width = standIn ? 0 : TwipsToScrX(e.TerFont[FontId].PictWidth);
				if (e.TerFont[FontId].CharWidth == null) e.TerFont[FontId].CharWidth = new int[256];
				for (int i = 0; i < 256; i++) e.TerFont[FontId].CharWidth[i] = width;
				return true;
			}
			int style = e.TerFont[FontId].style;
			FontStyle fs = FontStyle.Regular;
			if ((style & FNT_BOLD) != 0) fs |= FontStyle.Bold;
			if ((style & FNT_ITALIC) != 0) fs |= FontStyle.Italic;
			if ((style & (FNT_ULINE | FNT_ULINED | FNT_ULINEDOT)) != 0) fs |= FontStyle.Underline;
			if ((style & FNT_STRIKE) != 0) fs |= FontStyle.Strikeout;

			int twips = e.TerFont[FontId].TwipsSize;
			if (twips <= 0) twips = 240;
			int fullTwips = twips;
			if ((style & (FNT_SUPSCR | FNT_SUBSCR)) != 0) twips = twips * 2 / 3;
			int resY = ScreenResY();
			float emPixels = Math.Max(1f, twips * (float)resY / 1440f);

			string face = e.TerFont[FontId].TypeFace;
			if (string.IsNullOrEmpty(face)) face = e.TerArg.FontTypeFace;
			if (string.IsNullOrEmpty(face)) face = "Arial";
			Font font;
			try
			{
				FontFamily loaded = CFnt.ExtFontFamily(face);
				font = loaded != null ? new Font(loaded, emPixels, fs, GraphicsUnit.Pixel) : new Font(face, emPixels, fs, GraphicsUnit.Pixel);
			}
			catch (ArgumentException)
			{
				try { font = new Font(FontFamily.GenericSansSerif, emPixels, fs, GraphicsUnit.Pixel); }
				catch (ArgumentException) { return false; }
			}

			if (e.TerFont[FontId].font != null && e.TerFont[FontId].font != font) ReleaseFontHandle(e.TerFont[FontId].hFont);
			e.TerFont[FontId].font = font;
			e.TerFont[FontId].hFont = FontHandle(font);
			e.TerFont[FontId].gr = gr;

			FontFamily family = font.FontFamily;
			int em = Math.Max(family.GetEmHeight(fs), 1);
			int ascent = (int)Math.Ceiling(emPixels * family.GetCellAscent(fs) / em);
			int descent = (int)Math.Ceiling(emPixels * family.GetCellDescent(fs) / em);
			e.TerFont[FontId].BaseHeight = ascent;
			e.TerFont[FontId].height = ascent + descent;

			// Superscript is raised by a third of the full size's ascent, subscript lowered by a fifth;
			// \up and \dn move the text by their twips.
			int adj = 0;
			float fullAscent = fullTwips * (float)resY / 1440f * family.GetCellAscent(fs) / em;
			if ((style & FNT_SUPSCR) != 0) adj -= (int)(fullAscent / 3);
			if ((style & FNT_SUBSCR) != 0) adj += (int)(fullAscent / 5);
			adj -= TwipsToScrY(e.TerFont[FontId].offset);
			e.TerFont[FontId].BaseHeightAdj = adj;

			int[] widths = new int[256];
			Graphics mgr = gr ?? MeasureGraphics();
			for (int c = 32; c < 256; c++) widths[c] = MeasureChar(mgr, font, (char)c, FontId);
			widths['\t'] = widths[' '];
			e.TerFont[FontId].CharWidth = widths;
			return true;
		}

		private int MeasureChar(Graphics gr, Font font, char ch, int FontId)
		{
			float w = gr.MeasureString(ch.ToString(), font, PointF.Empty, MeasureFormat).Width;
			// ScaleX is the width's change in percent, as the reader keeps it (\charscalex less 100).
			int scale = e.TerFont[FontId].ScaleX;
			if (scale != 0 && scale > -100) w = w * (100 + scale) / 100f;
			return (int)Math.Round(w) + TwipsToScrX(e.TerFont[FontId].expand);
		}

		/// <summary>The screen's pixels per inch at the zoom, also before the control has measured it.</summary>
		internal int ScreenResY()
		{
			if (e.ScrResY > 0) return e.ScrResY;
			return (int)Math.Round(MeasureGraphics().DpiY * Math.Max(e.ZoomPercent, 1) / 100.0);
		}

		private static readonly Dictionary<IntPtr, Font> fontHandles = new Dictionary<IntPtr, Font>();
		// The angle of a comment's font (its TextAngle), as a font made with an escapement has it.
		private static readonly Dictionary<IntPtr, int> fontAngles = new Dictionary<IntPtr, int>();
		private static long lastFontHandle = 0x7F000000;

		/// <summary>The handle the engine knows a font by (SetFont/OurSetFont select fonts by handle).</summary>
		internal static IntPtr FontHandle(Font font)
		{
			if (font == null) return IntPtr.Zero;
			lock (fontHandles)
			{
				foreach (KeyValuePair<IntPtr, Font> pair in fontHandles)
					if (pair.Value == font) return pair.Key;
				IntPtr handle = (IntPtr)(++lastFontHandle);
				fontHandles[handle] = font;
				return handle;
			}
		}

		/// <summary>The font a handle stands for; null for an unknown handle.</summary>
		internal static Font FontFromHandle(IntPtr handle)
		{
			Font font;
			lock (fontHandles) return fontHandles.TryGetValue(handle, out font) ? font : null;
		}

		/// <summary>The angle, in degrees counterclockwise, a handle's font draws its text at (a sideways comment's, CreateCommentFont); 0 for others.</summary>
		internal static int FontAngle(IntPtr handle)
		{
			int angle;
			lock (fontHandles) return fontAngles.TryGetValue(handle, out angle) ? angle : 0;
		}

		internal static void ReleaseFontHandle(IntPtr handle)
		{
			lock (fontHandles)
			{
				fontHandles.Remove(handle);
				fontAngles.Remove(handle);
			}
		}

		/// <summary>Makes the fonts of every format again (after a change of zoom or of device).</summary>
		internal void RecreateFonts(Graphics gr)
		{
			for (int i = 0; i < e.TotalFonts; i++)
				if (e.TerFont[i].InUse) CreateOneFont(gr, i, true);
			e.FontsReleased = false;
			ScrPfmtValues();
		}

		/// <summary>Works out the screen indents of every paragraph format from their twips.</summary>
		internal void ScrPfmtValues()
		{
			for (int i = 0; i < e.TotalPfmts; i++)
			{
				e.PfmtId[i].LeftIndent = TwipsToScrX(e.PfmtId[i].LeftIndentTwips);
				e.PfmtId[i].RightIndent = TwipsToScrX(e.PfmtId[i].RightIndentTwips);
				e.PfmtId[i].FirstIndent = TwipsToScrX(e.PfmtId[i].FirstIndentTwips);
			}
		}

		/// <summary>
		/// The format like CurFont with the given attributes: an existing one when one matches, else a
		/// new entry. Attributes not passed (the width scale among them) are taken from CurFont.
		/// </summary>
		internal int GetNewFont(Graphics gr, int CurFont, string TypeFace, int TwipsSize, int style, Color TextColor, Color TextBkColor, Color UlineColor, int FieldId, int AuxId, int Aux1Id, int CharStyId, int ParaStyId, int expand, int TempStyle, int lang, string FieldCode, int offset, int spare, int CharFlags, int TextAngle)
		{
			if (CurFont < 0 || CurFont >= e.TotalFonts) CurFont = 0;
			tc.StrFont want = e.TerFont[CurFont];
			want.TypeFace = TypeFace;
			want.TwipsSize = TwipsSize;
			want.style = style;
			want.TextColor = TextColor;
			want.TextBkColor = TextBkColor;
			want.UlineColor = UlineColor;
			want.FieldId = FieldId;
			want.AuxId = AuxId;
			want.CharStyId = CharStyId;
			want.ParaStyId = ParaStyId;
			want.expand = expand;
			want.TempStyle = TempStyle;
			want.lang = lang;
			want.FieldCode = FieldId > 0 ? FieldCode : null;
			want.offset = offset;
			want.TextAngle = TextAngle;
			return FindOrAddFont(gr, ref want);
		}

		/// <summary>The id of a format equal to want (pictures never match), adding want when none is.</summary>
		internal int FindOrAddFont(Graphics gr, ref tc.StrFont want)
		{
			if ((want.style & FNT_PICT) == 0)
				for (int i = 0; i < e.TotalFonts; i++)
					if (e.TerFont[i].InUse && SameFont(ref e.TerFont[i], ref want)) return i;
			return AddFont(gr, want);
		}

		/// <summary>A new entry holding format want, its font made; 0 when the font can't be made.</summary>
		internal int AddFont(Graphics gr, tc.StrFont want)
		{
			int id;
			for (id = 1; id < e.TotalFonts; id++) if (!e.TerFont[id].InUse) break;
			if (id >= e.TotalFonts)
			{
				if (e.TotalFonts >= e.MaxFonts) ExpandFontTable(e.MaxFonts + e.MaxFonts / 3 + 1);
				id = e.TotalFonts++;
			}
			return PutFont(gr, id, want) ? id : 0;
		}

		/// <summary>Puts format want in entry id and makes its font.</summary>
		internal bool PutFont(Graphics gr, int id, tc.StrFont want)
		{
			e.TerFont[id] = want;
			e.TerFont[id].InUse = true;
			e.TerFont[id].font = null;
			e.TerFont[id].hFont = IntPtr.Zero;
			e.TerFont[id].CharWidth = null;
			if (CreateOneFont(gr, id, true))
			{
				// A format made while a page prints (a comment's font) goes to the printer's formats too, copied before it was made (PaintPageTo).
				if (e.InPrinting) e.PrtFont[id] = e.TerFont[id];
				return true;
			}
			e.TerFont[id].InUse = false;
			return false;
		}

		private bool SameFont(ref tc.StrFont f, ref tc.StrFont w)
		{
			return (f.style & FNT_PICT) == 0
				&& f.TwipsSize == w.TwipsSize && f.style == w.style && f.flags == w.flags && strcmpi(f.TypeFace, w.TypeFace) == 0
				&& f.TextColor.ToArgb() == w.TextColor.ToArgb() && f.TextBkColor.ToArgb() == w.TextBkColor.ToArgb()
				&& f.UlineColor.ToArgb() == w.UlineColor.ToArgb()
				&& f.FieldId == w.FieldId && f.AuxId == w.AuxId && f.CharStyId == w.CharStyId && f.ParaStyId == w.ParaStyId
				&& f.expand == w.expand && f.TempStyle == w.TempStyle && f.lang == w.lang && f.offset == w.offset
				&& f.ScaleX == w.ScaleX && f.TextAngle == w.TextAngle && f.CharSet == w.CharSet && f.CharId == w.CharId
				&& f.rtlch == w.rtlch && f.flow == w.flow && f.InsRev == w.InsRev && f.DelRev == w.DelRev && f.FmtRev == w.FmtRev && f.FmtOrigFont == w.FmtOrigFont
				&& string.Equals(f.FieldCode ?? "", w.FieldCode ?? "") && string.Equals(f.StoryIds ?? "", w.StoryIds ?? "");
		}

		/// <summary>The format like CurFont with another text colour (a 0x00BBGGRR value).</summary>
		internal int GetNewColor(ushort CurFont, int TextColor, int BkColor, string unused, int LineNo, int flags)
		{
			tc.StrFont want = e.TerFont[CurFont];
			want.TextColor = ToColor(TextColor);
			return FindOrAddFont(MeasureGraphics(), ref want);
		}

		/// <summary>The format like CurFont for text in the input language lang.</summary>
		internal int SetCurLangFont2(int CurFont, System.Windows.Forms.InputLanguage lang)
		{
			if (lang == null || CurFont < 0 || CurFont >= e.TotalFonts) return CurFont;
			int lcid = lang.Culture.LCID;
			if (e.TerFont[CurFont].lang == lcid) return CurFont;
			tc.StrFont want = e.TerFont[CurFont];
			want.lang = lcid;
			return FindOrAddFont(MeasureGraphics(), ref want);
		}

		/// <summary>
		/// The font comment id is drawn in beside the text: the document's default typeface at 8 points,
		/// turned to read down the box of a sideways comment (flag 4); with screen the bold one of its
		/// heading ("[initials number]:").
		/// </summary>
		internal int CreateCommentFont(Graphics gr, int id, bool screen)
		{
			tc.StrFont want = default(tc.StrFont);
			want.TypeFace = e.TerFont[0].TypeFace;
			want.TwipsSize = 160;
			want.style = screen ? FNT_BOLD : 0;
			want.TextAngle = True(e.story[id].flags & 4) ? 270 : 0;
			want.TextColor = tc.CLR_AUTO;
			want.TextBkColor = e.CommentBkColor;
			want.UlineColor = tc.CLR_AUTO;
			int font = FindOrAddFont(gr ?? MeasureGraphics(), ref want);
			lock (fontHandles) fontAngles[e.TerFont[font].hFont] = e.TerFont[font].TextAngle;
			return font;
		}

		/// <summary>The per-character format array of line j is dropped when every character has the same format.</summary>
		internal void CompressCfmt(int j)
		{
			CloseCfmt(j);
		}

		/// <summary>Gives line j a per-character format array.</summary>
		internal void ExpandCfmt(int j)
		{
			OpenCfmt(j);
		}

		/// <summary>Hidden text (style 64) takes no room unless hidden text is shown.</summary>
		internal bool HiddenText(int FontId)
		{
			if (FontId < 0 || FontId >= e.TotalFonts) return false;
			if (FootnoteInPage(FontId)) return true;
			return (e.TerFont[FontId].style & FNT_HIDDEN) != 0 && !e.ShowHiddenText;
		}

		/// <summary>
		/// Footnote text (style 2048, read inline after its reference) in page mode: it stands at the foot
		/// of its page (CDraw.DrawFootnote) and takes no room in the body, except while the footnotes are
		/// laid out (TerOpFlags2 8). Endnote text (32768, from RTF with 2048) stands after the text of its
		/// section or of the document (COp.EndnotesFrom) in the same way.
		/// </summary>
		internal bool FootnoteInPage(int FontId)
		{
			return e.TerArg.PageMode && (e.TerFont[FontId].style & (2048 | 32768)) != 0 && (e.TerOpFlags2 & 8) == 0;
		}
		#endregion

		#region Widths
		/// <summary>Whether picture FontId floats in a frame in page mode, where its frame shows it and its place in the text takes no room.</summary>
		internal bool FloatsInPage(int FontId)
		{
			return e.TerArg.PageMode && (e.TerFont[FontId].style & FNT_PICT) != 0 && e.TerFont[FontId].FrameType != 0 && e.TerFont[FontId].ParaFID > 0;
		}

		/// <summary>The width in pixels of character ch in format FontId (pictures: the picture's width).</summary>
		internal int LwrCharWidth(int FontId, bool screen, char ch)
		{
			if (FontId < 0 || FontId >= e.TotalFonts) FontId = 0;
			if ((e.TerFont[FontId].style & FNT_PICT) != 0)
			{
				if (FloatsInPage(FontId)) return 0;
				return e.TerFont[FontId].CharWidth != null ? e.TerFont[FontId].CharWidth[24] : TwipsToScrX(e.TerFont[FontId].PictWidth);
			}
			if (HiddenText(FontId)) return 0;
			if (e.TerFont[FontId].CharWidth == null && !CreateOneFont(e.TerGr, FontId, true)) return 0;
			// Caps and small caps (style 196608) are drawn upper-cased: they are as wide as drawn.
			if ((e.TerFont[FontId].style & 196608) != 0) ch = char.ToUpper(ch);
			if (ch < 256) return e.TerFont[FontId].CharWidth[ch];
			return MeasureChar(MeasureGraphics(), e.TerFont[FontId].font, ch, FontId);
		}

		/// <summary>
		/// The width of each character of line j. Marks (paragraph, cell, breaks) are as wide as a
		/// space; a tab reaches the next tab stop of the paragraph from where the row starts, less the text it
		/// puts before a right, centre or decimal stop (TabWidth).
		/// </summary>
		internal ushort[] GetLineCharWidth(int j)
		{
			int len = e.text[j].len;
			ushort[] widths = new ushort[len + 1];
			char[] txt = e.text[j].txt;
			int x = RowTextStart(j);
			for (int i = 0; i < len; i++)
			{
				int font = GetCurCfmt(j, i);
				char ch = txt[i];
				int w;
				if (ch == '\t')
				{
					w = TabWidth(e.text[j].pfmt, x, txt, i, len, k => GetCurCfmt(j, k));
				}
				else if (ch < ' ')
					w = (ch == 12 || ch == 20 || ch == 22 || ch == 18 || IsHdrFtrChar(ch)) ? 0 : LwrCharWidth(font, true, ' ');
				else w = LwrCharWidth(font, true, ch);
				if (w > ushort.MaxValue) w = ushort.MaxValue;
				widths[i] = (ushort)w;
				x += w;
			}
			return widths;
		}

		/// <summary>The widths of count characters of text in format FontId, written into pWidth when given.</summary>
		internal int[] GetTextCharWidth(int FontId, char[] text, int count, ushort[] pWidth)
		{
			int[] widths = new int[count];
			for (int i = 0; i < count; i++)
			{
				widths[i] = LwrCharWidth(FontId, true, text[i]);
				if (pWidth != null && i < pWidth.Length) pWidth[i] = (ushort)Math.Min(widths[i], ushort.MaxValue);
			}
			return widths;
		}

		/// <summary>Where the text of row j starts, from the left of the text area: indent, and first indent on a paragraph's first row.</summary>
		internal int RowTextStart(int j)
		{
			int pfmt = e.text[j].pfmt;
			int x = e.PfmtId[pfmt].LeftIndent;
			if ((e.text[j].flags & 4) != 0) x += FirstRowIndent(pfmt);
			return Math.Max(x, 0);
		}

		/// <summary>
		/// Where a paragraph's first row starts from its left indent: the first line indent; with a
		/// bullet or number, which stands at the first line indent, the text starts at the left indent
		/// when the first line hangs, else a list indent further on.
		/// </summary>
		internal int FirstRowIndent(int pfmt)
		{
			int first = e.PfmtId[pfmt].FirstIndent;
			if (e.PfmtId[pfmt].BltId <= 0) return first;
			return first < 0 ? 0 : first + TwipsToScrX(CPar.ListIndent);
		}

		/// <summary>The tab stops of paragraph format pfmt.</summary>
		internal tc.StrTab TabsOf(int pfmt)
		{
			int id = e.PfmtId[pfmt].TabId;
			if (id > 0 && e.TerTab != null && id < e.TerTab.Length) return e.TerTab[id];
			return default(tc.StrTab);
		}

		/// <summary>
		/// The next tab stop after x (pixels from the text area's left): one of the paragraph's stops, else
		/// the next multiple of the default tab width. pos2 is the same stop; flags give its leader (0 none,
		/// 1 dots, 2 hyphens, 4 underline). Returns its type (0 left, 1 right, 2 centre, 3 decimal).
		/// </summary>
		internal int GetTabPos(int pfmt, tc.StrTab tabs, int x, out int pos, out int pos2, out byte flags, bool screen)
		{
			flags = 0;
			for (int k = 0; k < tabs.count; k++)
			{
				int stop = TwipsToScrX(tabs.pos[k]);
				if (stop > x)
				{
					pos = pos2 = stop;
					flags = (byte)(tabs.flags == null ? 0 : tabs.flags[k]);
					return tabs.type == null ? 0 : tabs.type[k];
				}
			}
			int step = TwipsToScrX(e.DefTabWidth > 0 ? e.DefTabWidth : 720);
			if (step <= 0) step = 1;
			pos = pos2 = (x / step + 1) * step;
			return 0;
		}

		/// <summary>
		/// The width of the tab txt[i] at x (pixels from the text area's left), font(k) giving the format of
		/// txt[k]: to the next stop, less the width of the text after it up to the next tab or mark at a right
		/// stop, half that at a centre stop, the width up to the decimal point at a decimal stop; at least
		/// half a space.
		/// </summary>
		internal int TabWidth(int pfmt, int x, char[] txt, int i, int len, Func<int, int> font)
		{
			int pos, pos2, w = 0;
			byte flags;
			int type = GetTabPos(pfmt, TabsOf(pfmt), x, out pos, out pos2, out flags, true);
			for (int k = i + 1; type != 0 && k < len && txt[k] >= ' ' && !(type == 3 && txt[k] == '.'); k++) w += LwrCharWidth(font(k), true, txt[k]);
			return Math.Max(pos - x - (type == 2 ? w / 2 : w), LwrCharWidth(font(i), true, ' ') / 2);
		}

		/// <summary>The width of the text of line j, without the trailing spaces and marks.</summary>
		internal int GetLineWidth2(int j, bool screen, bool useSideBearing, bool trimEnd)
		{
			ushort[] widths = GetLineCharWidth(j);
			int len = e.text[j].len;
			char[] txt = e.text[j].txt;
			if (trimEnd)
				while (len > 0 && (txt[len - 1] == ' ' || txt[len - 1] < ' ')) len--;
			int width = 0;
			for (int i = 0; i < len; i++) width += widths[i];
			return width;
		}

		/// <summary>The width the text of line j may take: its cell's or its paragraph frame's in page mode, its column's or the page less its margins in page and print view, a set wrap width, or else the window.</summary>
		internal int TerWrapWidth(int line, int col)
		{
			if (e.TerArg.PageMode && line >= 0 && line < e.TotalLines && e.text[line].cid > 0)
				return CellTextWidth(e.text[line].cid);
			if (e.TerArg.PageMode && line >= 0 && line < e.TotalLines && e.frm.IsParaFrame(e.text[line].fid))
				return FrameTextWidth(e.text[line].fid);
			if ((e.TerArg.PageMode || e.TerArg.PrintView) && line >= 0 && line < e.TotalLines && !IsHdrFtrLine(line))
			{
				int sect = GetSection(line), left, space;
				if (SectColumns(sect) > 1) return ColumnWidth(sect, LineColumn(line), out left, out space);
			}
			if (e.TerArg.PageMode || e.TerArg.PrintView)
				return PageTextWidth();
			if (e.WrapWidthTwips > 0) return TwipsToScrX(e.WrapWidthTwips);
			int width = e.TerWinWidth - e.frame[0].SpaceLeft - e.frame[0].SpaceRight;
			return width > 20 ? width : 20;
		}

		/// <summary>The width of the current section's page less its left and right margins, in pixels.</summary>
		internal int PageTextWidth()
		{
			int sect = GetSection(e.CurLine < e.TotalLines ? e.CurLine : 0);
			float inches = e.TerSect[sect].PprWidth - e.TerSect[sect].LeftMargin - e.TerSect[sect].RightMargin;
			if (!e.TerSect[sect].IsPortrait)
				inches = e.TerSect[sect].PprHeight - e.TerSect[sect].LeftMargin - e.TerSect[sect].RightMargin;
			int width = (int)(inches * e.ScrResX);
			return width > 20 ? width : 20;
		}
		#endregion

		#region Heights
		/// <summary>
		/// The height of the tallest format on line j, without the paragraph's spacing; BaseHeight is the
		/// largest ascent and ExtLead the largest part below it.
		/// </summary>
		internal int GetLineHeight(int j, out int BaseHeight, out int ExtLead)
		{
			BaseHeight = ExtLead = 0;
			if (j < 0 || j >= e.TotalLines)
			{
				BaseHeight = e.TerFont[0].BaseHeight;
				ExtLead = e.TerFont[0].height - BaseHeight;
				return e.TerFont[0].height;
			}
			return GetTextHeight(e.text[j].txt, e.text[j].fmt, e.text[j].len, true, out BaseHeight, out ExtLead, e.text[j].UniFmt);
		}

		internal int GetTextHeight(char[] text, ushort[] cfmt, int len, bool screen, out int BaseHeight, out int ExtLead)
		{
			return GetTextHeight(text, cfmt, len, screen, out BaseHeight, out ExtLead, 0);
		}

		private int GetTextHeight(char[] text, ushort[] cfmt, int len, bool screen, out int BaseHeight, out int ExtLead, int uniFmt)
		{
			int ascent = 0, below = 0;
			int count = cfmt == null ? Math.Min(len, 1) : len;
			if (count == 0) count = 1;
			for (int i = 0; i < count; i++)
			{
				int font = cfmt == null || i >= cfmt.Length ? uniFmt : cfmt[i];
				if (font < 0 || font >= e.TotalFonts) font = 0;
				if ((HiddenText(font) || FloatsInPage(font)) && len > 1) continue;
				if (e.TerFont[font].CharWidth == null && (e.TerFont[font].style & FNT_PICT) == 0) CreateOneFont(e.TerGr, font, true);
				int a = e.TerFont[font].BaseHeight - e.TerFont[font].BaseHeightAdj;
				int b = e.TerFont[font].height - e.TerFont[font].BaseHeight + e.TerFont[font].BaseHeightAdj;
				if (a > ascent) ascent = a;
				if (b > below) below = b;
			}
			BaseHeight = ascent;
			ExtLead = below;
			return ascent + below;
		}

		/// <summary>The height that row j was painted with.</summary>
		internal int GetRowHeight(int line)
		{
			int row = line - e.frame[e.CurFrame].ScrFirstLine + e.frame[e.CurFrame].RowOffset;
			if (e.RowHeight == null || row < 0 || row >= e.RowHeight.Length) return 0;
			return e.RowHeight[row];
		}

		/// <summary>The height of line j on the screen with the space before and after it.</summary>
		internal int ScrLineHeight(int line, bool unused)
		{
			int b, x;
			int height = GetLineHeight(line, out b, out x);
			int before, after;
			GetLineSpacing(line, height, out before, out after, true);
			return height + before + after;
		}

		/// <summary>The space above and below line j (pixels), from its paragraph's spacing.</summary>
		internal void GetLineSpacing(int line, int LineHt, out int SpaceBefore, out int SpaceAfter, bool screen)
		{
			int pb, pa;
			GetLineSpacing2(line, LineHt, out SpaceBefore, out SpaceAfter, out pb, out pa, screen);
		}

		/// <summary>
		/// The space above and below line j: the paragraph's space before on its first row and space
		/// after on its last, and the extra of its line spacing (double spacing, a multiple given in
		/// percent above single, or an exact/at-least height in twips, negative for exact) on every row.
		/// ParaSpcBef/ParaSpcAft are the paragraph's parts alone.
		/// </summary>
		internal void GetLineSpacing2(int line, int LineHt, out int SpcBef, out int SpcAft, out int ParaSpcBef, out int ParaSpcAft, bool screen)
		{
			SpcBef = SpcAft = ParaSpcBef = ParaSpcAft = 0;
			if (line < 0 || line >= e.TotalLines) return;
			LineSpacing(e.text[line].pfmt, e.text[line].flags, LineHt, out SpcBef, out SpcAft, out ParaSpcBef, out ParaSpcAft);
		}

		/// <summary>The space above and below a row of paragraph format pfmt with line flags flags (4 first row, 1 last), as GetLineSpacing2.</summary>
		internal void LineSpacing(int pfmt, int flags, int LineHt, out int SpcBef, out int SpcAft, out int ParaSpcBef, out int ParaSpcAft)
		{
			ParaSpcBef = ParaSpcAft = 0;
			if ((flags & 4) != 0) ParaSpcBef = TwipsToScrY(e.PfmtId[pfmt].SpaceBefore);
			if ((flags & 1) != 0) ParaSpcAft = TwipsToScrY(e.PfmtId[pfmt].SpaceAfter);
			int extra = 0;
			if ((e.PfmtId[pfmt].flags & 4) != 0) extra = LineHt;
			else if (e.PfmtId[pfmt].LineSpacing > 0) extra = LineHt * e.PfmtId[pfmt].LineSpacing / 100;
			else if (e.PfmtId[pfmt].SpaceBetween != 0)
			{
				int wanted = TwipsToScrY(Math.Abs(e.PfmtId[pfmt].SpaceBetween));
				if (e.PfmtId[pfmt].SpaceBetween < 0 || wanted > LineHt) extra = wanted - LineHt;
			}
			SpcBef = ParaSpcBef;
			SpcAft = ParaSpcAft + extra;
		}

		/// <summary>
		/// The space the frames standing before paragraph j take above its first line in page mode: those
		/// the text goes above and below (WrapType 1), each with its distance from the text.
		/// </summary>
		internal int GetObjSpcBef(int j, bool screen)
		{
			if (!e.TerArg.PageMode || j <= 0 || j >= e.TotalLines || e.text[j].fid != 0 || (e.text[j].flags & 4) == 0) return 0;
			int space = 0, fid = -1;
			for (int l = j - 1; l >= 0 && e.text[l].fid > 0; l--)
			{
				if (e.text[l].fid == fid) continue;
				fid = e.text[l].fid;
				if (fid < e.TotalParaFrames && e.ParaFrame[fid].InUse && e.ParaFrame[fid].WrapType == 1 && (e.ParaFrame[fid].flags & (32 | 64)) == 0)
					space += Math.Max(e.ParaFrame[fid].ParaY, 0) + e.ParaFrame[fid].height + e.ParaFrame[fid].DistFromText;
			}
			return screen ? TwipsToScrY(space) : TwipsToUnitY(space);
		}

		/// <summary>The first-row offset of line j: its paragraph's first indent, and whether it has a bullet.</summary>
		internal int GetFirstIndent(int j, out int FirstIndent, out bool HasBullet, out int ExtCharSpaceW, bool screen)
		{
			int pfmt = e.text[j].pfmt;
			HasBullet = e.PfmtId[pfmt].BltId > 0;
			int indent = Math.Max(FirstRowIndent(pfmt), -e.PfmtId[pfmt].LeftIndent);
			// With a bullet, the bullet stands FirstIndent left of where the text starts.
			FirstIndent = HasBullet ? indent - Math.Max(e.PfmtId[pfmt].FirstIndent, -e.PfmtId[pfmt].LeftIndent) : e.PfmtId[pfmt].FirstIndent;
			ExtCharSpaceW = 0;
			return indent;
		}
		#endregion

		#region Lines
		/// <summary>The page line j is on (0 outside page mode).</summary>
		internal int GetCurPage(int line)
		{
			if (!e.TerArg.PageMode || e.TotalPages <= 1) return 0;
			for (int p = e.TotalPages - 1; p > 0; p--)
				if (line >= e.PageInfo[p].FirstLine) return p;
			return 0;
		}

		/// <summary>A line all of whose characters are hidden.</summary>
		internal bool IsHiddenLine(int line)
		{
			if (line < 0 || line >= e.TotalLines) return false;
			int len = e.text[line].len;
			if (len == 0) return false;
			for (int i = 0; i < len; i++) if (!HiddenText(GetCurCfmt(line, i))) return false;
			return true;
		}

		/// <summary>A line on the screen: between the first painted line and the last.</summary>
		internal bool IsLineVisible(int line)
		{
			return line >= e.BeginLine && line < e.BeginLine + e.WinHeight;
		}

		/// <summary>A line that ends with a page, section, column or row break.</summary>
		internal bool LineEndsInBreak(int line)
		{
			if (line < 0 || line >= e.TotalLines || e.text[line].len == 0) return false;
			char ch = e.text[line].txt[e.text[line].len - 1];
			return ch == 12 || ch == 20 || ch == 22 || ch == 18;
		}

		/// <summary>
		/// Line i lies in the selection; a selection from one cell of a table to another holds the cells the table commands take for it (CTbl.MarkCells) alone.
		/// A line at whose start the selection ends lies outside it (SelectionLines).
		/// </summary>
		internal bool LineSelected(int line)
		{
			if (e.HilightType == 0) return false;
			int beg, end;
			SelectionLines(out beg, out end);
			return line >= beg && line <= end && (!e.tbl.TerIsTableSelected() || e.tbl.InMarkedCell(line));
		}

		/// <summary>The first and last line of the selection, in order, less a line at whose start it ends (EndLineLeftOut).</summary>
		internal void SelectionLines(out int beg, out int end)
		{
			int begCol = e.HilightBegCol, endCol = e.HilightEndCol;
			beg = e.HilightBegRow;
			end = e.HilightEndRow;
			if (beg > end || (beg == end && begCol > endCol))
			{
				SwapInts(ref beg, ref end);
				SwapInts(ref begCol, ref endCol);
			}
			if (EndLineLeftOut(beg, end, endCol)) end--;
		}

		/// <summary>A selection from line beg to column endCol of line end leaves the end line out when it ends at that line's start, but in page mode not at the start of a cell in another row than the start's (Shift+Down or Up).</summary>
		internal bool EndLineLeftOut(int beg, int end, int endCol)
		{
			return e.HilightType == 2 && endCol == 0 && end > beg && !(e.TerArg.PageMode && end < e.TotalLines && e.text[end].cid > 0 && e.cell[e.text[end].cid].row != e.cell[e.text[beg].cid].row);
		}

		/// <summary>The table nesting level of line j as frames count it: 0 outside tables, 1 in a table in the body (whose cells have level 0), and so on.</summary>
		internal int TableLevel(int line)
		{
			if (line < 0 || line >= e.TotalLines) return 0;
			int cell = e.text[line].cid;
			return cell > 0 ? e.cell[cell].level + 1 : 0;
		}

		/// <summary>
		/// The cell of level level (a cell's own level: 0 for a table in the body) that holds line id (or, when id is negative, cell -id): the
		/// cell itself or the one its parents lead to; 0 when there is none at that level.
		/// </summary>
		internal int LevelCell(int level, int id)
		{
			int cell = id < 0 ? -id : (id < e.TotalLines ? e.text[id].cid : 0);
			while (cell > 0 && e.cell[cell].level > level) cell = e.cell[cell].ParentCell;
			return cell > 0 && e.cell[cell].level == level ? cell : 0;
		}

		/// <summary>The text angle of a frame's cell or paragraph frame.</summary>
		internal int FrameAngle(int frameNo)
		{
			if (frameNo < 0 || frameNo >= e.TotalFrames) return 0;
			if (e.frame[frameNo].CellId > 0) return e.cell[e.frame[frameNo].CellId].TextAngle;
			if (e.frame[frameNo].ParaFrameId > 0) return e.ParaFrame[e.frame[frameNo].ParaFrameId].TextAngle;
			return 0;
		}

		/// <summary>The rotation of the text of line j (of frame -j when j is negative): its cell's or frame's angle.</summary>
		internal int LineTextAngle(int line)
		{
			if (line < 0) return FrameAngle(-line);
			if (line >= e.TotalLines) return 0;
			if (e.text[line].cid > 0) return e.cell[e.text[line].cid].TextAngle;
			if (e.text[line].fid > 0) return e.ParaFrame[e.text[line].fid].TextAngle;
			return 0;
		}
		#endregion
	}
}
