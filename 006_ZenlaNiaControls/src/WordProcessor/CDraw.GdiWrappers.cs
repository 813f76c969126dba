/*
 * Lays out and draws the editor's graphics: it sizes comment boxes by word-wrapping their text,
 * draws dotted, wavy, shadow and framed lines, and draws shapes and images. Most Our* drawing
 * methods check OpDCIsOpen and then either draw through the open device-context handle helpers or
 * fall back to the managed Graphics calls. The line, move, line-to and image paths mirror x for
 * right-to-left screens and rotate points through the current frame when the OS cannot rotate, so
 * both endpoints always go through the same transform. The public Ter* methods at the end set
 * colours and then invalidate or repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	partial class CDraw
	{
		/// <summary>
		/// Sizes comment story id: the usable height is the section page height in twips (inches
		/// times 1440) less 900 twips; e.g. an 11 inch page gives 15840 - 900 = 14940 twips, which
		/// is then converted to printer or screen units. If even one line of the comment font does
		/// not fit, bit 8 is set in the story flags and no size is stored. Otherwise the text is
		/// wrapped to the right-margin width less 360 twips, and the wrapped height is capped at
		/// the page height.
		/// </summary>
		internal bool FormatHorzComment(System.Drawing.Graphics gr, int id)
		{
			int ht, margin, sp, maxht, maxwidth;
			int FontId = e.story[id].FontId;
			sp = e.story[id].sect;
			ht = (int)((e.TerSect1[sp].PgHeight) * 1440.0f);
			ht -= 900;
			int FontHt;

			// make comment fit on page
			if (e.InPrinting)
			{
				ht = TwipsToUnitY(ht);
				FontHt = e.PrtFont[FontId].height;
			}
			else
			{
				ht = TwipsToScrY(ht);
				FontHt = e.TerFont[FontId].height;
			}
			if (ht < FontHt)
			{
				e.story[id].flags |= 8;
				return true;
			}

			maxwidth = (int)((e.TerSect[sp].RightMargin) * 1440.0f) - 180 - 180;
			if (e.InPrinting)
				maxwidth = TwipsToUnitX(maxwidth);
			else
				maxwidth = TwipsToScrX(maxwidth);
			maxht = WrapComment(gr, id, maxwidth);

			if (maxht > ht)
				maxht = ht;

			e.story[id].TextWidth = maxwidth;
			e.story[id].TextHeight = maxht;

			// width and height2 add a 60-twip margin on both sides, while height keeps the bare
			// text height.
			margin = e.InPrinting ? TwipsToUnitX(60) : TwipsToScrX(60);
			e.story[id].width = maxwidth + 2 * margin;
			e.story[id].height = maxht;
			e.story[id].height2 = e.story[id].height + 2 * margin;

			return true;
		}

		/// <summary>
		/// Returns the pixel height of the story text wrapped to width, starting with one line of
		/// font height. It repeatedly asks GetCommentWordLen for the next word and its trailing
		/// spaces, and starts a new line when the word (without its spaces) would overflow a line
		/// that already holds something. ll starts at the story's NumPixLen, so the first line may
		/// already be partly used.
		/// </summary>
		internal int WrapComment(System.Drawing.Graphics gr, int id, int width)
		{
			int height = 0;
			int FontHt = 0;
			int FontId = e.story[id].FontId;
			if (e.InPrinting)
				FontHt = e.PrtFont[FontId].height;
			else
				FontHt = e.TerFont[FontId].height;
			height = FontHt;
			int TextWidth, wordwidth;
			int ll = e.story[id].NumPixLen;

			int ii = 0;
			int len;

			char[] text2 = e.story[id].text.ToCharArray();
			while (true)
			{
				len = GetCommentWordLen(gr, e.story[id].text,
					ii, FontId, width, out TextWidth, out wordwidth);
				// A zero length means the end of the text was reached.
				if (len <= 0) break;

				if (ll + TextWidth > width && ll > 0)
				{
					height += FontHt;
					ll = 0;
				}
				ll += wordwidth;
				ii += len;

				// new line needed
				if (len > 0 && (text2[ii - 1] == 13 || text2[ii - 1] == 10
					|| text2[ii - 1] == e.ParaChar))
				{
					height += FontHt;
					ll = 0;
				}
			}

			return height;
		}
		/// <summary>
		/// Measures one chunk starting at idx: the word characters, then any following spaces,
		/// stopping at the next non-space, at a carriage return or paragraph character, or after
		/// 100 characters. For "ab  cd" at 0 it returns 4, with pTextWidth the width of "ab" and
		/// pWordWidth the width of "ab  ". It returns 0 at the end of the text.
		/// </summary>
		internal int GetCommentWordLen(System.Drawing.Graphics gr, string text,
			int idx, int FontId, int MaxWidth, out int pTextWidth, out int pWordWidth)
		{
			int ii, jj;
			int len = 0;
			int ss = text.Length;
			int TextWidth = 0;
			int WordWidth = 0;
			int TndChr = 0;
			bool FgAsc;
			SIZE sz;
			string str = "";

			pTextWidth = pWordWidth = 0;
			char[] text2 = text.ToCharArray();
			// The first pass measures the whole word; only when that is wider than MaxWidth does
			// the second pass run.
			for (jj = 0; jj < 2; jj++)
			{
				len = TndChr = 0;
				FgAsc = false;
				for (ii = idx; ii < ss && len < 100; ii++, len++)
				{
					char ch = text2[ii];
					// The break character, and a line feed right after it, count in len so the
					// caller steps past them.
					if (ch == '\r' || ch == e.ParaChar)
					{
						len++;
						if (ii + 1 < ss && text[ii + 1] == '\n')
							len++;
						break;
					}
					if (FgAsc)
					{
						if (ch != ' ')
							break;
					}
					else if (ch == ' ')
						FgAsc = true;
					if (!FgAsc)
					{
						TndChr++;
						if (jj == 1) // second pass: cut the word where it exceeds the maximum width
						{
							str = text.Substring(idx, TndChr);
							GetTextExtentPoint(gr, e.InPrinting ? e.PrtFont[FontId].hFont : e.TerFont[FontId].hFont, str, TndChr, out sz);
							// When the prefix of TndChr characters is too wide, the last character
							// is dropped and the loop leaves before len is incremented, so len
							// equals the characters that fit. A single character that is too wide
							// is still kept, so the caller always advances.
							if (sz.cx > MaxWidth && TndChr > 1)
							{
								TndChr--;
								break;
							}
						}
					}
				}
				if (len == 0)
				{
					TextWidth = WordWidth = 0;
					break;
				}
				str = text.Substring(idx, TndChr);
				GetTextExtentPoint(gr, e.InPrinting ? e.PrtFont[FontId].hFont : e.TerFont[FontId].hFont, str, TndChr, out sz);
				TextWidth = sz.cx;
				str = text.Substring(idx, len);
				GetTextExtentPoint(gr, e.InPrinting ? e.PrtFont[FontId].hFont : e.TerFont[FontId].hFont, str, len, out sz);
				WordWidth = sz.cx;
				if (jj == 0 && TextWidth > MaxWidth)
				{
				}
				else
					break;
			}

			pTextWidth = TextWidth;
			pWordWidth = WordWidth;
			return len;
		}

		/// <summary>
		/// Returns true at once when IsEval reports false, during design mode, or while a call is
		/// already in progress. Otherwise it counts the call in EvalTimerCount and builds the
		/// message and title text. It shows them only outside web-server mode and when bit 512 of
		/// TerFlags6 is clear. It returns false only when the evaluation has expired.
		/// </summary>
		internal bool DrawEval()
		{
			string str;
			string title = "";
			bool InIE = (e.InWebServer || tc.InIE) ? true : false;


			if (!IsEval()) return true;
			if (e.InDrawEval || e.InDesignMode()) return true;

			e.EvalTimerCount++;
			// InDrawEval stays set while the message box is open so repeated paint calls return
			// early instead of opening further dialogs.
			e.InDrawEval = true;

			str = "";
			if (!tc.expired)
				str += "License key not set! TE Edit Control (v19) is now running in the demo mode.\n\n";

			if (InIE)
				str += "Please visit our web site: www.vendor.example to purchase a suitable Server License.\n";
			else
				str += "Please visit our web site: www.vendor.example to purchase a suitable license.\n";

			str += "\n";
			str += "If you have already purchased a license for this product, please set the license \n";
			str += "using the TerSetLicenseKey method. \n";
			str += "\n";
			str += "\n";
			str += "\n";
			str += "Thank you.";

			// Title priority: the server check comes first, then any used evaluation days (expired
			// or days remaining), and the plain title is the default.
			if (!tc.eval && InIE && !tc.ServerLicense)
				title = "***** INVALID SERVER LICENSE! *******";
			else if (tc.EvalDaysUsed > 0)
			{
				if (tc.expired)
					title = "***** EVALUATION EXPIRED *******";
				else
					title = "EVALUATION DAY(S) REMAINING: " + tc.EvalDaysRemaining.ToString();
			}
			else
				title = "Evaluation Message";

			// note that this modal dialog causes WM_PAINT messages while this
			// dialog is up. Just don't allow these messages.
			if (!e.InWebServer && False(e.TerFlags6 & 512))
				ShowMessage(str, title,
					System.Windows.Forms.MessageBoxButtons.OK);

			e.InDrawEval = false;

			return (!tc.expired);
		}

		/// <summary>
		/// Draws a horizontal line when y1 equals y2, otherwise a vertical line at x1. When
		/// printing it draws dashes spaced resolution / 40 units apart (at least 2), each half that
		/// spacing long; e.g. UnitResX 600 gives a spacing of 15 and 7-unit dashes. On screen it
		/// sets one pixel every 3 pixels.
		/// </summary>
		internal bool DrawDottedLine(System.Drawing.Graphics gr, int x1, int y1,
			int x2, int y2, Color color)
		{
			int ii, jj;
			int delta = 3; // pixels
			const int src = 40; // dots per inch when printing
			bool hor = true;
			Pen pen = Pens.Black;

			if (y1 != y2) hor = false;

			if (!IsSameColor(color, tc.CLR_BLACK))
				pen = new Pen(color);
			if (e.InPrinting)
			{
				// The open operation device context is released first so the managed DrawLine
				// calls can draw on gr.
				ReleaseOpDC(gr, true);
				if (hor)
				{
					delta = e.UnitResX / src;
					if (delta < 2)
						delta = 2;
					for (ii = x1; ii <= x2; ii += delta)
					{
						gr.DrawLine(pen, ii, y1, ii + delta / 2, y1);
					}
				}
				else
				{
					delta = e.UnitResY / src;
					if (delta < 2)
						delta = 2;
					for (jj = y1; jj <= y2; jj += delta)
					{
						gr.DrawLine(pen, x1, jj, x1, jj + delta / 2);
					}
				}
			}
			else
			{
				if (hor)
				{
					if (e.ScrRtl)
					{
						// On a right-to-left screen the x ends are mirrored, which can reverse
						// their order, so the swap that follows is needed.
						x1 = RtlX(x1, 0, e.CurFrame, default(tc.StrLineSeg));
						x2 = RtlX(x2, 0, e.CurFrame, default(tc.StrLineSeg));
					}

					if (x1 > x2) SwapInts(ref x1, ref x2);
					for (ii = x1; ii <= x2; ii += delta)
						SetPixel(gr, ii, y1, color);
				}
				else
				{
					if (y1 > y2) SwapInts(ref y1, ref y2);
					for (jj = y1; jj <= y2; jj += delta)
						SetPixel(gr, x1, jj, color);
				}
			}
			// The pen is disposed only when it was created here; the shared black pen must not be
			// disposed.
			if (!IsSameColor(color, tc.CLR_BLACK))
				pen.Dispose();
			return true;
		}

		// wavy line: offsets follow the pattern 0, 1, 0, -1
		internal bool DrawWigglyLine(System.Drawing.Graphics gr, int x1, int y1,
			int x2, int y2, System.Drawing.Color color)
		{
			int ii, jj;
			int cc = 0;
			int delta;
			bool hor = true;

			// Ends are mirrored and rotated before the direction test, so a rotated horizontal
			// line is treated as vertical when its y values differ.
			if (e.ScrFrameAngle == 0 && !e.ScrRtl)
			{
			}
			else
			{
				if (e.ScrRtl)
				{
					x1 = RtlX(x1, 0, e.CurFrame, e.pScrSeg != null ?
						   e.pScrSeg[e.CurScrSeg] : default(tc.StrLineSeg));
					x2 = RtlX(x2, 0, e.CurFrame, e.pScrSeg != null ?
						e.pScrSeg[e.CurScrSeg] : default(tc.StrLineSeg));
				}
				if (e.ScrFrameAngle != 0)
				{
					int ox, oy;
					ox = FrameRotateX(x1, y1, e.CurFrame);
					oy = FrameRotateY(x1, y1, e.CurFrame);
					x1 = ox;
					y1 = oy;
					ox = FrameRotateX(x2, y2, e.CurFrame);
					oy = FrameRotateY(x2, y2, e.CurFrame);
					x2 = ox;
					y2 = oy;
				}
			}
			if (y1 != y2) hor = false;
			if (hor)
			{

				if (x1 > x2) SwapInts(ref x1, ref x2);
				delta = 0; // pixels
				// delta is computed after each pixel, so the offsets lag one step: pixels get 0,
				// 0, 1, 0, -1, 0, 1, ...
				for (ii = x1; ii <= x2; ii++, cc++)
				{
					SetPixel(gr, ii, y1 + delta, color);
					delta = cc % 4;
					if (delta == 2) delta = 0;
					else if (delta == 3) delta = -1;
				}
			}
			else
			{
				if (y1 > y2) SwapInts(ref y1, ref y2);
				delta = 0; // pixels
				for (jj = y1; jj <= y2; jj++, cc++)
				{
					SetPixel(gr, x1 + delta, jj, color);
					delta = cc % 4;
					if (delta == 2) delta = 0;
					else if (delta == 3) delta = -1;
				}
			}
			return true;
		}

		/// <summary>
		/// Sets every 4th pixel in black from the first point to the second; with x1 greater than
		/// x2 (or y1 greater than y2) nothing is drawn.
		/// </summary>
		internal bool DrawLightDottedLine(System.Drawing.Graphics gr, int x1,
			int y1, int x2, int y2)
		{
			int ii, jj;

			if (y1 == y2)
			{
				for (ii = x1; ii <= x2; ii += 4)
					SetPixel(gr, ii, y1, Color.Black);
			}
			else
			{
				for (jj = y1; jj <= y2; jj += 4)
					SetPixel(gr, x1, jj, Color.Black);
			}
			return true;
		}

		/// <summary>
		/// Same as the light version but sets every 2nd pixel, so the line looks darker.
		/// </summary>
		internal bool DrawDarkDottedLine(System.Drawing.Graphics gr, int x1, int y1,
			int x2, int y2)
		{
			int ii, jj;

			if (y1 == y2)
			{
				for (ii = x1; ii <= x2; ii += 2)
					SetPixel(gr, ii, y1, Color.Black);
			}
			else
			{
				for (jj = y1; jj <= y2; jj += 2)
					SetPixel(gr, x1, jj, Color.Black);
			}
			return true;
		}

		/// <summary>
		/// The top and left sides use the solid pen and the bottom and right sides the shadow pen,
		/// each as a single line since no shadow pen is passed on.
		/// </summary>
		internal bool DrawShadowBox(System.Drawing.Graphics gr, int x1, int y1, int x2,
			int y2, System.Drawing.Pen hSolidPen, System.Drawing.Pen hShadowPen)
		{

			DrawShadowLine(gr, x1, y1, x2, y1, hSolidPen, null);
			DrawShadowLine(gr, x1, y2, x2, y2, hShadowPen, null);
			DrawShadowLine(gr, x1, y1, x1, y2, hSolidPen, null);
			DrawShadowLine(gr, x2, y1, x2, y2, hShadowPen, null);
			return true;
		}
		/// <summary>
		/// Draws through DrawText when the operation device context is open and returns its result;
		/// the Graphics path always returns 1.
		/// </summary>
		internal int OurDrawString(System.Drawing.Graphics gr, string str,
			System.Drawing.Font font, System.Drawing.Color color,
					System.Drawing.Rectangle rect)
		{
			if (OpDCIsOpen(gr))
				return DrawText(gr, str, font, color, ToRect(rect), 16);
			else
			{
				Brush br = new System.Drawing.SolidBrush(color);
				gr.DrawString(str, font, br, rect);
				br.Dispose();
				return 1;
			}
		}

		/// <summary>
		/// Draws a line with SolidPen and, when ShadowPen passes the True check, a second line one
		/// pixel away.
		/// </summary>
		internal bool DrawShadowLine(System.Drawing.Graphics gr, int x1, int y1, int x2,
			int y2, System.Drawing.Pen SolidPen, System.Drawing.Pen ShadowPen)
		{
			if (OpDCIsOpen(gr))
				return DrawShadowLine32(gr, x1, y1, x2, y2, SolidPen, ShadowPen);

			OurDrawLine(gr, SolidPen, x1, y1, x2, y2);
			if (True(ShadowPen))
			{
				// With the same pen the copy moves only across the line, so a thin line becomes
				// two pixels thick. A different pen moves both ends one pixel right and down.
				if (SolidPen == ShadowPen)
				{
					if (x1 == x2) // shadow vert line just right of solid one
						x1 = x2 = x1 + 1;
					if (y1 == y2) // shadow horz line just below solid one
						y1 = y2 = y1 + 1;
				}
				else
				{
					x1++;
					x2++;
					y1++;
					y2++;
				}
				OurDrawLine(gr, ShadowPen, x1, y1, x2, y2);
			}
			return true;
		}

		/// <summary>
		/// Draws directly when no transform is needed. Otherwise it mirrors x for right-to-left
		/// screens, using the current screen segment when segments exist. It rotates both points
		/// through the current frame only when the OS cannot rotate.
		/// </summary>
		internal void OurDrawLine(Graphics gr, System.Drawing.Pen pen, int x1, int y1, int x2, int y2)
		{
			if ((tc.OSCanRotate || e.ScrFrameAngle == 0) && !e.ScrRtl)
			{
				gr.DrawLine(pen, x1, y1, x2, y2);
			}
			else
			{
				int bx, by, ex, ey;
				if (e.ScrRtl)
				{
					x1 = RtlX(x1, 0, e.CurFrame, e.pScrSeg != null ?
							e.pScrSeg[e.CurScrSeg] : default(tc.StrLineSeg));
					x2 = RtlX(x2, 0, e.CurFrame, e.pScrSeg != null ?
							e.pScrSeg[e.CurScrSeg] : default(tc.StrLineSeg));
				}

				if (tc.OSCanRotate)
				{
					bx = x1;
					by = y1;
					ex = x2;
					ey = y2;
				}
				else
				{
					bx = FrameRotateX(x1, y1, e.CurFrame);
					by = FrameRotateY(x1, y1, e.CurFrame);
					ex = FrameRotateX(x2, y2, e.CurFrame);
					ey = FrameRotateY(x2, y2, e.CurFrame);
				}
				gr.DrawLine(pen, bx, by, ex, ey);

			}
		}

		/// <summary>
		/// Draws through the device-context handle with pens created from the managed pens. The
		/// shadow copy is always shifted one pixel right and down, and the old pen is selected back
		/// before the created pens are deleted.
		/// </summary>
		internal bool DrawShadowLine32(
			System.Drawing.Graphics gr, int x1, int y1, int x2, int y2, System.Drawing.Pen SolidPen, System.Drawing.Pen ShadowPen)
		{
			IntPtr hPen;
			IntPtr hShadowPen = IntPtr.Zero;
			IntPtr hOldPen;
			IntPtr hOpDC = GetOpDC(gr);

			{
				hPen = ExtCreatePen(SolidPen);
				hOldPen = SelectObject(hOpDC, hPen);
				OurMoveToEx(hOpDC, x1, y1, IntPtr.Zero);
				OurLineTo(hOpDC, x2, y2);
				if (True(ShadowPen))
				{
					hShadowPen = CreatePen(ShadowPen);
					SelectObject(hOpDC, hShadowPen);
					x1++;
					x2++;
					y1++;
					y2++;
					OurMoveToEx(hOpDC, x1, y1, IntPtr.Zero);
					OurLineTo(hOpDC, x2, y2);
				}
				SelectObject(hOpDC, hOldPen);
				DeleteObject(hPen);
				if (True(hShadowPen)) DeleteObject(hShadowPen);
			}
			// Bit 16384 of TerOpFlags2 makes each call release the operation device context when
			// it finishes.
			if (True(e.TerOpFlags2 & 16384))
				ReleaseOpDC(gr);
			return true;
		}
		internal void OurFillPolygon(System.Drawing.Graphics gr,
				System.Drawing.Brush brush, System.Drawing.Color BrushColor,
				System.Drawing.Point[] pt)
		{
			if (OpDCIsOpen(gr))
				Polygon(gr, BrushColor, pt);
			else
				gr.FillPolygon(brush, pt);
		}

		/// <summary>
		/// Saving and restoring are skipped while printing; id is then 0, and OurRestoreDC does
		/// nothing in that mode either.
		/// </summary>
		internal void OurSaveDC(System.Drawing.Graphics gr, out int id)
		{
			id = 0;
			if (!e.InPrinting)
				id = SaveDC(gr);
		}

		internal void OurRestoreDC(System.Drawing.Graphics gr, int RestoreId)
		{
			if (!e.InPrinting)
				RestoreDC(gr, RestoreId);
		}

		internal void OurDrawRectangle(System.Drawing.Graphics gr,
				System.Drawing.Pen pen, int x, int y, int width, int height)
		{
			if (OpDCIsOpen(gr))
			{
				Rectangle(gr, pen, x, y, width, height);
			}
			else
			{
				gr.DrawRectangle(pen, x, y, width, height);
			}
		}

		internal void OurFillRectangle(System.Drawing.Graphics gr,
							System.Drawing.Color BrushColor, RECT rect)
		{
			if (OpDCIsOpen(gr))
				FillRect(gr, BrushColor, ref rect);
			else
			{
				Brush br = new System.Drawing.SolidBrush(BrushColor);
				gr.FillRectangle(br, FromRect(rect));
				br.Dispose();
			}
		}

		internal void OurEllipse(System.Drawing.Graphics gr, bool fill,
							System.Drawing.Color BrushColor,
					System.Drawing.Pen pen, RECT rect)
		{
			if (OpDCIsOpen(gr))
				Ellipse(gr, fill, BrushColor, pen, rect);
			else
			{
				if (fill)
				{
					Brush br = new System.Drawing.SolidBrush(BrushColor);
					gr.FillEllipse(br, ToRectangle(rect));
					br.Dispose();
				}
				if (pen != null)
					gr.DrawEllipse(pen, ToRectangle(rect));
			}
		}

		/// <summary>
		/// The Graphics path turns the start and end points into clockwise angles and draws from
		/// the end angle clockwise to the start angle. With the start straight above the centre
		/// (270) and the end to the right (0), the sweep is 270 - 0 = 270 degrees, through the
		/// bottom and the left. If DrawArc throws, a straight line between the two points is drawn
		/// instead.
		/// </summary>
		internal void OurArc(System.Drawing.Graphics gr,
			System.Drawing.Pen pen, RECT rect, int BegX, int BegY,
			int EndX, int EndY)
		{
			if (OpDCIsOpen(gr))
				Arc(gr, pen, rect, BegX, BegY, EndX, EndY);
			else
			{
				bool arcok = false;
				int CtrX = rect.left + ((rect.right - rect.left) / 2);
				int CtrY = rect.top + ((rect.bottom - rect.top) / 2);
				double EndAngle = GetAngleD(CtrX, CtrY, EndX, EndY);
				double BegAngle = GetAngleD(CtrX, CtrY, BegX, BegY);
				double ArcAngle = BegAngle - EndAngle;
				if (ArcAngle < 0.0)
					ArcAngle += 360.0;

				try
				{
					gr.DrawArc(pen, ToRectangle(rect), (float)EndAngle, (float)ArcAngle);
					arcok = true;
				}
				catch (Exception)
				{
				}
				if (!arcok)
				{
					if (pen != null)
						OurDrawLine(gr, pen, BegX, BegY, EndX, EndY);
				}
			}
		}
		/// <summary>
		/// Returns the angle of (x, y) around the centre in degrees from 0 to under 360, measured
		/// clockwise from the positive x axis with y growing downward. YDist is negated so Atan2
		/// works in the usual upward sense, and 360 - angle turns it back to clockwise. A point
		/// right of the centre gives 0 and one above it gives 270.
		/// </summary>
		internal double GetAngleD(int CtrX, int CtrY, int x, int y)
		{
			int XDist = x - CtrX;
			int YDist = CtrY - y;
			double dRes;
			if (XDist == 0)
			{
				if (YDist >= 0)
					dRes = 90.0;
				else
					dRes = -90.0;
			}
			else
				dRes = Math.Atan2((double)YDist, (double)XDist) * 180.0 / PI;
			if (dRes < 0.0)
				dRes += 360.0;
			dRes = 360 - dRes;
			if (dRes == 360.0)
				dRes = 0;
			return dRes;
		}

		/// <summary>
		/// The Graphics path builds the outline clockwise from the top edge, placing a quarter arc
		/// of ArcWidth by ArcHeight in each corner. If building or drawing the path throws, a plain
		/// rectangle is filled and outlined instead.
		/// </summary>
		internal void OurRoundRect(System.Drawing.Graphics gr, bool fill,
				System.Drawing.Color BrushColor, System.Drawing.Pen pen,
				RECT rect, int ArcWidth, int ArcHeight)
		{
			if (OpDCIsOpen(gr))
				RoundRect(gr, fill, BrushColor, pen, rect, ArcWidth, ArcHeight);

			else
			{
				bool arcok = false;
				try
				{
					System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
					path.AddLine(rect.left + ArcWidth / 2, rect.top,
						rect.right - ArcWidth / 2, rect.top);
					path.AddArc(new Rectangle(rect.right - ArcWidth, rect.top,
						ArcWidth, ArcHeight), 270F, 90F);
					path.AddLine(rect.right, rect.top + ArcHeight / 2, rect.right,
						rect.bottom - ArcHeight / 2);
					path.AddArc(new Rectangle(rect.right - ArcWidth,
						rect.bottom - ArcHeight, ArcWidth, ArcHeight), 0F, 90F);
					path.AddLine(rect.left + ArcWidth / 2, rect.bottom, rect.right -
						ArcWidth / 2, rect.bottom);
					path.AddArc(new Rectangle(rect.left, rect.bottom - ArcHeight,
						ArcWidth, ArcHeight), 90F, 90F);
					path.AddLine(rect.left, rect.bottom - ArcHeight / 2,
						rect.left, rect.top + ArcHeight / 2);
					path.AddArc(new Rectangle(rect.left, rect.top,
						ArcWidth, ArcHeight), 180F, 90F);
					if (fill)
					{
						Brush br = new System.Drawing.SolidBrush(BrushColor);
						gr.FillPath(br, path);
						br.Dispose();
					}
					if (pen != null)
						gr.DrawPath(pen, path);
					path.Dispose();
					arcok = true;
				}
				catch (Exception)
				{
				}
				if (!arcok)
				{
					if (fill)
					{
						Brush br = new System.Drawing.SolidBrush(BrushColor);
						gr.FillRectangle(br, ToRectangle(rect));
						br.Dispose();
					}
					if (pen != null)
						gr.DrawRectangle(pen, ToRectangle(rect));
				}
			}
		}
		internal void OurPolygon(System.Drawing.Graphics gr, bool fill,
				System.Drawing.Color BrushColor, System.Drawing.Pen pen,
				System.Drawing.Point[] pt)
		{
			if (OpDCIsOpen(gr))
				Polygon(gr, fill, BrushColor, pen, pt);
			else
			{
				if (fill)
				{
					Brush br = new System.Drawing.SolidBrush(BrushColor);
					gr.FillPolygon(br, pt);
					br.Dispose();
				}
				if (pen != null)
					gr.DrawPolygon(pen, pt);
			}
		}
		/// <summary>
		/// Applies the same mirroring and rotation as OurDrawLine to a single point, so it must be
		/// paired with OurLineTo for both ends to match.
		/// </summary>
		internal bool OurMoveToEx(IntPtr hDC, int x, int y, IntPtr pPt)
		{
			if ((tc.OSCanRotate || e.ScrFrameAngle == 0) && !e.ScrRtl)
				return MoveToEx(hDC, x, y, pPt);
			else
			{
				int bx, by;

				if (e.ScrRtl)
				{
					x = RtlX(x, 0, e.CurFrame, e.pScrSeg != null ?
							e.pScrSeg[e.CurScrSeg] : default(tc.StrLineSeg));
				}
				if (tc.OSCanRotate)
				{
					bx = x;
					by = y;
				}
				else
				{
					bx = FrameRotateX(x, y, e.CurFrame);
					by = FrameRotateY(x, y, e.CurFrame);
				}
				return MoveToEx(hDC, bx, by, pPt);
			}
		}
		internal bool OurLineTo(IntPtr hDC, int x, int y)
		{
			if ((tc.OSCanRotate || e.ScrFrameAngle == 0) && !e.ScrRtl)
				return LineTo(hDC, x, y);
			else
			{
				int bx, by;

				if (e.ScrRtl)
				{
					x = RtlX(x, 0, e.CurFrame, e.pScrSeg != null ?
							e.pScrSeg[e.CurScrSeg] : default(tc.StrLineSeg));
				}
				if (tc.OSCanRotate)
				{
					bx = x;
					by = y;
				}
				else
				{
					bx = FrameRotateX(x, y, e.CurFrame);
					by = FrameRotateY(x, y, e.CurFrame);
				}
				return LineTo(hDC, bx, by);
			}
		}
		/// <summary>
		/// On a right-to-left screen both the left and right edges are mirrored and reordered, so
		/// the width stays positive. With a frame angle only the rectangle's position is rotated:
		/// the top-left of the rotated corners is used with the original width and height.
		/// </summary>
		internal void OurDrawImage(System.Drawing.Graphics gr,
			System.Drawing.Image image, int DestX, int DestY, int DestWidth,
					int DestHeight)
		{
			RECT rect;
			int x, y;

			// The mirroring runs only when segments exist and CurScrSeg is within TotalScrSeg.
			if (True(e.ScrRtl) && True(e.pScrSeg) && e.CurScrSeg < e.TotalScrSeg)
			{
				int x1 = RtlX(DestX, 0, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
				int y2 = RtlX(DestX + DestWidth, 0, e.CurFrame, e.pScrSeg[e.CurScrSeg]);
				if (y2 < x1) SwapInts(ref x1, ref y2);
				DestX = x1;
				DestWidth = y2 - x1;
			}
			if (e.ScrFrameAngle == 0)
			{
				gr.DrawImage(image, new System.Drawing.Rectangle(DestX, DestY, DestWidth, DestHeight));
			}
			else
			{
				rect.left = DestX;
				rect.right = DestX + DestWidth;
				rect.top = DestY;
				rect.bottom = DestY + DestHeight;
				FrameRotateRect(ref rect, e.CurFrame);
				x = (rect.left < rect.right) ? rect.left : rect.right;
				y = (rect.top < rect.bottom) ? rect.top : rect.bottom;
				gr.DrawImage(image, new System.Drawing.Rectangle(x, y, DestWidth, DestHeight));
			}
		}

		/// <summary>
		/// Creates the control handle first if needed, then sets the flag that controls painting.
		/// </summary>
		public bool TerEnableRefresh(bool enable)
		{
			if (!e.IsHandleCreated)
				e.TerCreateControl();
			e.PaintEnabled = enable;
			return true;
		}
		/// <summary>
		/// Returns early when the colour is unchanged. Otherwise it sets both the text background
		/// and the text border colour, and repaints only when asked.
		/// </summary>
		public bool TerSetDefBkColor(System.Drawing.Color BackColor, bool repaint)
		{
			if (!e.IsHandleCreated)
				e.TerCreateControl();
			if (BackColor == e.TextDefBkColor)
				return true;
			e.TextDefBkColor = e.TextBorderColor = BackColor;
			if (repaint)
				TerRepaint(true);
			return true;
		}
		/// <summary>
		/// Sets the text and page border colours and invalidates, without creating the handle.
		/// </summary>
		public bool TerSetBorderColor(System.Drawing.Color BkColor)
		{
			e.TextBorderColor = e.PageBorderColor = BkColor;
			e.Invalidate();
			return true;
		}

		public bool TerSetBorderLineColor(System.Drawing.Color BorderLineColor)
		{
			e.PageBorderLineColor = BorderLineColor;
			e.Invalidate();
			return true;
		}

		/// <summary>
		/// Replaces the toolbar brush, disposing the old one first, then invalidates both toolbars
		/// when present, marks the ruler as pending and invalidates the control.
		/// </summary>
		public bool TerSetStatusColor(System.Drawing.Color TextColor,
				System.Drawing.Color BkColor)
		{
			if (!e.IsHandleCreated)
				e.TerCreateControl();
			e.StatusColor = TextColor;
			e.StatusBkColor = BkColor;
			if (e.ToolbarBrush != null) e.ToolbarBrush.Dispose();
			e.ToolbarBrush = new System.Drawing.SolidBrush(e.StatusBkColor);
			if (e.TerTlb != null) e.TerTlb.Invalidate();
			if (e.PvTlb != null) e.PvTlb.Invalidate();
			e.RulerPending = true;
			e.Invalidate();
			return true;
		}

		/// <summary>
		/// Returns the control's buffer Graphics, creating the handle first so it exists.
		/// </summary>
		public System.Drawing.Graphics TerGetBufferGr()
		{
			if (!e.IsHandleCreated)
				e.TerCreateControl();
			return e.BufGr;
		}

		/// <summary>
		/// Like TerSetDefBkColor, but it applies the colour even when unchanged and invalidates
		/// when no repaint is requested.
		/// </summary>
		public bool TerSetCtlColor(System.Drawing.Color BkColor,
				bool repaint)
		{
			if (!e.IsHandleCreated)
				e.TerCreateControl();
			e.TextDefBkColor = e.TextBorderColor = BkColor;
			if (repaint)
				e.TerRepaint(true);
			else
				e.Invalidate();
			return true;
		}
	}
}
