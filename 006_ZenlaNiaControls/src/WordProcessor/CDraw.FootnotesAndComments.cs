using System;
using System.Drawing;
using static ZenlaNia.Controls.WordProcessor.tc;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDraw : COp
	{
		internal bool DrawFootnote(Graphics gr, int FrameNo, bool screen)
		{
			int l, y, o;

			dm("DrawFootnote");

			e.CurFrame = FrameNo;

			// Setting the right spacing equal to the left makes the note area symmetric; PenX0
			// below depends on it.
			e.frame[FrameNo].SpaceRight = e.frame[FrameNo].SpaceLeft;

			// Get rightmost position of the footnote separator line.
			int SepnY;                   	// Y pos for the footnote separator line
			RECT FrameRect = new RECT();

			int LenSepnLine = e.frame[FrameNo].x + e.frame[FrameNo].SpaceLeft;
			if (!screen)
				LenSepnLine += e.PrtLeftMarg;

			int PenX0 = e.frame[FrameNo].width - e.frame[FrameNo].SpaceLeft
							- e.frame[FrameNo].SpaceRight;
			y = e.frame[FrameNo].y;

			if (screen)
			{
				FrameRect.left = LenSepnLine;

				if (e.BorderShowing)
					FrameRect.right = FrameRect.left + PenX0;
				else
					FrameRect.right = e.TerWinOrgX + e.TerWinWidth;

				FrameRect.top = e.frame[FrameNo].y;
				FrameRect.bottom = FrameRect.top + e.frame[FrameNo].height;

				Color Tmp_clr = e.CurBackColor;
				e.CurBackColor = PageColor();
				SetBkColor(gr, e.CurBackColor);

				// On screen the whole footnote frame is first painted with the page color, with
				// the caller's back color restored afterwards.
				TerTextOut(gr, FrameRect.left, FrameRect.top, FrameRect, null, 0, null, 0);

				e.CurBackColor = Tmp_clr;
				SetBkColor(gr, e.CurBackColor);
				o = TwipsToScrY(50);
			}
			else
				o = TwipsToUnitY(50);

			y += o;     	// Give it some space off the top!

			int pageno = e.text[e.frame[FrameNo].PageFirstLine].page;
			bool endnotes = True(e.frame[FrameNo].flags1 & 2);

			for (l = e.frame[FrameNo].PageFirstLine; l <= e.frame[FrameNo].PageLastLine && l < e.TotalLines; l++)
			{
				// Lines in the frame range that belong to another page are skipped; only footnote
				// lines (flag 65536) add their height. The endnotes frame (flags1 2) takes the endnote
				// lines (flags2 2) of its whole range.
				if (e.text[l].page != pageno && !endnotes)
					continue;

				if (endnotes ? True(e.text[l].flags2 & 2) : True(e.text[l].flags & 65536))
					y += ExtractFootnote(gr, LenSepnLine, y, l, GetSection(l), screen, true, endnotes);
			}

			// This is the footnote separator line, whose size is 1/3 of the frame width.

			Pen pen;
			if ((pen = new Pen(ToColor(0xC0C0C0))) == null) // silver
				return true;

			// The separator sits midway in the 50-twip gap at the top; it spans a third of the
			// note width, drawn from the right edge in RTL documents.
			SepnY = e.frame[e.CurFrame].y + o / 2;

			if (IsDefLangRtl())
				DrawShadowLine(gr, LenSepnLine + PenX0, SepnY, LenSepnLine + (PenX0 * 2 / 3), SepnY, pen, null);
			else
				DrawShadowLine(gr, LenSepnLine, SepnY, LenSepnLine + (PenX0 / 3), SepnY, pen, null);

			pen.Dispose();

			// draw the bottom line with dotted style only on screen
			SepnY = e.frame[e.CurFrame].y + e.frame[e.CurFrame].height - o / 2;

			if (screen && !e.BorderShowing)
				DrawDottedLine(gr, LenSepnLine, SepnY, e.frame[e.CurFrame].x + e.frame[e.CurFrame].width, SepnY, Color.Black);

			return true;
		}  /* DrawFootnote */


		/**/
		/* DrawOneFootnote() */
		/* */
		/* PURPOSE: to draw one footnote. The footnote is "wrapped", i.e. broken down */
		/* into smaller strings and drawn to a certain width. */
		/* */
		/* */
		/* INPUT: */
		/* gr - the graphics object */
		/* x - x position to print at */
		/* y - y position to print at */
		/* line - the line number of the footnote command */
		/* BufLen - number of characters to print */
		/* WrapWidth - the maximum print width for this footnote area */
		/* screen - are we printing to the screen (true) or to a printer (false)? */
		/* */
		/* OUTPUT: */
		/* return value - the height taken up to print this footnote */
		/* */
		/**/
		internal int DrawOneFootnote(Graphics gr, int x, int y, int line, int BufLen,
								int WrapWidth, bool screen, bool DrawIt)
		{
			int TotalHeight = 0;
			int chIndex;
			int count = 0;
			int lstart = 0;
			int ypos, RemTotal, YPosAdj, LineHeight, LineWidth;
			int LineFormHeight = 0;
			bool DoNoMore = false;
			ushort[] TempCharWidth = new ushort[1001];   /* Width of chars in wrap */

			e.TerOpFlags2 |= 8;

			// Each outer pass lays out one wrapped line from wrap[lstart..] and returns its
			// height; with DrawIt false only heights are added up.
			while (lstart < BufLen)
			{
				ypos = lstart;
				int LastSpacePos = -1;   /* Last place to break a line!  */
				LineWidth = 0;
				if (count > 0)
					LineWidth = LineFormHeight;
				while (true)
				{
					int CharWidth = e.WrapCharWidth[ypos];                         // normal pixel width!
					int CharWidthUnits = (screen) ? ScrToUnitX(CharWidth) : CharWidth;
					TempCharWidth[ypos - lstart] = (ushort)CharWidth;
					// LineFormHeight adds up the width of the first line's characters through its
					// first space; later lines are indented by that amount so they line up under
					// the note text after its mark.
					if (count == 0 && !DoNoMore)
						LineFormHeight += CharWidthUnits;
					if (e.wrap[ypos] == ' ')
						DoNoMore = true;

					chIndex = ypos;
					if ((e.wrap[chIndex] != e.ParaChar && e.wrap[chIndex] != 15)       // don't print these chars
						&& LineWidth + CharWidthUnits < WrapWidth         					// if the char fits
						&& ypos - lstart < 1000                        		// prevent overflow
						&& ypos + 1 < BufLen)                       // if not eof
					{
						if (e.wrap[chIndex] == ' ')
							LastSpacePos = ypos;     // last space pos. in the line!
						LineWidth += CharWidthUnits;
						ypos++;
					}
					else
					{
						count++;
						// Back up to the last space only if the char that did not fit is wider
						// than the room left; a paragraph or end stop keeps ypos on the current
						// char.
						if (LastSpacePos >= 0 && (LineWidth + CharWidthUnits > WrapWidth)) // If last char won't fit:
							ypos = LastSpacePos;					// Go to last space

						// At this point, ypos points to the last fully printed character in wrap.
						// This includes all unwanted hidden or control characters. So ypos
						// can equal lstart if the string only contains control chars.
						int CurLen = ypos - lstart + 1;          // account for the char not fully written
						LineHeight = GetTextHeight(CopyArray(e.wrap, lstart, CurLen), CopyArray(e.WrapCfmt, lstart, CurLen), CurLen, false,
															out RemTotal, out YPosAdj);
						if (screen)
							TotalHeight += UnitToScrY(LineHeight);
						else
							TotalHeight += LineHeight;

						if (!DrawIt)
							break;

						e.TerOpFlags |= 1024;

						e.TempCfmt = CopyArray(e.WrapCfmt, lstart);

						e.NextX = x;

						// Prepare for RTL text
						if (True(e.text[line].flags2 & 32))
						{
							// Setting the members below re-uses seg drawing code used by normal lines.
							e.ScrRtl = true;
							int SegCount;
							e.pScrSeg = GetLineSeg2(-1, TempCharWidth, out SegCount, CurLen,
													e.frame[e.CurFrame].SpaceLeft, CopyArray(e.wrap, lstart, CurLen),
													CopyArray(e.WrapCfmt, lstart, CurLen), -1);
							e.TotalScrSeg = SegCount;

							e.CurScrSeg = 0;
						}

						if (screen)
						{
							e.pLineCharWidth = new ushort[CurLen + 1];

							if (True(e.pLineCharWidth))
							{
								for (int j = 0; j < CurLen; j++)
								{
									e.pLineCharWidth[j] = TempCharWidth[j];
								}
							}

							GetTextHeight(CopyArray(e.wrap, lstart, CurLen), CopyArray(e.WrapCfmt, lstart, CurLen), CurLen, true, out RemTotal, out YPosAdj);

							if (count > 1)      // If second or later line of wrapped text,
								e.NextX += UnitToScrX(LineFormHeight);    // offset from left border

							DisplayText(gr, 0, y, UnitToScrY(LineHeight), RemTotal, CopyArray(e.wrap, lstart, CurLen), CurLen, line, false, 'T');
							y += UnitToScrY(LineHeight);
							e.pLineCharWidth = null;
						}
						else
						{
							int ret_cell_hgt = 0;

							if (count > 1)      // If second or later line of wrapped text,
								e.NextX += LineFormHeight;    // offset from left border

							PrintOneLine(line, gr, e.NextX, y,
															CopyArray(e.wrap, lstart, CurLen), // just the one line's wrap
															CopyArray(e.WrapCfmt, lstart, CurLen), // fmt info for the wrap
															CurLen,       // Number of chars in the wrap
															LineHeight,
															RemTotal, // tallest font remaining
															null,  // no negative space
															e.text[line].pfmt,  // actual pfmt for the line
															0,	    	// Hyphen Print Position
															0,          // character column
															YPosAdj, 	// Y pos adj for mixed bsize
															e.CurFrame,     // for policy info
															e.PrtLeftMarg,
															e.PageX,
															TempCharWidth,  // for Rtl align purposes
															false,
															0, 			// pTerArg.x for form field printing
															0, 			// pTerArg.x2 for form field printing
															y,     // orig_pos_y
															ref ret_cell_hgt);     // cell height (not apply for footnote)

							y += LineHeight;
						}

						if (True(e.text[line].flags2 & 32))
						{
							e.ScrRtl = false;

							e.pScrSeg = null;
							e.TotalScrSeg = e.CurScrSeg = 0;
						}

						ResetTerOpFlag(1024);
						break;           	// break out of this inner loop
					}
				}  /*** End while ***/

				// Skip past the last char laid out, so each pass consumes at least one char and
				// the loop ends.
				lstart = ypos + 1;            	// Account for the character not written
			}

			ResetTerOpFlag2(8);

			return TotalHeight;
		}  	/*** DrawOneFootnote() ***/


		/**/
		/* DrawLineSymbols */
		/* */
		/* PURPOSE: To draw the paragraph mark symbols for a line on both */
		/* sides of the frame. */
		/* */
		/* "x" is the X position of the line minus the left border width. */
		/* */
		internal bool DrawLineSymbols(Graphics gr, int FrameNo, int line, int x, int y, int BaseHeight)
		{
			int pfmt;
			int CurSectNo;
			RECT rect = new RECT();

			pfmt = e.text[line].pfmt;      /* needed for command flags */

			// paraMark
			if (e.ShowParaMark && True(e.text[line].flags & 4) &&
				True(e.PfmtId[pfmt].flags & 32768) &&
				e.text[line].cid == 0 && e.text[line].fid == 0)
			{
				rect.left = x - 10;
				rect.top = y + BaseHeight / 2;
				rect.right = rect.left + 4;
				rect.bottom = rect.top + 5;

				OurFillRectangle(gr, CLR_BLACK, rect);

				rect.left = x + e.frame[FrameNo].width + 10;
				if (e.BorderShowing)
				{
					CurSectNo = e.frame[FrameNo].sect;
					rect.left -= (int)((e.TerSect[CurSectNo].LeftMargin + e.TerSect[CurSectNo].RightMargin) * e.ScrResX);
				}

				rect.right = rect.left + 4;

				OurFillRectangle(gr, CLR_BLACK, rect);
			}

			return true;
		} /* DrawLineSymbols */


		/**/
		/* DrawSectLineNbr() - Draw Section Line Numbers. */
		/* */
		/* This routine draw line numbers in section like Microsoft Word. */
		/* See code below for number printing control parameters. */
		/* */
		/**/

		internal bool DrawSectLineNbr(Graphics gr, int row, int x, int y, int BaseHeight, bool OnLeftMargin)
		{
			String LineNbrStr;		/* Buffer for line numbers string */
			int StrId = 0;		/* String id for line numbers string */
			int EstWidth = 0;       /* estimated pixel width for a string */
			int CurSectNo;		/* text section number for diplay char, if applicable */
			int TmpLen;	/* a local temporary */
			int OldBkMode = 0;
			int LineNbr;
			int Flow;
			int nLineStep;
			int textflow;

			dm("DrawSectLineNbr");
			CurSectNo = e.frame[e.CurFrame].sect;
			Flow = e.TerSect[CurSectNo].flow;

			if (Flow == 0)          // if sect has no override, use doc value.
				Flow = e.DocTextFlow;

			if (Flow == 0)          // if doc value not set, default to text isn't flowed
				Flow = 1;

			// Flow 2 draws numbers on the right side only and flow 1 on the left; the same call is
			// made for both sides.
			if (Flow == 2 & OnLeftMargin)
				return true;

			if (Flow == 1 && !OnLeftMargin)
				return true;

			LineNbr = e.SectLine + row + 1;
			nLineStep = e.TerSect[CurSectNo].LineStep;

			// Only multiples of LineStep are numbered; a step of 3 shows 3, 6, 9.
			if (LineNbr % nLineStep > 0)   					// For LineStep not 1
				return true;

			LineNbrStr = LineNbr.ToString();


			if (IsDefLangRtl())
				textflow = 128;
			else
				textflow = 0;

			SetFont(gr, (ushort)StrId, 'T');
			TmpLen = LineNbrStr.Length;

			for (row = 0; row < TmpLen; row++)
				EstWidth += LwrCharWidth(StrId, !e.InPrinting, LineNbrStr[row]);

			if (Flow == 1)
			{
				x -= e.InPrinting ? TwipsToUnitX(360) : TwipsToScrX(360);
				x -= EstWidth;
			}
			else
			{
				x += e.InPrinting ? TwipsToUnitX(360) : TwipsToScrX(360);
				if (!e.InPrinting && Flow == 2 && e.BorderShowing)
					x -= (int)(e.TerSect[CurSectNo].RightMargin * e.ScrResX);
			}

			if (e.InPrinting)
				y = y + BaseHeight - e.PrtFont[StrId].BaseHeight + e.PrtFont[StrId].BaseHeightAdj;
			else
				y = y + BaseHeight - e.TerFont[StrId].BaseHeight + e.TerFont[StrId].BaseHeightAdj;

			y += e.ScrYOffset;

			// needed for printing
			if (e.InPrinting)
				OldBkMode = SetBkMode(gr, 1);

			ExtTextOut(gr, x, y, textflow, LineNbrStr.ToCharArray(), TmpLen, (int[])null);

			if (e.InPrinting)
				SetBkMode(gr, OldBkMode);

			return true;
		}   /* DrawSectLineNbr() */

		/* GetSectDisplayLine - This routine is called by PrintOneLine() and	*/
		/* DrawSectLineNbr() in order to count lines for line numbering of a 	*/
		/* section. Section line number stuff is counted starting at 0.	*/

		internal int GetSectDisplayLine(int FrameNo)
		{
			int l, first_line, page_first, page_cnt, sect, iSect;
			// Starting at -1 makes the frame's first line count as 0. Returns -1 when the frame is
			// not numbered: empty, header or footer, cell, paragraph frame, or section without
			// flag 512.
			int count = -1;	/* So first line in most sects returns 0 */

			if (e.frame[FrameNo].empty)		/* no line so num as 0*/
				return -1;

			if (True(e.frame[FrameNo].flags & 4096))
				return -1;

			if (e.frame[FrameNo].ParaFrameId > 0)
				return -1;

			if (e.frame[FrameNo].CellId > 0)
				return -1;

			first_line = e.frame[FrameNo].PageFirstLine;

			if (True(e.PfmtId[e.text[first_line].pfmt].flags & PAGE_HDR_FTR))
				return -1;

			sect = e.frame[FrameNo].sect;   /* get the right section */

			if (False(e.TerSect[sect].flags & 512))
				return -1;

			page_cnt = e.text[first_line].page;
			page_first = e.PageInfo[page_cnt].FirstLine;   	// count from the first line of the page
			var TopSectInd = GetSection(page_first);
			for (l = page_first; l <= e.PageInfo[page_cnt].LastLine; l++)
			{
				if (e.text[l].page != page_cnt)
					continue;

				if (e.text[l].cid > 0 || e.text[l].fid > 0)
					continue;
				if (True(e.PfmtId[e.text[l].pfmt].flags & PAGE_HDR_FTR))
					continue;
				// Counting stops at the frame's first line, so the result is that line's index
				// among numbered body lines on the page.
				if (l > first_line)
					break;
				if (TopSectInd != sect)
				{
					iSect = GetSection(l);

					if (False(e.TerSect[iSect].flags & 512))
					{
						// A section without numbering met earlier on the page restarts the count.
						count = -1;
						continue;
					}
				}

				count++;
			}

			return count;
		} /* GetSectDisplayLine () */

		/* DrawTrackingLine().  Draw a vertical line near left margin. */
		internal bool DrawTrackingLine(Graphics gr, int x, int y, int height)
		{
			int leftgap = 45;

			dm("DrawTrackingLine");
			if (True(e.TerFlags7 & 1024))
				return true;
			if (e.HideChanges)
				return true;

			if (!e.InPrinting && !e.BorderShowing)
				leftgap = 0;

			x -= e.InPrinting ? TwipsToUnitX(leftgap) : TwipsToScrX(leftgap);

			DrawShadowLine(gr, x, y, x, y + height, Pens.Black, null);

			return true;
		}  /** bool  DrawTrackingLine () **/

		/* DrawLeftLine().  Draw a vertical line near left border. */
		internal bool DrawLeftLine(Graphics gr, int x, int y, int height)
		{
			int leftgap = 45;    	/* in twips */

			dm("DrawLeftLine");

			if (!e.InPrinting && !e.BorderShowing)
				leftgap = 0;

			x -= e.InPrinting ? TwipsToUnitX(leftgap) : TwipsToScrX(leftgap);

			DrawShadowLine(gr, x, y, x, y + height, Pens.Black, null);

			return true;
		}  /* DrawLeftLine () **/

		/* DrawAnimPict() :	Draws the next picture of an animation.	*/
		/*					TimerId - TIMER_ANIM + pict font id		*/
		internal bool DrawAnimPict(int TimerId)
		{
			int TextOff;
			int PictNo;
			int NextPict;

			TextOff = TimerId - TIMER_ANIM;

			if (e.InDialogBox || e.InPrinting)
				return true;

			// The timer is single-shot: it is killed here and set again at the end only after a
			// frame was drawn.
			KillTimer(e.hTerWnd, TimerId);

			if (TextOff < 0 || TextOff >= e.TotalFonts)
				return false;

			if (!e.TerFont[TextOff].InUse || False(e.TerFont[TextOff].style & 128))
				return false;

			// Make sure the StAnim is there.
			if (False(e.TerFont[TextOff].anim))
				return false;

			e.TerFont[TextOff].anim.TimerId = 0;

			PictNo = TextOff;

			if (False(e.TerFont[PictNo].flags & 64))
				return true;

			NextPict = e.TerFont[TextOff].anim.NextAnim;

			if (!e.TerFont[NextPict].InUse || False(e.TerFont[NextPict].style & 128))
				return false;

			TerSetClipRgn();    // restrict pict to window area

			// The next frame takes the current frame's width and height, so it replaces it in the
			// same spot.
			e.TerFont[NextPict].CharWidth[24] = e.TerFont[TextOff].CharWidth[24];
			e.TerFont[NextPict].height = e.TerFont[TextOff].height;

			if (e.TerFont[TextOff].FrameType != 0)
				SetPictSize(NextPict,
						TwipsToScrY(e.TerFont[NextPict].PictHeight),
						TwipsToScrX(e.TerFont[NextPict].PictWidth),
						false);

			PictOut(e.TerGr, e.TerFont[TextOff].PictX + e.TerWinOrgX,
							 e.TerFont[TextOff].PictY + e.TerWinOrgY,
							 -1, -1,    // take PictWidth/Height from the pict font.
							 NextPict, 1,
							 -1, true);

			// The temporary size set for framed pictures is reset after drawing.
			if (e.TerFont[TextOff].FrameType != 0)
				SetPictSize(NextPict, 0, 0, true);

			TerResetClipRgn();

			e.TerFont[TextOff].anim.CurAnim = NextPict;

			SetAnimTimer(TextOff);

			return true;
		}   /* DrawAnimPict() */


		internal bool FormatAndDrawComments(Graphics gr)
		{
			int i, j, k, id = 0;
			int lnum;
			int count = 0;
			int page;
			int[] key = null, cmtc = null, cby = null;

			// If not page mode, or in fitted view, no comments are drawn.
			if (!e.TerArg.PageMode || e.TerArg.FittedView)
				return true;

			// Printing or WYSIWP
			if (!e.BorderShowing && !e.InPrinting)
				return true;

			if (e.FirstComment < 0 || e.LastComment < 0)
				return true;

			var fframe_page = e.FirstFramePage;
			var lframe_page = e.LastFramePage;

			// Run 0, get count of comments.
			// Run 1, cmtc, cby are allocated and filled.
			// Sort on comment Y, then X.
			for (j = 0; j < 2; j++)
			{
				for (i = 0; i < e.TotalStories; i++)
				{
					tc.ResetUintFlag(ref e.story[i].flags, 128);

					if (e.story[i].text == null)
						continue;

					lnum = e.story[i].line;

					if (lnum < 0 || lnum >= e.TotalLines)
						continue;

					page = e.text[lnum].page;

					// Only comments anchored on the frame pages currently laid out are formatted
					// and drawn.
					if (page < fframe_page || page > lframe_page)
						continue;

					// On the screen a comment stands beside its anchor as this paint shows it; one whose
					// anchor is off the window has no place to stand yet.
					if (!e.InPrinting && !e.pos.PaintedRow(lnum, out _, out _))
						continue;

					if (j == 0)
						count++;
					else
					{
						key[id] = e.story[i].y1;
						cby[id] = e.story[i].x1;
						cmtc[id] = i;
						id++;

						// Clearing flag 16 here lets FormatComments use it to break numbering ties
						// among comments at the same anchor position.
						tc.ResetUintFlag(ref e.story[i].flags, 16);
					}
				}

				// After run 0 allocate the arrays; after run 1 sort in ascending order of Y, then X.
				if (j == 0)
				{
					// With no comments the arrays stay null; the count check after the loop
					// returns before they are used.
					if (count == 0) break;      		// no comments to process

					key = new int[count + 1];
					cby = new int[count + 1];
					cmtc = new int[count + 1];
					id = 0;
				}
				else
				{
					// Selection-style exchange sort on (y1, x1), with the story index carried
					// along; FormatComments depends on this ordering when it stacks boxes.
					for (i = 0; i < count; i++)
					{
						for (k = i + 1; k < count; k++)
						{
							if (key[k] < key[i] || (key[k] == key[i] && cby[k] < cby[i]))
							{
								var x = cby[i];
								var y = key[i];
								var z = cmtc[i];

								cby[i] = cby[k];
								key[i] = key[k];
								cmtc[i] = cmtc[k];

								cby[k] = x;
								key[k] = y;
								cmtc[k] = z;
							}
						}
					}

				}
			}


			if (count == 0)
				return true;

			FormatComments(gr, cmtc, count);

			DrawComments(gr, cmtc, count);

			return true;
		}  /*FormatAndDrawComments() */


		internal bool DrawComments(Graphics gr, int[] CmtId, int count)
		{
			int i, cmtc, Margin = 0;
			int x1, top, YX, bottom;
			RECT rect;
			Color OldColor = new Color();
			/* Pen to outline comment box.*/
			Pen CmtBorderPen = null;

			Margin = e.InPrinting ? TwipsToUnitX(60) : TwipsToScrX(60);

			{
				CmtBorderPen = new Pen(e.CommentBorderColor);

				OldColor = SetTextColor(gr, CLR_BLACK);

				for (i = 0; i < count; i++)
				{
					cmtc = CmtId[i];

					// ignore comments assigned to extended cells, no display
					if (True(e.story[cmtc].flags & 8))
						continue;

					SetRect(out rect, e.story[cmtc].x, e.story[cmtc].y, e.story[cmtc].x + e.story[cmtc].width,
								e.story[cmtc].y + e.story[cmtc].height);

					OurFillRectangle(gr, e.CommentBkColor, rect);

					// if WP repagination moved text after formatting, fix comment anchor position

					if (False(e.story[cmtc].flags & 64) && !e.InPrinting)
					{
						int x = 0;
						int y = 0;

						e.TerTextPosToPix(2, e.story[cmtc].line, e.story[cmtc].col, out x, out y);
						e.story[cmtc].x1 = x + e.TerWinOrgX;
						e.story[cmtc].y1 = y + e.TerWinOrgY;
					}

					DrawDottedLine(gr, e.story[cmtc].x1, e.story[cmtc].y1, e.story[cmtc].RightMargX, e.story[cmtc].y1,
									e.CommentBorderColor);

					top = e.story[cmtc].y;
					bottom = e.story[cmtc].y + e.story[cmtc].height + Margin;
					YX = e.story[cmtc].y1;

					// The leader line ends on the box edge, 2*Margin inside it: near the anchor's
					// y when the anchor is level with the box, else near the box bottom or top.
					if (YX >= top && YX <= bottom)
					{
						if (YX >= top - 2 * Margin)
							x1 = YX - (2 * Margin);
						else
							x1 = YX;
					}
					else if (YX > bottom)
						x1 = bottom - (2 * Margin);
					else
						x1 = top + (2 * Margin);

					DrawShadowLine(gr, e.story[cmtc].RightMargX, YX, e.story[cmtc].x, x1, CmtBorderPen, null);

					if (True(e.story[cmtc].flags & 4))
						DrawVertComment(gr, cmtc);
					else
						DrawHorzComment(gr, cmtc);

					OurDrawRectangle(gr, CmtBorderPen, rect.left, rect.top, rect.right + 2 - rect.left,
									rect.bottom + 1 - rect.top);

					// mark comments as done
					e.story[cmtc].flags |= 128;
				}
			}

			SetTextColor(gr, OldColor);		// comments text color
			CmtBorderPen.Dispose();
			return true;

		}  /*DrawComments() */

		internal unsafe bool DrawHorzComment(Graphics gr, int id)
		{
			int x, y;
			int Hgt = 0;
			int nLen, spx, spy, ret;
			int EndPixPos = 0;
			int FontId = e.story[id].FontId;
			var buffer = "";
			IntPtr FontPtr = default;
			int Margin;

			Margin = e.InPrinting ? TwipsToUnitX(60) : TwipsToScrX(60);
			Hgt = e.InPrinting ? e.PrtFont[FontId].height : e.TerFont[FontId].height;
			y = e.story[id].y;

			var OldColor = SetBkColor(gr, e.CommentBkColor);

			// Create the font for printing comment text, making default font
			// if no author initials char has been formed yet.
			FontId = CreateCommentFont(gr, id, true);

			// Set FontPtr to this font, and select it into device context.
			FontPtr = OurSetFont(gr, e.InPrinting ? e.PrtFont[FontId].hFont : e.TerFont[FontId].hFont);

			// Prepare the comment heading string.

			buffer = "[" + e.story[id].AuthorInit + "" + e.story[id].num + "]:  ";

			// Prepare to print the comment.

			ExtTextOut(gr, e.story[id].x + Margin, y, 0, buffer.ToCharArray(), buffer.Length,
							(int[])null);

			nLen = e.story[id].NumPixLen;

			FontId = e.story[id].FontId;
			OurSetFont(gr, e.InPrinting ? e.PrtFont[FontId].hFont : e.TerFont[FontId].hFont);

			while (true)
			{
				// Get length of next word to be printed.
				ret = GetCommentWordLen(gr, e.story[id].text, EndPixPos, FontId, e.story[id].TextWidth, out spx, out spy);

				if (ret <= 0)
					break;

				// Form substring to print.
				var buffer2 = e.story[id].text.Substring(EndPixPos, ret);

				// If end pos in comment, move to next line and print there.
				if (nLen + spx > e.story[id].TextWidth && nLen > 0)
				{
					// Go to top of next line, resetting length of comment filled so far.
					y = y + Hgt;
					nLen = 0;
				}

				// Got to the left edge of comment, by moving from insertion pt.
				x = e.story[id].x + Margin + nLen;   // added 60 twp for the side margins

				ExtTextOut(gr, x, y, 0, buffer2.ToCharArray(), ret, (int[])null);

				nLen += spy;
				EndPixPos += ret;

				// Move to the next line after a line or paragraph break.
				if (ret > 0 && (e.story[id].text[EndPixPos - 1] == '\r' || e.story[id].text[EndPixPos - 1] == '\n'
								 || e.story[id].text[EndPixPos - 1] == e.ParaChar))
				{
					// Go to top of next line, resetting length of comment filled so far.
					y = y + Hgt;
					nLen = 0;
				}
			}  /* while true */

			SetBkColor(gr, OldColor);
			OurSetFont(gr, FontPtr);
			return true;
		}   /*DrawHorzComment() */

		internal unsafe bool DrawVertComment(Graphics gr, int id)
		{
			int x, y;
			int Hgt = 0;
			int nLen, spx, spy, ret;
			int EndPixPos = 0;
			int FontId = e.story[id].FontId;
			var buffer = "";
			IntPtr FontPtr = default;
			int Margin;

			Margin = e.InPrinting ? TwipsToUnitX(60) : TwipsToScrX(60);
			Hgt = e.InPrinting ? e.PrtFont[FontId].height : e.TerFont[FontId].height;
			x = e.story[id].x + e.story[id].width;

			var OldColor = SetBkColor(gr, e.CommentBkColor);

			// Create the font for printing comment text, making default font
			// if no author initials char has been formed yet.
			FontId = CreateCommentFont(gr, id, true);

			// Set FontPtr to this font, and select it into device context.

			FontPtr = OurSetFont(gr, e.InPrinting ? e.PrtFont[FontId].hFont : e.TerFont[FontId].hFont);

			// Prepare the comment heading string.
			buffer = "[" + e.story[id].AuthorInit + "" + e.story[id].num + "]:  ";

			// Prepare to print the comment.

			ExtTextOut(gr, x, e.story[id].y + Margin, 0, buffer.ToCharArray(),
							buffer.Length, (int[])null);

			nLen = e.story[id].NumPixLen;

			FontId = e.story[id].FontId;
			OurSetFont(gr, e.InPrinting ? e.PrtFont[FontId].hFont : e.TerFont[FontId].hFont);

			while (true)
			{
				// Get length of next word to be printed.
				ret = GetCommentWordLen(gr, e.story[id].text, EndPixPos, FontId, e.story[id].TextWidth, out spx, out spy);

				if (ret <= 0)
					break;

				// Form substring to print.
				var buffer2 = e.story[id].text.Substring(EndPixPos, ret);

				// If end pos in comment, move to next line and print there.
				if (nLen + spx > e.story[id].TextWidth && nLen > 0)
				{
					// Go to top of next line, resetting length of comment filled so far.
					x = x - Hgt;
					nLen = 0;
				}

				// Got to the left edge of comment, by moving from insertion pt.
				y = e.story[id].y + Margin + nLen;   // added 60 twp for the side margins

				ExtTextOut(gr, x, y, 0, buffer2.ToCharArray(), ret, (int[])null);

				nLen += spy;
				EndPixPos += ret;

				// Move to the next line after a line or paragraph break.
				if (ret > 0 && (e.story[id].text[EndPixPos - 1] == '\r' || e.story[id].text[EndPixPos - 1] == '\n'
											 || e.story[id].text[EndPixPos - 1] == e.ParaChar))
				{
					// Go to top of next line, resetting length of comment filled so far.
					x = x - Hgt;
					nLen = 0;
				}
			}  /* while true */

			SetBkColor(gr, OldColor);
			OurSetFont(gr, FontPtr);
			return true;
		}   /*DrawVertComment() */


		/// <summary>
		/// Two phases: per-comment sizing and numbering, then per-page stacking so boxes in the
		/// margin do not overlap and each stays near its anchor y1.
		/// </summary>
		internal bool FormatComments(Graphics gr, int[] CmtId, int count)
		{
			int j, cmtc, l;
			int NewSect, need, page, RightMargin;
			int XDelta, ylast;
			int MARGIN = 1800;   // in twips
			var buffer = "";

			/* Set up x and y values in the global comments data structure. */
			for (j = 0; j < count; j++)
			{
				cmtc = CmtId[j];		/* cmtc = comment data structure id */

				/* Reset flags. */
				tc.ResetUintFlag(ref e.story[cmtc].flags, 8);

				need = e.story[cmtc].line;
				e.story[cmtc].page = page = e.text[need].page;
				e.story[cmtc].sect = NewSect = e.PageInfo[page].TopSect;
				RightMargin = (int)(e.TerSect[NewSect].RightMargin * 1440.0F);

				/* Is there room for it on the right margin. */
				tc.ResetUintFlag(ref e.story[cmtc].flags, 4);

				// With a right margin under 1800 twips (1.25 in) a horizontal box will not fit, so
				// flag 4 marks the comment to be laid out sideways in the margin.
				if (RightMargin < MARGIN)
					e.story[cmtc].flags |= 4; 	/* Like Word vertically prints */

				/* It might be modified later, but make the font here. */
				e.story[cmtc].FontId = CreateCommentFont(gr, cmtc, false);

				if (e.story[cmtc].FontId < 0)
					e.story[cmtc].FontId = 0;

				// Calculate the number code.
				int count2 = 1;

				// The comment number is 1 plus the count of comments anchored earlier in the text,
				// plus those at the same position already numbered (flag 16). Flag 16 is set at
				// the end of each pass, so tied comments get numbers in processing order.
				for (int i = 1; i < e.TotalStories; i++)
				{
					if (e.story[i].line < e.story[cmtc].line)
						count2++;
					else if (e.story[i].line == e.story[cmtc].line && e.story[i].col < e.story[cmtc].col)
						count2++;
					else if ((e.story[i].line == e.story[cmtc].line && e.story[i].col == e.story[cmtc].col)
							 && True(e.story[i].flags & 16))
						count2++;
				}

				e.story[cmtc].num = count2;

				buffer = "[" + e.story[cmtc].AuthorInit + count2 + "]:  ";

				var FontId = CreateCommentFont(gr, cmtc, true);
				SIZE SizeCalc;
				IntPtr Font = e.InPrinting ? e.PrtFont[FontId].hFont : e.TerFont[FontId].hFont;
				var CurFontPtr = OurSetFont(gr, Font);

				// NumPixLen is the pixel width of the "[initials+number]:  " heading; the body
				// text starts right after it on the first line.
				GetTextExtentPoint(gr, Font, buffer, buffer.Length, out SizeCalc);

				e.story[cmtc].NumPixLen = SizeCalc.cx;

				if (True(e.story[cmtc].flags & 4))
					FormatVertComment(gr, cmtc);
				else
					FormatHorzComment(gr, cmtc);

				e.story[cmtc].flags |= 16;
			}  /* for j=0; j<total */

			/* Calculate actual x and y values of the comments on each page. */
			page = e.FirstFramePage;
			for (; page <= e.LastFramePage; page++)
			{
				int right, top, bottom, right2, HalfMargin = 0, lmarg;
				int EndPos = 0;
				int nNextTopY = 0;
				int i, end;

				NewSect = e.PageInfo[page].TopSect;
				HalfMargin = e.InPrinting ? TwipsToUnitX(60) : TwipsToScrX(60);

				// Need to find right, top of the page.
				if (e.InPrinting)
				{
					lmarg = e.PrtLeftMargin;
					// Page width minus both margins is the text width; sections store inches, and
					// times 1440 gives twips (8.5 - 1 - 1 = 6.5 in becomes 9360 twips).
					right = (int)((e.TerSect1[NewSect].PgWidth - e.TerSect[NewSect].LeftMargin - e.TerSect[NewSect].RightMargin) * 1440.0F);
					right = TwipsToUnitX(right);
					lmarg += right + HalfMargin;
					top = e.PrtTopMargin + HalfMargin;

					RightMargin = (int)(e.TerSect[NewSect].RightMargin * 1440.0F);
					RightMargin = TwipsToUnitX(RightMargin);

					// The comment column ends 360 twips (a quarter inch) short of the right page
					// edge.
					right2 = lmarg + RightMargin - TwipsToUnitX(360);

					// Usable height is the page height less 720 twips, half an inch.
					end = TwipsToUnitY((int)(e.TerSect1[NewSect].PgHeight * 1440.0F) - 720);
					bottom = top + end - HalfMargin;
				}
				else
				{
					int Empty = -1;
					bottom = Empty;
					top = Empty;
					right2 = Empty;
					lmarg = Empty;
					EndPos = page == e.FirstFramePage ? 0 : e.FirstPage2Frame;

					for (; EndPos < e.TotalFrames; EndPos++)
					{
						// On the first page only frames before FirstPage2Frame belong to the page;
						// later pages start their scan at FirstPage2Frame.
						if (page == e.FirstFramePage && EndPos >= e.FirstPage2Frame)
							break;

						// Frames flagged 128 set the top limit (below them), 256 the bottom limit
						// (above them), and 64 the right-margin column the comments go into.
						if (True(e.frame[EndPos].flags & 128))
							top = e.frame[EndPos].y + e.frame[EndPos].height + HalfMargin;
						else if (True(e.frame[EndPos].flags & 256))
							bottom = e.frame[EndPos].y - HalfMargin;
						else if (True(e.frame[EndPos].flags & 64))
						{
							right2 = e.frame[EndPos].x - HalfMargin - TwipsToScrX(360);
							RightMargin = TwipsToScrX((int)(e.TerSect[NewSect].RightMargin * 1440.0F));
							lmarg = e.frame[EndPos].x - RightMargin + HalfMargin;
						}
					}

					// Any bound the frame scan did not find stays at -1; then every bound is
					// rebuilt from the section's page size.
					if (lmarg < 0 || right2 < 0 || top < 0 || bottom < 0)
					{
						top = 0;
						bottom = (int)(e.TerSect1[NewSect].PgHeight * 1440.0F) - 720;
						bottom = TwipsToScrY(bottom);
						right2 = (int)(e.TerSect1[NewSect].PgWidth * 1440.0F) - 360;
						right2 = TwipsToScrX(right2);
						RightMargin = TwipsToScrX((int)(e.TerSect[NewSect].RightMargin * 1440.0F));
						lmarg = TwipsToScrX((int)(e.TerSect1[NewSect].PgWidth * 1440.0F));
						lmarg -= RightMargin;
						lmarg += HalfMargin;
					}
				}

				{
					var prev = -1;
					int h, id;

					for (i = 0; i < count; i++)
					{
						cmtc = CmtId[i];

						if (e.story[cmtc].page != page)
							continue;

						// The comment list is sorted by y and then x, so prev is the index of the
						// first comment on this page and the push-up loop never reaches comments
						// from earlier pages.
						if (prev < 0)
							prev = i;

						/* Clear flags */
						tc.ResetUintFlag(ref e.story[cmtc].flags, 32);

						if (True(e.story[cmtc].flags & 4))
						{
							e.story[cmtc].x = lmarg;
						}
						else
							e.story[cmtc].x = lmarg;

						e.story[cmtc].RightMargX = lmarg - HalfMargin;

						l = e.story[cmtc].y1;
						ylast = e.story[cmtc].height2;

						// The first comment on a page is placed level with its anchor, ending at
						// y1, unless that would cross the top limit; then it is pinned to the top.
						if (i == prev)
						{
							XDelta = l - top;

							if (XDelta < ylast)
								e.story[cmtc].y = top;
							else
								e.story[cmtc].y = l - e.story[cmtc].height2;

							/* Save next spot */
							nNextTopY = e.story[cmtc].y + e.story[cmtc].height2;
							// AvailSpace is the free gap above this comment, which later comments
							// may take to push it upward.
							e.story[cmtc].AvailSpace = e.story[cmtc].y - top;
						}
						else if (l - nNextTopY > ylast)
						{
							e.story[cmtc].y = l - ylast;
							e.story[cmtc].AvailSpace = l - nNextTopY - ylast;
							nNextTopY = e.story[cmtc].y + e.story[cmtc].height2;
						}
						else
						{
							/* Can we push previous up to make room? */
							ylast -= l - nNextTopY;

							// Walks back from the newest earlier comment to the first one on this
							// page, taking free space above each; comments between the donor and
							// the current one shift up by the same amount so their order and
							// spacing stay intact.
							for (var Cmtj = i - 1; !(Cmtj < prev); Cmtj--)
							{
								id = CmtId[Cmtj];

								if (e.story[id].AvailSpace >= ylast)		// has enough space before
								{
									h = ylast;
									e.story[id].y -= ylast;
									e.story[id].AvailSpace -= ylast;
									ylast = 0;
								}
								else
								{
									h = e.story[id].AvailSpace;
									ylast -= e.story[id].AvailSpace;
									e.story[id].y -= e.story[id].AvailSpace;
									e.story[id].AvailSpace = 0;
								}

								for (var jo = Cmtj + 1; jo < i; jo++)
								{
									var cid = CmtId[jo];
									e.story[cid].y -= h;
								}

								/* Done if all has been moved. */
								if (ylast == 0)
									break;
							}

							if (ylast <= 0) /* can't move any more, fit in */
							{
								e.story[cmtc].y = l - e.story[cmtc].height2;
								e.story[cmtc].AvailSpace = 0;
								// Here the comment sits fully above its anchor, so the next free
								// position is the anchor's y.
								nNextTopY = l;
							}
							else
							{
								// Whatever earlier comments could not give up pushes this comment
								// down by the remainder, so it may start below the bottom limit of
								// the page.
								e.story[cmtc].y = l - e.story[cmtc].height2 + ylast;
								e.story[cmtc].AvailSpace = 0;
								nNextTopY = e.story[cmtc].y + e.story[cmtc].height2;

								/* Comment text extends beyond bottom, draw indicator. */
								if (e.story[cmtc].y > bottom)
									e.story[cmtc].flags |= 32;
							}
						}
					}  /* for(i=0; i<count; i++) */
				}
			}

			return true;
		}  /*FormatComments() */


		internal bool FormatVertComment(Graphics gr, int id)
		{
			int ret;
			int Wrap;
			int FontId = e.story[id].FontId;
			int ScrnWidth;
			int NewSect;
			int RightMargin;
			int remain=0;
			int MARGIN = 1800;
			int WrapStep = 720;

			/* Maximum width of comment.  Must fit in right margin. */
			NewSect = e.story[id].sect;
			RightMargin = (int)(e.TerSect[NewSect].RightMargin * 1440.0F);

			RightMargin -= 360;		/* leave 1/4 inch on the right unprinted. */

			if (e.InPrinting)
			{
				RightMargin = TwipsToUnitX(RightMargin);
				remain = e.PrtFont[FontId].height;
			}
			else
			{
				RightMargin = TwipsToScrX(RightMargin);
				remain = e.TerFont[FontId].height;
			}

			/* A single char comment ? */
			if (RightMargin < remain)
			{
				// Flag 8 hides the comment: the margin cannot hold even one line of text.
				e.story[id].flags |= 8;		// ignore comment, no display
				return true;
			}

			if (e.InPrinting)
			{
				ScrnWidth = (int)(e.TerSect1[NewSect].PgHeight * 1440.0F) - 720;
				ScrnWidth = TwipsToUnitY(ScrnWidth);
			}
			else
			{
				ScrnWidth = (int)(e.TerSect1[NewSect].PgHeight * 1440.0F) - 720;
				ScrnWidth = TwipsToScrY(ScrnWidth);
			}

			/* Wrap is calculated, ret is formatted text height in pixels when printing to screen. */
			Wrap = e.InPrinting ? TwipsToUnitY(MARGIN) : TwipsToScrY(MARGIN);

			// Get the size of text by resizing comment box until text fits.
			do
			{
				ret = WrapComment(gr, id, Wrap);

				if (ret <= RightMargin)
					break;

				if (e.InPrinting)
					Wrap += TwipsToUnitX(WrapStep);
				else
					Wrap += TwipsToScrX(WrapStep);
			}
			while (true);		// FOREVER

			e.story[id].TextWidth = Wrap;
			e.story[id].TextHeight = ret;

			// Save height with margin for when comments conflict.
			var cmnt_margin = e.InPrinting ? TwipsToUnitX(60) : TwipsToScrX(60);
			// In a vertical comment lines advance across the margin, so width takes the wrapped
			// extent and height takes the wrap length plus margins on both ends.
			e.story[id].width = ret;
			e.story[id].height = Wrap + cmnt_margin + cmnt_margin;

			// Complete height with border.
			e.story[id].height2 = e.story[id].height + cmnt_margin + cmnt_margin;
			return true;
		}  /*FormatVertComment() */

	}  /*CDraw() */
}  /*ZenlaNia.Controls.WordProcessor*/
