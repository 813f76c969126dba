/*
 * Paints the parts of a text line that are not ordinary glyphs, and reads or sets the selection
 * held on the shared editor object `e`. DrawBullet chooses a font, builds the bullet or number
 * string (counting back over earlier lines for numbered lists), then either draws it or, when
 * DoDraw is false, only reports the string and font through e.DlgText1 and e.DlgInt1. WriteTab,
 * WriteSpace and WriteFrameSpace each fill a rectangle starting at e.NextX and move e.NextX past
 * it, so they must be called left to right along a line. ClearEOL blanks the rest of a line
 * through WriteSpaceRect, which splits that area around frame overflow. VerThumbPos and
 * DrawPageBox map a scroll position on a 1000-unit scale to a line or page.
 */
using System;
using System.Linq;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDraw : COp
	{
		#region bool DrawBullet(Graphics gr, int LineNo, int CurPara, int x, int y, int BaseHeight, bool DoDraw)
		/// <summary>
		/// Returns true on every path. Hidden lines and lines where LineInfo(LineNo, 32) holds
		/// return at once with nothing drawn. Otherwise the steps run in this order: pick the font,
		/// shift y to match the line's baseline, build the string, measure it, and draw it unless
		/// bit 1 of the bullet's flags is set.
		/// </summary>
		internal bool DrawBullet(System.Drawing.Graphics gr, int LineNo, int CurPara, int x, int y, int BaseHeight, bool DoDraw)
		{
			string Bullet;
			int i;
			int BulletWidth = 0;
			int NumBul, BltId, BltId_prev, size, mode;
			int TextFontId;
			int ParaFontId = -1;
			string FontName;

			int StyleId = e.PfmtId[CurPara].StyId;
			dm("DrawBullet");
			bool IsFootnote;
			bool IsHeading;
			string StyleName;

			// Cleared first, so a caller that asked only for the text sees an empty string after
			// any early return.
			e.DlgText1 = "";
			if (IsHiddenLine(LineNo) || LineInfo(LineNo, 32))
				return true;
			StyleName = e.StyleId[StyleId].name;
			StyleName = StyleName.ToUpper();
			// True only when the upper-cased style name starts with "HEADING". It later suppresses
			// the letter for NumberType 5.
			IsHeading = StyleName.IndexOf("HEADING") == 0;
			BltId = e.PfmtId[CurPara].BltId;
			// IsFootnote always receives IsDefLangRtl(), because it is the left operand of the &&.
			// It is reused below to pick a language font. The RTL reading mode is set only when
			// flags2 bit 256 is also set on the line.
			if ((IsFootnote = IsDefLangRtl()) && True(e.text[LineNo].flags2 & 256))
				mode = ETO_RTLREADING;
			else
				mode = 0;

			bool AnnotColor = false;
			bool DocAnnot = false;
			int l;
			// Get the color of the text
			for (l = LineNo; l < e.TotalLines - 1; l++)
			{
				// The loop scans forward from LineNo to the first line with flags bit 1 and stops
				// at TotalLines - 1 at the latest. The font of that line's last character supplies
				// the text color.
				if (True(e.text[l].flags & 1))
					break;
			}
			// For an empty line, ParaFontId stays -1. This skips the auto-color substitution for
			// list fonts further down.
			if (e.text[l].len == 0) // No text in paragraph, use the default font
				TextFontId = 0;
			else
			{
				TextFontId = ParaFontId = GetCurCfmt(l, e.text[l].len - 1);
				// When the style has this bit, a copy of the font is made without it and with a
				// white background, so the number is drawn in that copy.
				if (True(e.TerFont[TextFontId].style & WM_KEYUP))
				{
					int flags = e.TerFont[TextFontId].style;
					flags = tc.ResetUintFlag(ref flags, WM_KEYUP);
					TextFontId = GetNewFont(gr, TextFontId, e.TerFont[TextFontId].TypeFace, e.TerFont[TextFontId].TwipsSize, flags, e.TerFont[TextFontId].TextColor, tc.CLR_WHITE, e.TerFont[TextFontId].UlineColor, 0, 0, 0, 1, e.PfmtId[CurPara].StyId, 0, 0, 0, null, 0, 1, 0, e.TerFont[TextFontId].TextAngle);
				}
			}
			tc.StrListLevel ls;
			// Applies only to bullets with a list override (ls > 0). After SetListText, the line
			// must carry flag bit 33554432, or nothing is drawn and the method returns true.
			if (e.TerBlt[BltId].ls > 0) SetListText(LineNo, BltId);
			if (e.TerBlt[BltId].ls > 0)
			{
				if (True(e.text[LineNo].flags & 33554432))
				{
					if (GetListLevelPtr(e.TerBlt[BltId].ls, e.TerBlt[BltId].lvl, out ls))
					{
						// Bit 128 later moves x left by the full text width and bit 64 by half of
						// it. Both are dropped when the level has a nonzero CharAft.
						AnnotColor = True(ls.flags & 128);
						DocAnnot = True(ls.flags & 64);
						if ((AnnotColor || DocAnnot) && ls.CharAft != 0)
							AnnotColor = DocAnnot = false;
					}
				}
				else
					return true;    // No list text for this paragraph
			}
			// For a bullet, the font comes from the list level when one is found. Otherwise the
			// font is built from TerBlt.font: 1 selects Symbol, 2 selects Wingdings, and anything
			// else takes the typeface of font 0.
			if (e.TerBlt[BltId].IsBullet)
			{
				if (GetListLevelPtr(e.TerBlt[BltId].ls, e.TerBlt[BltId].lvl, out ls))
				{
					TextFontId = ls.FontId; // Get font of number
					// ParaFontId is 0 or more only when the paragraph has text. An auto-colored
					// list font then takes the text's explicit color through a new font id.
					if (IsSameColor(e.TerFont[TextFontId].TextColor, tc.CLR_AUTO) && ParaFontId >= 0 && !IsSameColor(e.TerFont[ParaFontId].TextColor, tc.CLR_AUTO))
					{ // Font is auto - use the paragraph text's color
						TextFontId = GetNewColor((ushort)TextFontId, ToColorRef(e.TerFont[ParaFontId].TextColor), 0, "", LineNo, 0);
					}
				}
				else
				{
					if (e.TerBlt[BltId].font == 1)
						FontName = "Symbol";
					else if (e.TerBlt[BltId].font == 2)
						FontName = "Wingdings";
					else
						FontName = e.TerFont[0].TypeFace;
					size = e.TerFont[TextFontId].TwipsSize;
					// Only this bullet character is shrunk. For example, 240 twips becomes 192
					// when printing (4/5) and 180 on screen (3/4).
					if (e.TerBlt[BltId].BulletChar == 168)
					{
						if (e.InPrinting)
							size = (size * 4) / 5;
						else
							size = (size * 3) / 4;
					}
					TextFontId = GetNewFont(gr, TextFontId, FontName, size, 0, e.TerFont[TextFontId].TextColor, tc.CLR_WHITE, e.TerFont[TextFontId].UlineColor, 0, 0, 0, 1, e.PfmtId[CurPara].StyId, 0, 0, 0, null, 0, 1, 0, e.TerFont[TextFontId].TextAngle);
				}
			}
			else if (True(e.text[LineNo].flags & 33554432))
			{
				// A list-text line uses tabw.ListFontId when tabw is present. Otherwise it keeps
				// the text font found above.
				if (True(e.text[LineNo].tabw))
					TextFontId = e.text[LineNo].tabw.ListFontId;
			}
			else
			{
				// In HTML mode with any style bit set, or when the font belongs to a field, the
				// font is replaced with a copy whose style is 0.
				if ((e.HtmlMode && True(e.TerFont[TextFontId].style)) || e.TerFont[TextFontId].FieldId > 0) // Need clean font for number
					TextFontId = GetNewFont(gr, TextFontId, e.TerFont[TextFontId].TypeFace, e.TerFont[TextFontId].TwipsSize, 0, e.TerFont[TextFontId].TextColor, tc.CLR_WHITE, e.TerFont[TextFontId].UlineColor, 0, 0, 0, 1, e.PfmtId[CurPara].StyId, 0, 0, 0, null, 0, 1, 0, e.TerFont[TextFontId].TextAngle);
				// When the default language is RTL (IsFootnote), a font that is not RTL is
				// switched to the default input language.
				if (IsFootnote && !e.TerFont[TextFontId].rtl)
					TextFontId = SetCurLangFont2(TextFontId, e.DefInpLang);
			}
			// The font must be selected here, before the measuring and drawing below.
			SetFont(gr, (ushort)TextFontId, 'T');
			// Moves y so the bullet shares the line's baseline, using PrtFont metrics while
			// printing. For example, a line BaseHeight of 20, a font BaseHeight of 14 and an
			// adjustment of 0 give y += 6.
			if (e.TerFont[TextFontId].BaseHeight > 0)
			{
				if (e.InPrinting)
					y = y + BaseHeight - e.PrtFont[TextFontId].BaseHeight + e.PrtFont[TextFontId].BaseHeightAdj;
				else
					y = y + BaseHeight - e.TerFont[TextFontId].BaseHeight + e.TerFont[TextFontId].BaseHeightAdj;
			}

			if (e.TerBlt[BltId].IsBullet)
			{
				// The bullet is the single character stored in BulletChar.
				Bullet = ((char)e.TerBlt[BltId].BulletChar).ToString();
			}
			else if (True(e.text[LineNo].flags & 33554432))
			{
				// Stays empty when tabw or its ListText is absent.
				Bullet = "";
				if (True(e.text[LineNo].tabw) && True(e.text[LineNo].tabw.ListText))
					Bullet = e.text[LineNo].tabw.ListText;
			}
			else
			{
				// NumBul counts earlier lines that belong to the same run of the list. base_line
				// tracks the earliest matching line in non-HTML mode, and its bullet supplies the
				// start value, BefText and AftChar. In HTML mode base_line stays at LineNo.
				NumBul = 0;
				int base_line = LineNo;
				for (i = LineNo - 1; i >= 0; i--)
				{
					BltId_prev = e.PfmtId[e.text[i].pfmt].BltId;
					// These lines are skipped, matching the early return at the top that draws
					// nothing for them.
					if (LineInfo(i, 32))
						continue;
					// i + 1 is at most LineNo, so reading the next line's paragraph is always in
					// range.
					if (e.HtmlMode)
					{
						int this_level = e.TerBlt[BltId_prev].level;
						int this_para = e.text[i + 1].pfmt;

						// The run ends when the line after i opens with flags bit 4 and its
						// paragraph has space before.
						if (e.PfmtId[this_para].SpaceBefore > 0 && True(e.text[i + 1].flags & 4))
						{ // This is a real paragraph break so the numbering is over.
							break;
						}
						if (this_level < e.TerBlt[BltId].level)    // this is a lower level item - stop
						{
							break;
						}
						if (!e.TerBlt[BltId_prev].IsBullet)
							if (!(e.TerBlt[BltId_prev].start == e.TerBlt[BltId].start))
							{
								break;
							}
						// Only lines with flags bit 4 add to the count. A line with bullet id 0
						// neither counts nor stops the scan here.
						if (BltId_prev != 0 && e.TerBlt[BltId_prev].level <= e.TerBlt[BltId].level)
						{
							if (LineInfo(i, 16))
								break;
							if (e.TerBlt[BltId].IsBullet)   // Do not count back on bullet lists either
								break;
							if (True(e.text[i].flags & 4))
								NumBul++;    // Add 1 to number
						}
					}
					else
					{
						// Non-HTML mode: a line without a bullet ends the run. Lines with bullet
						// flags bit 1, bullet items, a different start value or line flags bit 2
						// are passed over without being counted.
						if (!True(BltId_prev))
							break;
						if (True(e.TerBlt[BltId_prev].flags & 1))
							continue;
						if (e.TerBlt[BltId_prev].IsBullet)
							continue;
						if (!(e.TerBlt[BltId_prev].start == e.TerBlt[BltId].start)) // Ignore different starts for numbered lists
							continue;
						if (True(e.text[i].flags & 2))
							continue;

						// Deeper-nested items (a higher level number) fall through every test and
						// are skipped. A shallower item ends the run.
						if ((e.TerBlt[BltId_prev].level < e.TerBlt[BltId].level)) // this is a lower level item - stop
							break;
						if ((e.TerBlt[BltId_prev].level == e.TerBlt[BltId].level))
						{
							// At the same level, a different AftChar, BefText (compared with
							// strcmpi) or NumberType ends the run.
							if (e.TerBlt[BltId_prev].AftChar != e.TerBlt[BltId].AftChar)
								break;
							if (strcmpi(e.TerBlt[BltId_prev].BefText, e.TerBlt[BltId].BefText) != 0)
								break;
							if (e.TerBlt[BltId_prev].NumberType != e.TerBlt[BltId].NumberType)
								break;
							if (True(e.text[i].flags & 4))
								NumBul++;    // Add 1 to number
							// base_line moves back on every matching same-level line, including
							// lines that are not counted.
							base_line = i;
						}
					}
				}
				BltId_prev = e.PfmtId[e.text[base_line].pfmt].BltId;
				// Example: start 1 with two counted earlier lines gives NumBul 3. That formats as
				// "3", "C", "c", "III" or "iii" depending on NumberType. Types outside 0 to 5, and
				// type 5 in a heading style, leave the bullet empty.
				NumBul += e.TerBlt[BltId_prev].start;    // The first number is the start number.
				Bullet = "";
				if (e.TerBlt[BltId].NumberType == 1)    // Letters Uc
					Bullet = AlphaFormat(NumBul, true);
				else if (e.TerBlt[BltId].NumberType == 2)    // Letters Lc
					Bullet = AlphaFormat(NumBul, false);
				else if (e.TerBlt[BltId].NumberType == 3)  // Roman Uc
					Bullet = romanize(NumBul, true);
				else if (e.TerBlt[BltId].NumberType == 4)    // Roman Lc
					Bullet = romanize(NumBul, false);
				else if (e.TerBlt[BltId].NumberType == 0)  // Numbers
					Bullet = NumBul.ToString();
				else if (e.TerBlt[BltId].NumberType == 5 && IsHeading == false)   // Letters paren
					Bullet = ((char)('A' + NumBul - 1)).ToString();
				// For numbered lists, this overrides the value read from the list level. Only
				// Roman numerals move x left by their full width, so they end at the original x.
				AnnotColor = e.TerBlt[BltId].NumberType == 3 || e.TerBlt[BltId].NumberType == 4;

				if (!e.HtmlMode)
				{
					// The before text and after character come from base_line's bullet. For
					// example, BefText "(" with AftChar ')' and NumBul 2 gives "(2)".
					if (e.TerBlt[BltId_prev].BefText.Length > 0)    // Add the before text
					{
						string Tmp = Bullet;
						Bullet = e.TerBlt[BltId_prev].BefText;
						Bullet += Tmp;
					}
					if (True(e.TerBlt[BltId_prev].AftChar))
					{
						Bullet += e.TerBlt[BltId_prev].AftChar.ToString();
					}
				}
				// A period is always added in HTML mode. Otherwise it is added only when neither
				// decoration is set, so "2" becomes "2.".
				if (e.HtmlMode || (e.TerBlt[BltId_prev].BefText.Length == 0 && e.TerBlt[BltId_prev].AftChar == 0))
				{
					Bullet += ".";    // Add the period afterwards
				}
			}
			// A one-character line with LineInfo 12 gets no bullet. The width is then 0 and
			// nothing visible is drawn.
			if (LineInfo(LineNo, 12) && e.text[LineNo].len == 1)
				Bullet = "";
			// size is reused as the character count passed to ExtTextOut.
			size = Bullet.Length;
			// Find string width in pixels
			for (i = 0; i < size; i++)
				BulletWidth += LwrCharWidth(TextFontId, true, Bullet[i]);
			// When bullet flags bit 1 is set, nothing is drawn and DlgText1 stays empty even when
			// DoDraw is false.
			if (False(e.TerBlt[BltId].flags & 1))  // Draw tab
			{
				if (!DoDraw)
				{
					e.DlgText1 = Bullet;
					e.DlgInt1 = TextFontId;
					return true;
				}
				// ScrYOffset is applied only for real drawing, not for the reported text.
				y += e.ScrYOffset;
				int prevBkMode = 0;
				// The previous background mode is restored after ExtTextOut, only when printing.
				if (e.InPrinting) // In printing BkMode must also be set to transparent
					prevBkMode = SetBkMode(gr, tc.TRANSPARENT);
				if (AnnotColor || DocAnnot)
				{
					COp.SIZE SizeDC;
					GetTextExtentPoint(gr, e.TerCurFont, Bullet, Bullet.Length, out SizeDC);
					if (AnnotColor)
						x -= SizeDC.cx;
					else
						x -= SizeDC.cx / 2;
					if (x < 0)
						x = 0;
				}
				else if (False(e.text[LineNo].flags & 33554432))
				{
					// The hanging-indent fit moves x left by the amount the bullet overflows the
					// indent, clamped at 0. For example, BulletWidth 30 with FirstIndent -20 gives
					// x -= 10. List-text lines skip this.
					if (BulletWidth > System.Math.Abs(e.PfmtId[CurPara].FirstIndent))
					{
						x -= (BulletWidth - System.Math.Abs(e.PfmtId[CurPara].FirstIndent));
						if (x < 0)
							x = 0;
					}
				}

				// Mirrors x by the measured text width for RTL screen segments and adds RTL
				// reading to mode.
				if (e.ScrRtl && True(e.pScrSeg) && True(e.text[LineNo].flags2 & 256))
				{
					COp.SIZE Size;
					GetTextExtentPoint(gr, e.TerCurFont, Bullet, Bullet.Length, out Size);
					x = RtlX(x, Size.cx, e.CurFrame, default);
					mode |= ETO_RTLREADING;
				}
				ExtTextOut(gr, x, y, mode, Bullet.ToCharArray(), size, null);
				if (e.InPrinting)
					SetBkMode(gr, prevBkMode);
				// With this style bit, a line is drawn under the bullet at its baseline. A second
				// line goes 30 twips lower when style bit 256 is also set.
				if (True(e.TerFont[TextFontId].style & WM_KEYUP))
				{
					COp.SIZE Size;
					GetTextExtentPoint(gr, e.TerCurFont, Bullet, Bullet.Length, out Size);
					y += e.TerFont[TextFontId].BaseHeight - e.TerFont[TextFontId].BaseHeightAdj;
					System.Drawing.Pen ZeroPen = new System.Drawing.Pen(e.TerFont[TextFontId].TextColor);
					DrawShadowLine(gr, x, y, x + Size.cx, y, ZeroPen, null);
					if (True(e.TerFont[TextFontId].style & 256))
					{
						if (e.InPrinting)
							y += TwipsToUnitY(30);
						else
							y += TwipsToScrY(30);
						DrawShadowLine(gr, x, y, x + Size.cx, y, ZeroPen, null);
					}
					ZeroPen.Dispose();
				}
			}
			return true;
		}
		#endregion // End of DrawBullet

		#region bool WriteTab(Graphics gr, int line, int y, int RectY, int height, int BaseHeight, int width)
		// Write a tab on the current line
		internal bool WriteTab(System.Drawing.Graphics gr, int line, int y, int RectY, int height, int BaseHeight, int width)
		{
			// Only the side effects of GetTabPos are used here: its flags become e.TabFlags, which
			// selects the leader style and is reset to 0 at the end. The drawn width comes from
			// the caller, and both rtl_id outputs are discarded. In page mode, NX is made relative
			// to the current frame's text area first.
			int tabi = e.PfmtId[e.text[line].pfmt].TabId;
			int i;
			int NX = e.NextX;
			if (e.TerArg.PageMode)
				NX -= e.frame[e.CurFrame].x + e.frame[e.CurFrame].SpaceLeft;
			int rtl_id;
			COp.RECT rect = new();
			byte flags;
			GetTabPos(e.text[line].pfmt, e.TerTab[tabi], NX, out rtl_id, out rtl_id, out flags, true);
			e.TabFlags = flags;
			e.NextTab++;
			rect.left = e.NextX;
			e.NextX = rect.right = rect.left + width;
			rect.top = RectY;
			rect.bottom = RectY + height;
			// With no characters, this only paints the tab's rectangle. e.NextX has already moved
			// to its right edge.
			TerTextOut(gr, e.NextX, y, rect, null, 0, null, 0);
			if (e.ShowParaMark)
			{   // Show tab character in the middle
				// The arrow mark is 10 pixels wide and centered on the tab. For a tab narrower
				// than 10, it spans the whole tab. It is drawn only when its clamped length
				// exceeds half of pmcw. For example, width 40 at left 100 gives a line from 115 to
				// 125, while width 0 draws nothing.
				int pmcw = 10;   // para mark char width
				int pmst = 4;    // para mark stroke height in pixels
				System.Drawing.Point[] pm_pts = new System.Drawing.Point[3];
				int pmcl = rect.left + (rect.right - rect.left) / 2 - pmcw / 2; // left of para mark
				if (pmcl < rect.left)
				{
					pmcl = rect.left;
					pmcw = rect.right - rect.left;
				}
				int pmcr = pmcl + pmcw;
				if (pmcr > rect.right)
					pmcr = rect.right;
				if (pmcr - pmcl > pmcw / 2)
				{
					// The line sits two thirds of the way down BaseHeight, and at least one pixel
					// below the top. The triangle's back points sit 4 pixels left of its tip,
					// clamped to rect.left, and are mirrored for RTL screens.
					int pmcy = rect.top + BaseHeight * 2 / 3; // position at two thirds of BaseHeight
					if (!(pmcy > rect.top)) pmcy = rect.top + 1;
					DrawShadowLine(gr, pmcl, pmcy, pmcr, pmcy, System.Drawing.Pens.Black, null);
					pm_pts[0].X = pmcr;
					pm_pts[0].Y = pmcy;
					pm_pts[1].X = pmcr - pmst;
					if (pm_pts[1].X < rect.left) pm_pts[1].X = rect.left;
					pm_pts[1].Y = pmcy - pmst / 2;
					pm_pts[2].X = pmcr - pmst;
					if (pm_pts[2].X < rect.left) pm_pts[2].X = rect.left;
					pm_pts[2].Y = pmcy + pmst / 2;
					if (e.ScrRtl)
					{
						for (i = 0; i < 3; i++)
							pm_pts[i].X = RtlX(pm_pts[i].X, 0, e.CurFrame, e.pScrSeg != null ? e.pScrSeg[e.CurScrSeg] : default);
					}
					OurFillPolygon(gr, System.Drawing.Brushes.Black, System.Drawing.Color.Black, pm_pts);
				}
			}
			// Leader kinds: 1 is a dotted line at the baseline; 2 is a dot-styled pen 2 pixels
			// above it; 4 is a solid line that is 1 pixel wide with style bit 2, and doubled 2
			// pixels lower with style bit 256. Each leader stays at least one pixel below RectY.
			if (e.TabFlags == 1)
			{
				int lnY = RectY + BaseHeight;
				if (!(lnY > RectY)) lnY = RectY + 1;
				DrawDottedLine(gr, rect.left, lnY, rect.right, lnY, e.CurForeColor);
			}
			else if (e.TabFlags == 2)
			{
				System.Drawing.Pen ZeroPen = new System.Drawing.Pen(e.CurForeColor);
				int lnY = RectY + BaseHeight - 2;
				if (!(lnY > RectY)) lnY = RectY + 1;
				ZeroPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				DrawShadowLine(gr, rect.left, lnY, rect.right, lnY, ZeroPen, null);
				ZeroPen.Dispose();
			}
			else if (e.TabFlags == 4)
			{
				System.Drawing.Pen ZeroPen = new System.Drawing.Pen(e.CurForeColor, True(e.TerFont[e.CurFmtId].style & 2) ? 1 : 0);
				int lnY = RectY + BaseHeight;
				if (!(lnY > RectY)) lnY = RectY + 1;
				DrawShadowLine(gr, rect.left, lnY, rect.right, lnY, ZeroPen, null);
				if (True(e.TerFont[e.CurFmtId].style & 256))
				{
					lnY += 2;
					DrawShadowLine(gr, rect.left, lnY, rect.right, lnY, ZeroPen, null);
				}
				ZeroPen.Dispose();
			}
			// Underlines continue across the tab unless the text is hidden, using the underline
			// color or the foreground color when it is auto. For style bit 8, the line is raised
			// by two thirds of half the font BaseHeight; for example, 18 gives 6.
			if (!HiddenText(e.CurFmtId))
			{    // Draw under lines
				System.Drawing.Color cbUL = IsSameColor(e.TerFont[e.CurFmtId].UlineColor, tc.CLR_AUTO) ? e.CurForeColor : e.TerFont[e.CurFmtId].UlineColor;
				System.Drawing.Pen Pen = new System.Drawing.Pen(cbUL, 0);
				if (True(e.TerFont[e.CurFmtId].style & 1))
				{   // Regular underline
					int Y = RectY + BaseHeight + e.ScrYOffset + 1;
					DrawShadowLine(gr, rect.left, Y, rect.right, Y, Pen, null);
				}
				else if (True(e.TerFont[e.CurFmtId].style & 256))
				{   // Double underline
					DrawShadowLine(gr, rect.left, y + e.TerFont[e.CurFmtId].BaseHeight, rect.right, y + e.TerFont[e.CurFmtId].BaseHeight, Pen, null);
					DrawShadowLine(gr, rect.left, y + e.TerFont[e.CurFmtId].BaseHeight + 2, rect.right, y + e.TerFont[e.CurFmtId].BaseHeight + 2, Pen, null);
				}
				else if (True(e.TerFont[e.CurFmtId].style & 8))
				{
					int Y = RectY + BaseHeight + e.ScrYOffset + 1;
					int ht = (e.TerFont[e.CurFmtId].BaseHeight / 2) * 2 / 3;
					if (!(ht > 0)) ht = 1;
					Y -= ht;
					DrawShadowLine(gr, rect.left, Y, rect.right, Y, Pen, null);
				}
				Pen.Dispose();
			}
			// Cleared so later drawing does not pick up this tab's leader kind.
			e.TabFlags = 0;
			return true;
		}
		#endregion // End of WriteTab

		#region	WriteSpace(Graphics gr, int line, int y, int RectY, int height, int BaseHeight, int width)
		// Write a space on the current line
		internal bool WriteSpace(System.Drawing.Graphics gr, int line, int y, int RectY, int height, int BaseHeight, int width)
		{
			// Paints the space cell and moves e.NextX past it, then draws a centered marker sized
			// at a quarter of the font BaseHeight. The size is clamped to below width and to at
			// least 1. For example, BaseHeight 20 at width 8 gives sz 5 and an ellipse; at width 4
			// it gives sz 3 and a filled square.
			COp.RECT rect = new();
			int sz;
			char[] ch = new char[2];
			rect.left = e.NextX;
			e.NextX = rect.right = rect.left + width;
			rect.top = RectY;
			rect.bottom = RectY + height;
			ch[0] = ' ';
			TerTextOut(gr, e.NextX, y, rect, ch, 1, null, BaseHeight - e.SpaceBef);
			sz = e.TerFont[e.CurFmtId].BaseHeight / 4;
			if (!(sz < width)) sz = width - 1;
			if (sz < 1) sz = 1;
			rect.left = rect.left + width / 2 - sz / 2;
			rect.right = rect.left + sz;
			// The marker's top sits half the font height above the line's baseline.
			rect.top = rect.top + BaseHeight - e.TerFont[e.CurFmtId].BaseHeight / 2;
			rect.bottom = rect.top + sz;
			// The marker is shifted left one pixel before RTL mirroring.
			if (e.ScrRtl && e.pScrSeg != null)
			{
				rect.left--;
				rect.right--;
				RtlRect(ref rect, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
			}
			if (sz <= 4)
				OurFillRectangle(gr, e.CurForeColor, rect);
			else
				OurEllipse(gr, true, e.CurForeColor, null, rect);
			return true;
		}
		#endregion // End of	WriteSpace

		#region bool WriteFrameSpace(Graphics gr, int line, int y, int height)
		// Write a frame filler
		internal bool WriteFrameSpace(System.Drawing.Graphics gr, int line, int y, int height)
		{
			// Fills first the gap from e.NextX up to the frame's left edge (FrameX plus the line's
			// x, converted to screen units and clamped at 0), then the frame's own width. Each
			// fill moves e.NextX forward. The total is stored in FrameScrWidth.
			int scrw, newscrw, x;
			COp.RECT rect = new();
			// For lines with flags2 bit 32, only NextX and the color change; no rectangle is
			// painted.
			bool IsParaFrame = True(e.text[line].flags2 & 32);
			dm("WriteFrameSpace");
			x = e.text[line].tabw.FrameX;
			x += e.text[line].x;
			int NW;
			scrw = UnitToScrX(x) - e.NextX;
			if (scrw < 0)
				scrw = 0;
			newscrw = UnitToScrX(e.text[line].tabw.FrameWidth);      // Width of the frame on the screen
			e.text[line].tabw.FrameScrWidth = scrw + newscrw;
			if (scrw > 0)
			{
				rect.left = e.NextX;
				rect.right = NW = rect.left + scrw;
				e.NextX = NW;
				rect.top = y;
				rect.bottom = y + height;
				SetColor(e.TerGr, 'T', 0);
				if (!IsParaFrame)
					TerTextOut(gr, e.NextX, y, rect, null, 0, null, 0);
			}
			if (newscrw > 0)
			{
				rect.left = e.NextX;
				rect.right = NW = rect.left + newscrw;
				e.NextX = NW;
				rect.top = y;
				rect.bottom = y + height;
				SetColor(e.TerGr, 'T', 0);
				// ParaFrameSpace is true only around the fill of the frame part.
				e.ParaFrameSpace = true;
				if (!IsParaFrame)
					TerTextOut(gr, e.NextX, y, rect, null, 0, null, 0);
				e.ParaFrameSpace = false;
			}
			return true;
		}
		#endregion // End of WriteFrameSpace

		#region bool ClearEOL(Graphics gr, int x, int y, int LastX, int height, bool ClearBknd)
		// Clear the rest of the line from x
		internal bool ClearEOL(System.Drawing.Graphics gr, int x, int y, int LastX, int height, bool ClearBknd)
		{
			// Returns early when there is no width, no height, or the clipped rectangle is empty.
			// CurFmtId is forced to 0 while painting and then restored.
			int SaveFmt;
			COp.RECT Rect = new();
			int WinBottomY = e.TerWinOrgY + e.TerWinHeight;
			dm("ClearEOL");
			if ((x == LastX) || height == 0)
				return true;
			Rect.left = x;
			// For rows above the window bottom, left is raised to the window origin and right is
			// capped at the window's right edge plus one. A right edge that exactly equals the
			// window edge is extended by one: with origin 0 and width 500, LastX 500 becomes 501.
			if (Rect.left < e.TerWinOrgX && y < WinBottomY)
				Rect.left = e.TerWinOrgX;
			Rect.top = y;
			Rect.right = LastX;
			if (Rect.right == e.TerWinOrgX + e.TerWinWidth)
				Rect.right++;
			if (Rect.right > e.TerWinOrgX + e.TerWinWidth + 1 && y < WinBottomY)
				Rect.right = e.TerWinOrgX + e.TerWinWidth + 1;
			Rect.bottom = y + height;
			if ((Rect.right <= Rect.left) || (Rect.bottom <= Rect.top))
				return true;
			SaveFmt = e.CurFmtId;
			e.CurFmtId = 0;
			SetColor(gr, 'T', (ushort)e.CurFmtId);
			if (ClearBknd)
				e.TerOpFlags |= 32;
			// Flag 536870912 is always set, and flag 32 only when ClearBknd. Both are removed with
			// ResetTerOpFlag before returning.
			e.TerOpFlags |= 536870912;
			// Rows below the window are painted directly. Visible rows go through WriteSpaceRect,
			// which handles frame overflow.
			if (y > e.TerWinOrgY + e.TerWinHeight)
				TerTextOut(gr, x, y, Rect, null, 0, null, 0);
			else
				WriteSpaceRect(gr, Rect);
			e.TerOpFlags = ResetTerOpFlag(536870912);
			if (ClearBknd)
				e.TerOpFlags = ResetTerOpFlag(32);
			e.CurFmtId = SaveFmt;
			return true;
		}
		#endregion // End of ClearEOL

		#region bool WriteSpaceRect(Graphics gr, RECT rect)
		// Write a blank character with frame spacing, backround, and lines etc.
		internal bool WriteSpaceRect(System.Drawing.Graphics gr, COp.RECT rect)
		{
			// A single plain fill is used unless page mode has paragraph frames, the current frame
			// is not a paragraph frame, the frame has no border flag, and there is no background
			// picture.
			if (!e.TerArg.PageMode || !e.ContainsParaFrames || e.frame[e.CurFrame].ParaFrameId > 0 || True(e.frame[e.CurFrame].flags & FRAME_BORDER) || e.BkPictId > 0)
			{
				TerTextOut(gr, rect.left, rect.top, rect, null, 0, null, 0);
				return true;
			}
			int bk_ovrflx;
			// bk_ovrflx is the unit offset where frame overflow begins and frme_ovrflx_ is its
			// width. When both are 0, one plain fill is enough.
			GetFrameSpace(-1, rect, out bk_ovrflx, out int frme_ovrflx_, out _);  // Find the current frame overflow text
			if (bk_ovrflx == 0 && frme_ovrflx_ == 0)
			{
				TerTextOut(gr, rect.left, rect.top, rect, null, 0, null, 0);
				return true;
			}
			// The offset becomes an absolute screen x, and the width becomes a screen width.
			bk_ovrflx = rect.left + UnitToScrX(bk_ovrflx);
			frme_ovrflx_ = UnitToScrX(frme_ovrflx_);

			COp.RECT Rect_;
			Rect_.top = rect.top;
			Rect_.bottom = rect.bottom;
			// Paints up to three pieces, each clamped to rect.right. For example, rect 100 to 400
			// with a 50 offset and an 80 width paints 100 to 150, then 150 to 230 with
			// ParaFrameSpace set, then 230 to 400.
			if (bk_ovrflx > rect.left)
			{
				Rect_.left = rect.left;
				Rect_.right = bk_ovrflx;
				if (Rect_.right > rect.right)
					Rect_.right = rect.right;
				TerTextOut(gr, Rect_.left, Rect_.top, Rect_, null, 0, null, 0);
			}
			if (frme_ovrflx_ > 0 && bk_ovrflx < rect.right)
			{
				Rect_.left = bk_ovrflx;
				Rect_.right = bk_ovrflx + frme_ovrflx_;
				if (Rect_.right > rect.right)
					Rect_.right = rect.right;
				e.ParaFrameSpace = true;        // This is true while we are writing this part of the line.
				if (e.BkPictId == 0)
					TerTextOut(gr, Rect_.left, Rect_.top, Rect_, null, 0, null, 0);
				e.ParaFrameSpace = false;
			}
			if (bk_ovrflx + frme_ovrflx_ < rect.right)
			{
				Rect_.left = bk_ovrflx + frme_ovrflx_;
				Rect_.right = rect.right;
				TerTextOut(gr, Rect_.left, Rect_.top, Rect_, null, 0, null, 0);
			}
			return true;
		}
		#endregion // End of WriteSpaceRect

		#region bool VerThumbPos(int wParam)
		// Programme continues after the vertical thumb has stopped
		internal bool VerThumbPos(int wParam)
		{
			// HIWORD of wParam is the thumb position. A position equal to VerScrollPos changes
			// nothing outside print preview.
			int TotLines;
			if (e.InPrintPreview)
				PreviewPageVert(COp.HIWORD(wParam));
			else if (e.VerScrollPos != COp.HIWORD(wParam))
			{
				if (e.TerArg.PageMode)
					PgmPageVert(COp.HIWORD(wParam));
				else
				{
					TotLines = 1000 - e.VerThumbSize;
					TerPosLine2(1 + MulDiv(LastScrollBeginLine(), COp.HIWORD(wParam), TotLines), false);
					e.BeginLine = e.CurLine;
					e.CurRow = 0;
					PaintTer();
				}
			}
			return true;
		}
		#endregion // End of VerThumbPos

		#region bool DrawPageBox(Graphics gr, int pos)
		// Draw the page box for screen scrolling
		internal bool DrawPageBox(System.Drawing.Graphics gr, int pos)
		{
			// Returns false when no pages are shown, or when the box is hidden and pos has not
			// moved from VerScrollPos. Otherwise it returns true, and redraws the box only when
			// the page under pos differs from e.BoxPage.
			int page, PageX, PageHt;
			System.Drawing.Pen Pen1 = System.Drawing.Pens.White;
			System.Drawing.Pen Pen2 = System.Drawing.Pens.Black;
			bool FreePen = false;
			string Buff;
			int TotLines = 1000 - e.VerThumbSize;
			if (!e.PagesShowing || e.TotalPages < 1)
				return false;
			if (!e.PageBoxShowing && pos == e.VerScrollPos)
				return false;
			int TotHeight = SumPageScrHeight(0, e.TotalPages) - e.TerWinHeight;
			// Scales pos to a pixel offset across all pages, then sums page heights until the sum
			// passes that offset; the search stops at the last page. For example, with 1000-pixel
			// pages and an offset of 2500, the sum passes at page index 2, labelled 3.
			int TotFrame = MulDiv(TotHeight, pos, TotLines);
			int adj = 0;
			for (page = 0; page < e.TotalPages - 1; page++)
			{
				adj += GetScrPageHt(page);
				if (adj > TotFrame)
					break;
			}
			PageHt = e.RulerFontHeight * 3 / 2;
			PageX = TwipsToOrigScrX(1100);
			if (!e.PageBoxShowing)
			{
				// On first show, the box top follows pos out of 1000 down the window and is kept
				// inside it. Returns false when the window is shorter than the box or the box
				// would start left of the window.
				e.PageBoxRect.top = e.TerWinOrgY + pos * e.TerWinHeight / 1000;
				if (!(e.PageBoxRect.top > e.TerWinOrgY)) e.PageBoxRect.top = e.TerWinOrgY + 1;
				if (e.TerWinHeight <= PageHt)
					return false;
				e.PageBoxRect.bottom = e.PageBoxRect.top + PageHt;
				if (!(e.PageBoxRect.bottom < e.TerWinOrgY + e.TerWinHeight))
				{
					e.PageBoxRect.bottom = e.TerWinOrgY + e.TerWinHeight - 1;
					e.PageBoxRect.top = e.PageBoxRect.bottom - PageHt;
				}
				e.PageBoxRect.right = e.TerWinOrgX + e.TerWinWidth - PageX / 8;
				e.PageBoxRect.left = e.PageBoxRect.right - PageX;
				if (e.PageBoxRect.left < e.TerWinOrgX)
					return false;
				// -1 forces the label to be drawn on this first call.
				e.BoxPage = -1;
				e.PageBoxShowing = true;
			}
			if (page != e.BoxPage)
			{
				// A white page gets a grey highlight pen, created here and disposed before
				// returning.
				if (PageColor() == System.Drawing.Color.White)
				{
					Pen1 = new System.Drawing.Pen(ToColor(175, 175, 175));
					FreePen = true;
				}
				System.Drawing.Brush Br = new System.Drawing.SolidBrush(ToColor(255, 255, 225));
				gr.FillRectangle(Br, ToRectangle(e.PageBoxRect));
				Br.Dispose();
				DrawShadowBox(gr, e.PageBoxRect.left, e.PageBoxRect.top, e.PageBoxRect.right, e.PageBoxRect.bottom, Pen1, Pen2);
				// With TerFlags2 bit 128, the label shows the page's DispNbr; otherwise it shows
				// the index plus 1.
				if (True(e.TerFlags2 & 128))
					Buff = ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_BOX + e.PageInfo[page].DispNbr.ToString();
				else
					Buff = ZenlaNia.Controls.Properties.WordProcessorResources.MSG_PAGE_BOX + (page + 1).ToString();
				gr.DrawString(Buff, e.RulerFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(e.PageBoxRect.left + PageX / 8, e.PageBoxRect.top + e.RulerFontHeight / 4));
				e.BoxPage = page;
			}
			if (FreePen)
				Pen1.Dispose();
			return true;
		}
		#endregion // End of DrawPageBox

		#region	TerGetSelection(out int pBegLine, out int pBegCol, out int pEndLine, out int pEndCol)
		// Get the start and end columns and rows of the selection.
		public bool TerGetSelection(out int pBegLine, out int pBegCol, out int pEndLine, out int pEndCol)
		{
			// Returns false when nothing is selected. Otherwise it returns true and gives the
			// stored ends, except that a line selection (HilightType 1) widens to column 0 through
			// the length of the end row.
			if (!e.IsHandleCreated)
				e.TerCreateControl();

			// With nothing selected both ends are the cursor, whose line the paragraph and tab
			// attributes read.
			pEndCol = pBegCol = e.CurCol;
			pEndLine = pBegLine = e.CurLine;
			if (e.HilightType == 0)
				return false;
			pBegLine = e.HilightBegRow;
			pBegCol = e.HilightBegCol;
			pEndLine = e.HilightEndRow;
			pEndCol = e.HilightEndCol;
			if (e.HilightType == 1)    		// Line - all the characters in this row
			{
				pBegCol = 0;
				pEndCol = e.text[e.HilightEndRow].len;
			}
			return true;
		}
		#endregion // End of TerGetSelection

		#region	SelectTerText(int FirstLine, int FirstCol, int LastLine, int LastCol, bool repaint)
		// Select a range of text within the text field and area.
		public bool SelectTerText(int FirstLine, int FirstCol, int LastLine, int LastCol, bool repaint)
		{
			// A negative column means the matching line argument is an absolute position, which
			// AbsToRowCol converts.
			int idx;

			if (!e.IsHandleCreated)
				e.TerCreateControl();

			if (FirstCol < 0)
			{
				idx = FirstLine;
				AbsToRowCol(idx, out FirstLine, out FirstCol);  // if cols are negative then lines are absolute positions
			}
			if (LastCol < 0)
			{
				idx = LastLine;
				AbsToRowCol(idx, out LastLine, out LastCol);
				bool inc_ok = FirstLine == LastLine && FirstCol == LastCol;
				if (!inc_ok && e.TerArg.WordWrap && LastCol == 0 && LastLine > 0 && LineEndsInBreak(LastLine - 1))
				{       // Use the end of the previous line if it ends in a break
					LastLine--;
					LastCol = e.text[LastLine].len;
				}
			}
			e.HilightType = 2;
			e.HilightBegRow = FirstLine;
			e.HilightBegCol = FirstCol;
			e.HilightEndRow = LastLine;
			e.HilightEndCol = LastCol;
			e.StretchHilight = false;
			// The cursor stands at the selection's end, as after a drag or Shift and an arrow.
			e.CurLine = LastLine;
			e.CurCol = LastCol;
			// CurRow is not clamped, so it can fall outside the window when the selection end is
			// off screen.
			e.CurRow = e.CurLine - e.BeginLine;
			if (repaint)
			{

				// Check if the selected item is a picture so that its drag objects can be shown
				int fmtid;
				// PictureClicked is recomputed only when repaint is true. It holds when the first
				// selected character has style bit 128 with no ctl and the selection covers
				// exactly one position.
				fmtid = GetCurCfmt(e.HilightBegRow, e.HilightBegCol);
				e.PictureClicked = false;
				if (True(e.TerFont[fmtid].style & 128) && e.TerFont[fmtid].ctl == null)
				{
					int BegAbs, EndAbs;
					BegAbs = RowColToAbs(e.HilightBegRow, e.HilightBegCol);
					EndAbs = RowColToAbs(e.HilightEndRow, e.HilightEndCol);
					e.PictureClicked = (EndAbs == BegAbs + 1);
				}
				// Picture drag handles replace the repaint unless TerFlags bit 16777216 is set.
				if (e.PictureClicked && False(e.TerFlags & 16777216))
				{
					e.PictureHilighted = false;
					ShowPictureDragObjects(fmtid);
				}
				else
					PaintTer();
			}
			return true;
		}
		#endregion // End of SelectTerText

		#region	DeselectTerText(bool repaint)
		/// <summary>
		/// Only HilightType is reset. The stored ends and the cursor stay as they were, and
		/// TerGetSelection ignores those ends while the type is 0.
		/// </summary>
		public bool DeselectTerText(bool repaint)
		{
			if (!e.IsHandleCreated)
				e.TerCreateControl();
			e.HilightType = 0;
			if (repaint)
				PaintTer();
			return true;
		}
		#endregion // End of DeselectTerText
	}
}
