using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	partial class CDraw : COp
	{
		///////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Draw Page Border Box
		/// </summary>
		///
		/// <returns>
		/// yes - box drawn or none specified ( bad object )
		/// </returns>
		internal bool DrawPageBorderBox(Graphics gr, int FrameNo)
		{
			Pen pen, greyPen;
			int thick, spaceRight, spaceLeft, spaceBot, spaceTop;
			int pageboxthick = 20;
			int dspLineWidth;
			bool shadow;
			bool[] BorderArray = new bool[5];
			int n, NumBorders;
			int[] intThick = new int[5];


			spaceLeft = e.frame[FrameNo].x;
			spaceTop = e.frame[FrameNo].y;
			// From here spaceRight and spaceBot are the frame width and height. The right and
			// bottom edges are spaceLeft + spaceRight and spaceTop + spaceBot.
			spaceRight = e.frame[FrameNo].width;
			spaceBot = e.frame[FrameNo].height;
			int sect = e.frame[FrameNo].sect;
			if (e.TerSect[sect].BorderType == 8) // BorderNone ?
				return true;
			thick = e.TerSect[sect].border;
			NumBorders = 1;
			BorderArray[0] = BorderArray[1] = BorderArray[2] = false;
			shadow = false;
			// If this is a fancy type line figure all the lines to draw
			if (e.TerSect[sect].BorderType == 1)   // ThickLine = 1! 
				NumBorders = 2;
			else if (e.TerSect[sect].BorderType == 2)   // DoubleLine = 2
				NumBorders = 3;
			else if (e.TerSect[sect].BorderType == 3)   // Shadow = 3
				shadow = true;
			else if (e.TerSect[sect].BorderType == 4)   // DoubleThin = 4
			{
				NumBorders = 2;
				BorderArray[1] = true;
			}
			else if (e.TerSect[sect].BorderType == 6)   // DoubleThick = 6
			{
				NumBorders = 2;
				BorderArray[0] = true;
			}
			else if (e.TerSect[sect].BorderType == 5)   // ThickDouble = 5
			{
				NumBorders = 3;
				BorderArray[1] = true;
			}
			else if (e.TerSect[sect].BorderType == 7)   // ThickDoubleThick = 7
			{
				NumBorders = 3;
				BorderArray[0] = BorderArray[2] = true;
			}
			// Set up first border
			float dpWidth = e.TerSect[sect].BorderWidth[0] / 2f;
			// A true BorderArray entry gives the thin line at half of BorderWidth[0], and a false
			// entry gives the full width. For example, a BorderWidth[0] of 30 twips gives thin
			// lines of 15 and thick lines of 30.
			for (n = 0; n < NumBorders; n++)
				intThick[n] = (int)(dpWidth * (BorderArray[n] ? 1 : 2));
			bool pageBorderOffset = e.TerSect[sect].BorderOpts == 32;

			// On screen with a non-white page colour and the border-offset option (BorderOpts 32),
			// the four strips between the content box and the border lines are painted white. The
			// page colour then shows only outside the bordered box.
			if (e.PageBkColor != tc.CLR_WHITE &&
				!e.InPrinting && pageBorderOffset) // mark only the box bounded by borders, not the inner content nor space to border
			{
				RECT r;
				int borderspacetop = e.TerSect[sect].BorderSpace[0];
				borderspacetop = e.InPrinting ? TwipsToUnitY(borderspacetop) : TwipsToScrY(borderspacetop);
				// In print preview the top and left spacing lose two screen pixels, converted to
				// print units, unless bit 16384 of TerOpFlags2 is set.
				if (e.InPrintPreview && False(e.TerOpFlags2 & 16384))
					borderspacetop -= ScrToUnitY(2);
				int borderspacebot = e.TerSect[sect].BorderSpace[1];
				borderspacebot = e.InPrinting ? TwipsToUnitY(borderspacebot) : TwipsToScrY(borderspacebot);
				int borderspaceleft = e.TerSect[sect].BorderSpace[2];
				borderspaceleft = e.InPrinting ? TwipsToUnitX(borderspaceleft) : TwipsToScrX(borderspaceleft);
				if (e.InPrintPreview && False(e.TerOpFlags2 & 16384))
					borderspaceleft -= ScrToUnitY(2);
				int borderspaceright = e.TerSect[sect].BorderSpace[3];
				borderspaceright = e.InPrinting ? TwipsToUnitX(borderspaceright) : TwipsToScrX(borderspaceright);

				SetRect(out r,
					spaceLeft - borderspaceleft, spaceTop - borderspacetop,
					spaceLeft + spaceRight + borderspaceright, spaceTop);
				OurFillRectangle(gr, tc.CLR_WHITE, r);
				SetRect(out r, spaceLeft - borderspaceleft, spaceTop + spaceBot,
					spaceLeft + spaceRight + borderspaceright, spaceTop + spaceBot + borderspacebot);
				OurFillRectangle(gr, tc.CLR_WHITE, r);
				SetRect(out r, spaceLeft - borderspaceleft, spaceTop - borderspacetop,
					spaceLeft, spaceTop + spaceBot + borderspacebot);
				OurFillRectangle(gr, tc.CLR_WHITE, r);
				SetRect(out r, spaceLeft + spaceRight, spaceTop - borderspacetop,
					spaceLeft + spaceRight + borderspaceright, spaceTop + spaceBot + borderspacebot);
				OurFillRectangle(gr, tc.CLR_WHITE, r);
			}
			greyPen = null;
			for (n = 0; n < NumBorders; n++)
			{
				pen = OurCreatePen(intThick[n], e.TerSect[sect].BorderColor, out dspLineWidth);
				if (shadow)
					greyPen = OurCreatePen(e.TerSect[sect].BorderWidth[0] * (BorderArray[n] ? 2 : 1),
						ToColor(ToColorRef(e.TerSect[sect].BorderColor) | 0x00808080), out dspLineWidth);

				// The bits of thick choose the sides: 1 is top, 2 is bottom, 4 is left and 8 is
				// right. Each nested pass draws the same sides.
				if (True((int)thick & 1))
				{
					DrawShadowLine(gr, spaceLeft, spaceTop,
								spaceLeft + spaceRight, spaceTop, pen, greyPen);
				}
				if (True((int)thick & 2))
				{
					DrawShadowLine(gr, spaceLeft, spaceTop + spaceBot,
								spaceLeft + spaceRight, spaceTop + spaceBot, pen, greyPen);
				}
				if (True((int)thick & 4))
				{
					DrawShadowLine(gr, spaceLeft, spaceTop,
								spaceLeft, spaceTop + spaceBot, pen, greyPen);
				}
				if (True((int)thick & 8))
				{
					DrawShadowLine(gr, spaceLeft + spaceRight, spaceTop,
								spaceLeft + spaceRight, spaceTop + spaceBot, pen, greyPen);
				}

				if (n + 1 < NumBorders)
				{
					// Nested borders step inward by the fixed 20-twip gap plus half of each
					// neighbouring line's thickness. With lines of 15 and 30 twips this is 20 + 22
					// = 42 twips, converted to device units before it is applied.
					int offset = pageboxthick + (intThick[n] + intThick[n + 1]) / 2;
					offset = e.InPrinting ? TwipsToUnitX(offset) : TwipsToScrX(offset);
					spaceLeft += offset;
					spaceTop += offset;
					// spaceRight and spaceBot hold a width and a height, not edges. Moving both
					// the left and right sides inward by offset therefore shrinks the width by
					// twice offset.
					spaceRight -= 2 * offset;
					spaceBot -= 2 * offset;

				}
				pen.Dispose();
				if (True(greyPen))
					greyPen.Dispose();
				// This is reset each pass, so a grey pen exists only while a shadow border is
				// being drawn.
				greyPen = null;
			}

			return true;
		}
		///////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Create a pen of a certain width depending on printing or not
		/// If it turns out to be smaller than we can do for this device we use
		/// that value and return the actual computed width in device units
		/// </summary>
		///
		/// <returns>
		/// pen - with width == to twips = TwipsThick
		/// </returns>
		internal Pen OurCreatePen(int TwipsThick, Color color, out int pDeviceThick)
		{
			int thick;
			if (e.InPrinting)
				thick = TwipsToUnitX(TwipsThick);
			else
				thick = TwipsToScrX(TwipsThick);
			// Conversion can round a thin line down to zero device units, so the width is held at
			// one unit. pDeviceThick reports that clamped width.
			if (thick < 1)
				thick = 1;
			pDeviceThick = thick;
			// An unset colour falls back to black, so the pen is always visible.
			if (color == Color.Empty)
				color = Color.Black;
			return new Pen(color, (float)thick);
		}
		/// <summary>
		/// Get 1 of 5 types of border drawn around the containing frame that the text
		/// occupies.
		/// </summary>
		///
		/// <returns>
		/// (bool) TRUE.
		/// </returns>
		///
		internal bool DrawParaBorder(Graphics gr, RECT TextRect, bool outer)
		{
			int LineTop, LineLeft, LineRight, LineBot, y, DspLineWidth, space, LineHeight;
			bool DrawBot = false;
			bool DrawTop = false;
			bool DrawLeft = false;
			bool DrawRight = false;
			Pen pen;
			RECT r = TextRect;

			// expand rect by paragraph border space
			if (e.InPrinting)
				space = TwipsToUnitY(e.ParaBoxSpace);
			else
				space = TwipsToScrY(e.ParaBoxSpace);
			// Only top and bottom are widened by the border spacing. The left and right positions
			// get it later through LineLeft and LineRight.
			r.top -= space; r.bottom += space;

			if (e.InPrinting) // Now get thickness of lines to draw
				LineHeight = PointsToUnitX(1);
			else
				LineHeight = PointsToScrX(1);
			if (LineHeight < 1)
				LineHeight = 1;

			// TextBorder bit 512 makes the line a third thicker. For example, a LineHeight of 3
			// units gives y = 4.
			if (True(e.TextBorder & 512))
				y = MulDiv(LineHeight, 4, 3);
			else
				y = LineHeight;

			// What shape are we supposeto draw, there are 5 options.

			int ActualParaFID = e.frame[e.CurFrame].ParaFrameId;
			bool skipframecheck = ActualParaFID > 0 && True(e.ParaFrame[ActualParaFID].flags & 128);
			int boxBorder = 0;
			int BorderHeight;
			if (True(e.TextBorder & 256))
			{
				if (outer)
				{
					// A double border (bit 256) is drawn in two passes. The outer pass reserves
					// two lines plus a gap and uses a negative boxBorder to push its top line
					// outward, while the inner pass uses the plain line height.
					BorderHeight = (y * 2) + LineHeight;
					boxBorder = -(LineHeight + y);
				}
				else
				{
					BorderHeight = y;            // define the line height
					boxBorder = 0;
				}
			}
			else
				BorderHeight = y;     // define the line height
			int OffsetTop;
			// With TerFlags3 bit 524288, paragraph space before and after is ignored and the
			// bottom line moves up by one unit. Otherwise the space before shifts the top line and
			// the space after lifts the bottom line.
			if (True(e.TerFlags3 & 524288))
				OffsetTop = boxBorder + 1;
			else
			{
				OffsetTop = boxBorder;
				boxBorder += e.SpaceBef;
				OffsetTop += e.SpaceAft;
			}
			LineLeft = e.BoxLeft - (BorderHeight - y) - space;
			LineRight = e.BoxRight + (BorderHeight - y) + space;

			if (True(e.TextBorder & 16))
				DrawTop = true;
			// 65568 is bit 32 together with bit 65536, so either bit turns on the bottom line.
			if (True(e.TextBorder & 65568))
				DrawBot = true;

			if (skipframecheck)
			{
				if (True(e.TextBorder & 64))
					DrawLeft = true;
				if (True(e.TextBorder & 128))
					DrawRight = true;
			}
			else
			{
				// Unless the paragraph frame has flag 128, side lines are drawn only when their x
				// lies within the text rectangle. A side falling outside it is dropped.
				if (True(e.TextBorder & 64) && LineLeft >= r.left && LineLeft < r.right)
					DrawLeft = true;
				if (True(e.TextBorder & 128) && LineRight >= r.left && LineRight < r.right)
					DrawRight = true;
			}
			if (False(DrawBot | DrawTop | DrawLeft | DrawRight))
				return true;

			// The automatic colour is drawn as black.
			pen = new Pen(IsSameColor(e.ParaBoxColor, tc.CLR_AUTO) ? Color.Black : e.ParaBoxColor,
				y);
			if (pen == null)
				return true;

			if (DrawTop)
			{
				// y and space are reused here as the left and right x of the horizontal line,
				// clipped to the text rectangle.
				if (LineLeft < r.left)
					y = r.left;
				else
					y = LineLeft;

				if (LineRight > r.right)
					space = r.right;
				else
					space = LineRight;

				LineTop = LineBot = r.top + boxBorder;

				DrawShadowLine(gr, y, LineTop, space, LineBot, pen, null);
				// In HTML mode, a top line with no bottom line is overdrawn with a white pen.
				if (e.HtmlMode && !DrawBot)
					DrawShadowLine(gr, y, LineTop, space, LineBot, Pens.White, null);
			}

			if (DrawBot)
			{
				if (LineLeft < r.left)
					y = r.left;
				else
					y = LineLeft;
				if (LineRight > r.right)
					space = r.right;
				else
					space = LineRight;
				LineTop = LineBot = r.bottom - OffsetTop;
				if (True(e.TextBorder & 65536))
					LineTop = LineBot = LineBot - 2 * LineHeight;

				// After clipping, a bottom line with no length is not drawn.
				if (space > y)
					DrawShadowLine(gr, y, LineTop, space, LineBot, pen, null);
			}
			if (DrawLeft)
			{
				y = space = LineLeft;
				LineTop = r.top;
				if (DrawTop)
					LineTop += boxBorder;
				LineBot = r.bottom;

				if (DrawBot)
					LineBot -= OffsetTop;
				DrawShadowLine(gr, y, LineTop, space, LineBot, pen, null);
			}
			if (DrawRight)
			{
				y = space = LineRight;
				LineTop = r.top;

				if (DrawTop)
					LineTop += boxBorder;
				LineBot = r.bottom;

				if (DrawBot)
					LineBot -= OffsetTop;
				DrawShadowLine(gr, y, LineTop, space, LineBot, pen, null);
			}
			pen.Dispose();
			// The inner pass calls back with outer false, so the recursion goes only one level
			// deep.
			if (True(e.TextBorder & 256) && outer)
				DrawParaBorder(gr, TextRect, false);

			return true;
		}
		/// <summary>
		/// Draw a lind object either specified by frame number or by specific assignment
		/// of parames
		/// </summary>
		///
		/// <returns>
		/// yes - line drawn, one way or another
		/// </returns>
		internal bool DrawLineObject(Graphics gr, int FrameNo, int ParaFID,
			int x, int y, int width, int height)
		// graphics device, frame index, Paragraph frame index, x origin, y origin, width , height
		// if frame index not valid we use the paragraph frame params and the x, y, width and height
		{
			int PictNo, x1, y1, x2, y2, wd;
			DashStyle dash = DashStyle.Solid;
			if (FrameNo >= 0)
			{
				ParaFID = e.frame[FrameNo].ParaFrameId;

				// Only frames flagged 256 are line objects. Empty frames and other frames return
				// without drawing.
				if (e.frame[FrameNo].empty || False(e.ParaFrame[ParaFID].flags & 256))
					return true;

				// Flag 0x40000 marks a line that has already been drawn, so it is not drawn twice.
				if (True(e.ParaFrame[ParaFID].flags & 0x40000))  // already drawn
					return true;

				PictNo = e.ParaFrame[ParaFID].pict;

				// For a picture of type 11, the frame position relative to the window origin is
				// stored on the picture, together with the frame that displays it.
				if (PictNo > 0 && PictNo < e.TotalFonts && e.TerFont[PictNo].PictType == 11)
				{
					e.TerFont[PictNo].PictX = e.frame[FrameNo].x - e.TerWinOrgX;
					e.TerFont[PictNo].PictY = e.frame[FrameNo].y - e.TerWinOrgY;
					e.TerFont[PictNo].DispFrame = FrameNo;
				}
				x1 = y1 = x2 = y2 = 0;
				GetLinePoints(FrameNo, ref x1, ref y1,
									 ref x2, ref y2);
			}
			else
			{
				PictNo = e.ParaFrame[ParaFID].pict;
				x1 = x;
				y1 = y;
				x2 = x + width;
				y2 = y + height;
				// A negative index tells GetLinePoints that the points come from the paragraph
				// frame and the given box, not from a frame.
				GetLinePoints(-ParaFID, ref x1, ref y1,
									  ref x2, ref y2);
			}
			if (e.InPrinting)
				wd = TwipsToUnitX(e.ParaFrame[ParaFID].LineWdth);
			else
				wd = TwipsToScrX(e.ParaFrame[ParaFID].LineWdth);

			// A dotted line is always one unit wide, whatever LineWdth says.
			if (True(e.ParaFrame[ParaFID].flags & 2048))
			{
				dash = DashStyle.Dot;
				wd = 1;
			}

			Pen pen = new Pen(e.ParaFrame[ParaFID].LineColor, wd);

			if (pen == null)
				return true;
			pen.DashStyle = dash;

			if (True(e.ParaFrame[ParaFID].flags2 & 256))
				pen.StartCap = pen.EndCap = LineCap.Flat;
			DrawShadowLine(gr, x1, y1, x2, y2, pen, null);

			// Draw Arrowheads if any
			if (True(e.ParaFrame[ParaFID].flags2 & 3)) // see if ARROW head bits set 
			{
				Point[] ptArr = new Point[3];
				Color col = tc.CLR_BLACK;
				Brush brush = null;
				col = e.ParaFrame[ParaFID].LineColor;
				brush = new SolidBrush(col);
				// Bit 2 of flags2 asks for an arrow at the start and bit 1 asks for one at the
				// end. Both may be set.
				if (True(e.ParaFrame[ParaFID].flags2 & 2))
				{
					// LineWdth is passed in twips because GetArrowHeadPoints does its own
					// conversion to device units.
					GetArrowHeadPoints(x1, y1, x2, y2, true, e.ParaFrame[ParaFID].LineWdth, ptArr);
					OurFillPolygon(gr, brush, col, ptArr);
				}
				if (True(e.ParaFrame[ParaFID].flags2 & 1))
				{
					GetArrowHeadPoints(x1, y1, x2, y2, false, e.ParaFrame[ParaFID].LineWdth, ptArr);
					OurFillPolygon(gr, brush, col, ptArr);
				}
				brush.Dispose();
			}
			pen.Dispose();
			return true;
		}
		/// <summary>
		/// Gets 3 points give a point and a Point Array
		/// </summary>
		///
		/// <param name="x1">
		/// first point x coord
		/// </param>
		/// <param name="y1">
		/// first point y coord		
		/// </param>
		/// <param name="x2">
		/// Point 2 x coord		
		/// </param>
		/// <param name="y2">
		/// Point 2 y coord		
		/// </param>
		/// <param name="StartArrow">
		/// Whether or not we are doing the start arrow
		/// </param>
		/// <param name="thick">
		/// for getting a better size for the arrow head
		/// </param>
		/// <param name="pt">
		/// the three out points		
		/// </param>
		/// 
		/// <returns>
		/// yes - points computed
		/// </returns>
		internal bool GetArrowHeadPoints(int x1, int y1, int x2, int y2, bool StartArrow,
										int thick, Point[] pt)
		{
			double angle, angle2, radius;
			int x, y, hyp, ortho, devthick;
			int chungo = 100;  // approximately 6 points or 2/25 inch
			int height = 100;
			// The head grows in steps of 25 twips of line width. For example, a 50-twip line gives
			// 50/25 + 1 = 3, so the head is 300 twips long and 300 twips wide.
			int centiInch = thick / 25 + 1;  // a centiinch is approx 14 twips i.e. 056"
			chungo *= centiInch;
			height *= centiInch;
			chungo = e.InPrinting ? TwipsToUnitX(chungo) : TwipsToScrX(chungo);
			height = e.InPrinting ? TwipsToUnitX(height) : TwipsToScrX(height);
			thick = e.InPrinting ? TwipsToUnitX(thick) : TwipsToScrX(thick);
			// Do the easy ones first ie exact 90* and 180* angles
			// 90 degree angle
			if (x1 == x2)
			{
				pt[0].X = x2;
				pt[1].X = x2 - height / 2;
				pt[2].X = x2 + height / 2;
				if (StartArrow)
				{
					pt[0].Y = y1;
					if (y2 > y1)
						pt[1].Y = pt[2].Y = y1 + chungo;
					else
						pt[1].Y = pt[2].Y = y1 - chungo;
				}
				else
				{
					pt[0].Y = y2;
					if (y2 > y1)
						pt[1].Y = pt[2].Y = y2 - chungo;
					else
						pt[1].Y = pt[2].Y = y2 + chungo;
				}
				return true;
			}
			else if (y1 == y2) // 180 degree angle
			{
				if (StartArrow)
				{
					// On a horizontal line the tip is moved out by the line thickness, past the
					// end of the line.
					x1 -= thick;
					pt[0].X = x1;
					pt[0].Y = y1;
					pt[1].X = x1 + chungo;
					pt[1].Y = y1 + height / 2;
					pt[2].X = x1 + chungo;
					pt[2].Y = y1 - height / 2;
				}
				else
				{
					x2 += thick;
					pt[0].X = x2;
					pt[0].Y = y2;
					pt[1].X = x2 - chungo;
					pt[1].Y = y2 + height / 2;
					pt[2].X = x2 - chungo;
					pt[2].Y = y2 - height / 2;
				}
			}
			// else get ready to work   

			if (x2 < x1)
			{
				SwapInts(ref x1, ref x2);
				SwapInts(ref y1, ref y2);
				StartArrow = !StartArrow;
			}
			x = x2 - x1;
			// Screen y grows downward, so it is negated here to get the usual mathematical angle.
			// The sign is undone when the points are mapped back.
			y = -(y2 - y1);
			angle = Math.Atan((float)(y) / (float)(x));
			ortho = (int)(angle * 180 / PI);
			// hyp is the length of the line. When the angle has a sine of zero, the horizontal
			// distance is used instead.
			if (Math.Sin(angle) != 0)
				hyp = Math.Abs((int)(y / Math.Sin(angle)));
			else
				hyp = x;
			// First hypotenuse or length
			// Get 3 initial points		
			if (StartArrow)
			{
				pt[0].X = 0;
				pt[0].Y = 0;
				pt[1].X = chungo;
				pt[1].Y = height / 2;
				pt[2].X = chungo;
				pt[2].Y = -height / 2;
			}
			else
			{
				pt[0].X = hyp;
				pt[0].Y = 0;
				pt[1].X = hyp - chungo;
				pt[1].Y = height / 2;
				pt[2].X = hyp - chungo;
				pt[2].Y = -height / 2;
			}
			// End first hypotenus - this will be the radius for the whole thing
			radius = Math.Atan((float)(pt[1].Y) / (float)(pt[1].X));
			if (Math.Sin(radius) != 0)
				devthick = (int)(pt[1].Y / Math.Sin(radius));
			else
				devthick = pt[1].X;

			// Get distance we have to turn
			angle2 = angle + radius;
			if (StartArrow)
			{
				pt[0].X = 0;
				pt[0].Y = 0;
				pt[1].X = (int)(devthick * Math.Cos(angle2));
				pt[1].Y = (int)(devthick * Math.Sin(angle2));
				angle2 = angle - radius;
				pt[2].X = (int)(devthick * Math.Cos(angle2));
				pt[2].Y = (int)(devthick * Math.Sin(angle2));
			}
			else
			{
				pt[0].X = x;
				pt[0].Y = y;
				pt[1].X = (int)(devthick * Math.Cos(angle2));
				pt[1].Y = (int)(devthick * Math.Sin(angle2));
				angle2 = angle - radius;
				pt[2].X = (int)(devthick * Math.Cos(angle2));
				pt[2].Y = (int)(devthick * Math.Sin(angle2));
			}
			// The points are moved back to the device origin, and y is subtracted to return to
			// downward screen coordinates.
			if (StartArrow)
			{
				pt[0].X = x1;
				pt[0].Y = y1;
				pt[1].X += x1;
				pt[1].Y = y1 - pt[1].Y;
				pt[2].X += x1;
				pt[2].Y = y1 - pt[2].Y;
			}
			else
			{
				pt[0].X = x2;
				pt[0].Y = y2;
				pt[1].X += x1;
				pt[1].Y = y1 - pt[1].Y;
				pt[2].X += x1;
				pt[2].Y = y1 - pt[2].Y;
			}
			return true;
		}
		/// <summary>
		/// Draw a picture frame.
		/// </summary>
		///
		/// <param name="gr">
		/// The device we are drawing to (printer or screen)
		/// </param>
		/// <param name="FrameNo">
		/// The frame index
		/// </param>
		///
		/// <returns>
		/// yes - frame drawn.
		/// </returns>
		internal bool DrawPictFrame(Graphics gr, int FrameNo)
		{
			dm("DrawPictFrame");
			RECT r;
			int thisPict, ParaFID;

			int x = e.frame[FrameNo].x;
			int y = e.frame[FrameNo].y;
			int width = e.frame[FrameNo].width;
			int height = e.frame[FrameNo].height;
			SetRect(out r, x, y - e.frame[FrameNo].SpaceTop,
						 x + width, y + height);
			SetColor(gr, 'T', 0);
			// This clears the whole frame, including the space above it, before the picture is
			// drawn.
			TerTextOut(gr, r.left, r.top, r, null, 0, null, 0);        // Draw the air around it
																	   //    Now get the actual picture.
			ParaFID = e.frame[FrameNo].ParaFrameId;
			thisPict = e.ParaFrame[ParaFID].pict;
			// Only pictures that are in use and have style bit 128 are drawn.
			if (False(e.TerFont[thisPict].InUse) || False(e.TerFont[thisPict].style & 128))
				return true;
			r.top = y;
			r.left = x + e.frame[FrameNo].SpaceLeft;
			r.right = x + width - e.frame[FrameNo].SpaceRight;
			r.bottom = y + height - e.frame[FrameNo].SpaceBot;

			SetPictSize(thisPict, TwipsToScrY(e.TerFont[thisPict].PictHeight),
						TwipsToScrX(e.TerFont[thisPict].PictWidth), false);
			// TerOpFlags bit 512 is set only for the length of the TerPictOut call.
			e.TerOpFlags |= 512;
			TerPictOut(gr, r.left, r.top, r, thisPict, 1, e.frame[FrameNo].PageFirstLine);
			ResetTerOpFlag(512);

			DrawPictRect(gr, FrameNo);

			// The picture is given its display size only while it is drawn, and is reset
			// afterwards.
			SetPictSize(thisPict, 0, 0, true);
			e.TerFont[thisPict].DispFrame = FrameNo;
			return true;
		}
		/// <summary>
		/// Draw a border around a picture frame
		/// </summary>
		///
		/// <param name="gr">the device (printer or screen)
		/// </param>
		/// <param name="FrameNo">the frame index
		/// </param>
		///
		/// <returns>
		/// yes - border drawn, no - no border
		/// </returns>
		internal bool DrawPictRect(Graphics gr, int FrameNo)
		{
			RECT r;
			int thisPict, thick, ParaFID;
			int x = e.frame[FrameNo].x;
			int y = e.frame[FrameNo].y;
			int width = e.frame[FrameNo].width;
			int height = e.frame[FrameNo].height;
			ParaFID = e.frame[FrameNo].ParaFrameId;

			// Only frames flagged 0x400 get a border.
			if (False(e.ParaFrame[ParaFID].flags & 0x400))
				return false;

			r.top = y;
			r.left = x + e.frame[FrameNo].SpaceLeft;
			r.right = x + width - e.frame[FrameNo].SpaceRight;
			r.bottom = y + height - e.frame[FrameNo].SpaceBot;

			Pen pen = OurCreatePen(e.ParaFrame[ParaFID].LineWdth,
									   e.ParaFrame[ParaFID].LineColor,
									   out thick);
			DrawShadowLine(gr, r.left, r.top, r.right, r.top, pen, null);
			DrawShadowLine(gr, r.left, r.bottom, r.right, r.bottom, pen, null);
			DrawShadowLine(gr, r.left, r.top, r.left, r.bottom, pen, null);
			DrawShadowLine(gr, r.right, r.top, r.right, r.bottom, pen, null);
			pen.Dispose();
			return true;
		}
		/// <summary>
		/// Draw a "rect" object here be it rectangle or ellipse
		/// or any other of those listed. Either from the frame or from
		/// user supplied parameters listed below.
		/// </summary>
		///
		/// <returns>
		/// yes - drawn as far as we can tell.
		/// </returns>
		///
		internal bool DrawRectObject(Graphics gr, int FrameNo, int ParaFID,
			int x, int y, int width, int height)
		// graphics device, frame index, ParaFrame index, x orgin, y orgin, width, height
		// if frame index not valid we go with the others
		{
			int PictNo, thisThick;
			RECT r = default(RECT);

			if (FrameNo >= 0)
			{
				ParaFID = e.frame[FrameNo].ParaFrameId;

				if (e.frame[FrameNo].empty || False(e.ParaFrame[ParaFID].flags & 512))
					return true;

				PictNo = e.ParaFrame[ParaFID].pict;
				if (PictNo > 0 && PictNo < e.TotalFonts && e.TerFont[PictNo].PictType == 11)
				{
					e.TerFont[PictNo].PictX = e.frame[FrameNo].x - e.TerWinOrgX;
					e.TerFont[PictNo].PictY = e.frame[FrameNo].y - e.TerWinOrgY;
					e.TerFont[PictNo].DispFrame = FrameNo;
				}
				r.left = e.frame[FrameNo].x;
				r.right = r.left + e.frame[FrameNo].width;
				r.top = e.frame[FrameNo].y;
				r.bottom = r.top + e.frame[FrameNo].height;
			}
			else
			{
				PictNo = e.ParaFrame[ParaFID].pict;
				r.left = x;
				r.right = r.left + width;
				r.top = y;
				r.bottom = r.top + height;
			}
			// A zero-width or zero-height box is widened to one unit.
			if (r.right == r.left)
				r.right++;           // Needed this for frame box to be on its
			if (r.bottom == r.top)
				r.bottom++;          // own when parent is there for some reason.

			e.CurFmtId = 0;              // Otherwise it uses the color of non-breaking space
			Color tCol = e.CurForeColor; // Change Cur colors here but put back when done.
			Color bCol = e.CurBackColor;
			// The current colours are swapped in only for the TextSegmentExists call and are
			// restored right after it.
			e.CurForeColor = tc.CLR_WHITE; // This forces TextSegmentExists against null char.
			e.CurBackColor = e.ParaFrame[ParaFID].BackColor;

			// On screen the area is recorded so that a hit test can find the object. When printing
			// or previewing, this is skipped.
			if (!e.InPrinting && !e.InPrintPreview)  // need this to tell PointInObject where object are
				TextSegmentExists(r.left, r.top, r);

			// Now set the colors back again if needs be
			e.CurForeColor = tCol;
			e.CurBackColor = bCol;
			//    Set up pens and brushes
			Pen pen;
			Color tempColor = e.ParaFrame[ParaFID].BackColor;

			// Fill patterns 2 to 13 map in order onto the twelve percentages and darken the back
			// colour by that amount. For example, pattern 8 means 50%, so a red value of 200
			// becomes 100.
			if (e.ParaFrame[ParaFID].FillPattern >= 2 &&
				e.ParaFrame[ParaFID].FillPattern <= 13)
			{
				int[] values = new int[]
				{
					5,  10,  20,  25,  30,  40,  50,  60,  70,  75, 80, 90
				};

				int tileValuesIndex = e.ParaFrame[ParaFID].FillPattern - 2;
				int percent = values[tileValuesIndex];

				int redChannel = tempColor.R * (100 - percent) / 100;
				int greenChannel = tempColor.G * (100 - percent) / 100;
				int blueChannel = tempColor.B * (100 - percent) / 100;
				tempColor = ToColor(redChannel, greenChannel, blueChannel);
			}

			if (e.ParaFrame[ParaFID].ShapeType == 13 ||
				e.ParaFrame[ParaFID].ShapeType == 2 ||
				e.ParaFrame[ParaFID].ShapeType == 3 ||
				e.ParaFrame[ParaFID].ShapeType == 85 ||
				e.ParaFrame[ParaFID].ShapeType == 86 ||
				(e.ParaFrame[ParaFID].ShapeType == 1 &&
									e.ParaFrame[ParaFID].PointCount > 0 &&
									e.ParaFrame[ParaFID].pPoint != null))
			{
				// A fill that matches the page colour is not drawn.
				bool HaveFill = e.ParaFrame[ParaFID].FillPattern > 0
					&& tempColor != PageColor();
				bool IsAPolygon = e.ParaFrame[ParaFID].ShapeType == 1 &&
									e.ParaFrame[ParaFID].PointCount > 0 &&
									e.ParaFrame[ParaFID].pPoint != null;

				if (e.InPrinting)
					thisThick = TwipsToUnitX(e.ParaFrame[ParaFID].LineWdth);
				else
					thisThick = TwipsToScrX(e.ParaFrame[ParaFID].LineWdth);
				// In print preview the outline is never thinner than one screen pixel.
				if (e.InPrintPreview)
					if (thisThick < ScrToUnitX(1))
						thisThick = ScrToUnitX(1);
				DashStyle dash = DashStyle.Solid;
				if (True(e.ParaFrame[ParaFID].flags & 2048))
				{
					dash = DashStyle.Dot;
					thisThick = 1;
				}

				pen = new Pen(e.ParaFrame[ParaFID].LineColor, thisThick);
				pen.DashStyle = dash;

				if (e.ParaFrame[ParaFID].ShapeType == 3)
					OurEllipse(gr, HaveFill, tempColor, pen, r);
				else if (e.ParaFrame[ParaFID].ShapeType == 2)
				{
					// calc rounded -corner size
					int nRounding = r.right - r.left;
					if ((r.bottom - r.top) < nRounding)
						nRounding = (r.bottom - r.top);
					// By default the corner size is a quarter of the shorter side. For example, a
					// 400 x 200 box gives 50. A positive AdjVal1 replaces this with a value in
					// twips.
					nRounding = nRounding / 4;

					if (e.ParaFrame[ParaFID].AdjVal1 > 0)
					{
						nRounding = e.ParaFrame[ParaFID].AdjVal1;
						if (e.InPrinting)
							nRounding = TwipsToUnitX(nRounding);
						else
							nRounding = TwipsToScrX(nRounding);
					}
					OurRoundRect(gr, HaveFill, tempColor, pen, r, nRounding, nRounding);
				}
				else if (e.ParaFrame[ParaFID].ShapeType == 85 ||
					e.ParaFrame[ParaFID].ShapeType == 86)
				{
					bool downArrow = e.ParaFrame[ParaFID].ShapeType == 85;
					RECT arcRect = r;
					int descender = r.right - r.left;
					int bend = e.ParaFrame[ParaFID].AdjVal1;
					// The bend defaults to 180 twips and is limited to half the shape height, so
					// the two arcs never overlap.
					if (bend == 0)
						bend = 180;
					if (e.InPrinting)
						bend = TwipsToUnitX(bend);
					else
						bend = TwipsToScrX(bend);
					if ((bend * 2) > (r.bottom - r.top))
						bend = (r.bottom - r.top) / 2;
					int arcH = bend * 2;

					// Any rotation swaps the down and up forms of the bent arrow.
					if (e.ParaFrame[ParaFID].rotation != 0)
						downArrow = !downArrow;

					if (downArrow)
					{
						// The arc rectangle is twice the shape width, so each arc spans a quarter
						// ellipse from one corner to the vertical stroke.
						arcRect.right = r.right + descender;
						arcRect.bottom = arcRect.top + arcH;

						OurArc(gr, pen, arcRect, r.right, r.top, r.left, r.top + bend);
						DrawShadowLine(gr, r.left, r.top + bend, r.left, r.bottom - bend, pen, null);
						arcRect.top = r.bottom - arcH;
						arcRect.bottom = r.bottom;

						OurArc(gr, pen, arcRect, r.left, r.bottom - bend, r.right, r.bottom);
					}
					else
					{
						arcRect.left = r.left - descender;
						arcRect.bottom = arcRect.top + arcH;

						OurArc(gr, pen, arcRect, r.right, r.top + bend, r.left, r.top);
						DrawShadowLine(gr, r.right, r.top + bend, r.right, r.bottom - bend, pen, null);
						arcRect.top = r.bottom - arcH;
						arcRect.bottom = r.bottom;

						OurArc(gr, pen, arcRect, r.left, r.bottom, r.right, r.bottom - bend);
					}
				}
				else if (IsAPolygon)
				{
					Point[] polyPoints = null;
					int i, iNum;

					iNum = e.ParaFrame[ParaFID].PointCount;
					polyPoints = new Point[iNum];

					for (i = 0; i < iNum; ++i)
					{
						if (e.InPrinting)
						{
							polyPoints[i].X = r.left + TwipsToUnitX(e.ParaFrame[ParaFID].pPoint[i].X);
							polyPoints[i].Y = r.top + TwipsToUnitY(e.ParaFrame[ParaFID].pPoint[i].Y);
						}
						else
						{
							polyPoints[i].X = r.left + TwipsToScrX(e.ParaFrame[ParaFID].pPoint[i].X);
							polyPoints[i].Y = r.top + TwipsToScrY(e.ParaFrame[ParaFID].pPoint[i].Y);
						}
					}

					// A polygon whose last point equals its first is drawn closed, with its fill.
					// Otherwise it is drawn as an open chain of segments. At least one point is
					// assumed.
					if (polyPoints[0].X == polyPoints[iNum - 1].X &&
							polyPoints[0].Y == polyPoints[iNum - 1].Y)
						OurPolygon(gr, HaveFill, tempColor, pen, polyPoints);
					else
					{
						for (i = 0; i < iNum - 1; ++i)
							DrawShadowLine(gr, polyPoints[i].X, polyPoints[i].Y,
											polyPoints[i + 1].X, polyPoints[i + 1].Y,
											pen, null);
					}
				}
				else    // Arrow-shape
				{
					Point[] ptArr = new Point[8];
					int wd, ht, base1, base2;

					// AdjVal1 and AdjVal2 are measured in 22000ths of the width and height. The
					// defaults 16500 and 5500 put the head at three quarters of the width and make
					// the shaft inset a quarter of the height. For example, a width of 400 gives
					// arrowWidth = 300.
					wd = 22000;
					base1 = e.ParaFrame[ParaFID].AdjVal1 == 0 ? 16500 : e.ParaFrame[ParaFID].AdjVal1;
					base2 = e.ParaFrame[ParaFID].AdjVal2 == 0 ? 5500 : e.ParaFrame[ParaFID].AdjVal2;

					// To convert percent of width or height to device units x or y respectively
					// So we use MulDiv against the device unit width or height
					int arrowWidth = MulDiv(r.right - r.left, base1, wd);
					int arrowHeight = MulDiv(r.bottom - r.top, base2, wd);
					// Points 0 and 7 are the same, so the outline closes on the left end of the
					// shaft.
					ptArr[7].X = ptArr[0].X = r.left;
					ptArr[7].Y = ptArr[0].Y = r.top + arrowHeight;

					ptArr[1].X = ptArr[0].X + arrowWidth;
					ptArr[1].Y = ptArr[0].Y;

					ptArr[2].X = ptArr[1].X;
					ptArr[2].Y = r.top;
					ptArr[3].X = r.right;
					ptArr[3].Y = r.top + (r.bottom - r.top) / 2;
					ptArr[4].X = ptArr[1].X;
					ptArr[4].Y = r.bottom;
					ptArr[5].X = ptArr[0].X + arrowWidth;
					ptArr[5].Y = r.bottom - arrowHeight;
					ptArr[6].X = r.left;
					ptArr[6].Y = r.bottom - arrowHeight;

					OurPolygon(gr, HaveFill, tempColor, pen, ptArr);
				}
				pen.Dispose();
			}
			else
			{
				// Do the fill first
				if (e.ParaFrame[ParaFID].FillPattern > 0 &&
							tempColor != PageColor())
				{
					// The fill starts one unit in from the top and left edges, so the outline
					// drawn afterwards is not covered.
					RECT rr = r;
					rr.top++;
					rr.left++;
					OurFillRectangle(gr, tempColor, rr);
				}
				// Draw Fill by texture pict?
				if (True(e.ParaFrame[ParaFID].flags & 8388608)
					&& e.ParaFrame[ParaFID].FillPict > 0)
				{
					// The texture picture is stretched over the whole box after the plain fill, so
					// it lies on top of it.
					PictOut(gr, r.left, r.top, r.right - r.left, r.bottom - r.top,
									  e.ParaFrame[ParaFID].FillPict, 1,
									  -1, true);
				}
				// Now the outline 
				if (e.ParaFrame[ParaFID].LineWdth > 0 && True(e.ParaFrame[ParaFID].flags & 1024))
				{
					if (e.InPrinting)
						thisThick = TwipsToUnitX(e.ParaFrame[ParaFID].LineWdth);
					else
						thisThick = TwipsToScrX(e.ParaFrame[ParaFID].LineWdth);
					if (e.InPrintPreview)
						if (thisThick < ScrToUnitX(1))
							thisThick = ScrToUnitX(1);
					// A width that converts to zero is drawn one unit wide.
					if (!(thisThick > 0))
						thisThick = 1;
					if (thisThick > 0)
					{
						DashStyle dash = DashStyle.Solid;
						if (True(e.ParaFrame[ParaFID].flags & 2048))
						{
							dash = DashStyle.Dot;
							thisThick = 1;
						}

						pen = new Pen(e.ParaFrame[ParaFID].LineColor, thisThick);
						pen.DashStyle = dash;

						DrawShadowLine(gr, r.left, r.top, r.left, r.bottom, pen, null);
						DrawShadowLine(gr, r.right, r.top, r.right, r.bottom, pen, null);
						pen.Dispose();
					}
					// The top and bottom edges use the vertical conversion, because their
					// thickness runs along y.
					if (e.InPrinting)
						thisThick = TwipsToUnitY(e.ParaFrame[ParaFID].LineWdth);
					else
						thisThick = TwipsToScrY(e.ParaFrame[ParaFID].LineWdth);
					if (e.InPrintPreview)
						if (thisThick < ScrToUnitY(1))
							thisThick = ScrToUnitY(1);
					if (!(thisThick > 0))
						thisThick = 1;
					if (thisThick > 0)
					{
						DashStyle dash = DashStyle.Solid;
						if (True(e.ParaFrame[ParaFID].flags & 2048))
						{
							dash = DashStyle.Dot;
							thisThick = 1;
						}

						pen = new Pen(e.ParaFrame[ParaFID].LineColor, thisThick);
						pen.DashStyle = dash;

						DrawShadowLine(gr, r.left, r.top, r.right, r.top, pen, null);
						DrawShadowLine(gr, r.left, r.bottom, r.right, r.bottom, pen, null);
						pen.Dispose();
					}
				}
			}
			return true;
		}

	}
}
