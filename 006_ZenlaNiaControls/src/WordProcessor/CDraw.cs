/*
 * Draws the document's frames into a Graphics target and copies the off-screen buffer to the
 * window. PaintFrames first settles which frame and line hold the cursor and adjusts the scroll
 * origin. It then walks the frame list in one or more ordered stages and hands each visible frame
 * to the ParaFrame, picture, footnote or row-painting helpers. Most state lives in the shared
 * editor object e: PaintFlag picks a full, single-row (2) or line-range (3) paint, and CurFrame is
 * repointed at each frame for the helpers and restored at the end. SetFrameBoxClipping is called
 * once per frame and releases any clip set by the call before it.
 */
using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDraw : COp
	{
		#region OldBlastToScreen

		/// <summary>
		/// Copies the buffered image to the screen window, adjusted for the scroll origin.
		/// </summary>
		internal void OldBlastToScreen()
		{
			// Paint flags 2 and 3 repaint only part of the window, so only the dirty rectangle is
			// copied; flag 1 copies nothing.
			if ( ( e.PaintFlag == 2 ) || ( e.PaintFlag == 3 ) )
			{
				Rectangle DstRect = ToRectangle( e.DirtyRect );
				DstRect.X -= e.TerWinOrgX;
				DstRect.Y -= e.TerWinOrgY;

				// The destination is the dirty rectangle; the source is that rectangle shifted
				// back by the scroll origin into buffer coordinates. A dirty rectangle at X=120
				// with TerWinOrgX=100 is read from buffer X=20.
				e.TerGr.DrawImage( e.BufBM, ToRectangle( e.DirtyRect ), DstRect, GraphicsUnit.Pixel );
			}
			else if ( e.PaintFlag != 1 )
					e.TerGr.DrawImage( e.BufBM,
										new Rectangle( e.TerWinOrgX, e.TerWinOrgY, e.TerWinWidth, e.TerWinHeight ),
										new Rectangle( 0, 0, e.TerWinWidth, e.TerWinHeight ), GraphicsUnit.Pixel );
		}

		#endregion

		#region PaintFrames

		/// <summary>
		/// Paints all visible frames (columns, tables, objects) in the document.
		/// Iterates the frame list, computes visible regions, and calls the
		/// appropriate paint helpers for each frame.
		/// </summary>
		internal void PaintFrames( Graphics gr, int PaintLine )
		{
			int b, l, m;
			int RowId = 0;
			int o, p, r, s, w, z;
			int ScrHeight, ScrTop, pict, fid;
			int fl;
			bool FrameClipping = false;
			bool AutoYOrg = false;
			bool BoxClipping = false;
			bool HasParaText, TextAngle;
			int Frame_left, Frame_right, Frame_top, Frame_bottom;

			int dt = e.PaintFlag, dx;
			bool ParaFrameBox = false;

			// The row-painting cases below use PaintLine; the other paint modes ignore it.
			dm( "PaintFrames" );

			// Only full paints clear the cell and row drag objects with ids 10 to 13; the cell
			// branch below creates new ones for the visible cells.
			if ( ( e.PaintFlag != 2 ) && ( e.PaintFlag != 3 ) )
			{
				DeleteDragObjects( 10, 10 );
				DeleteDragObjects( 12, 12 );
				DeleteDragObjects( 11, 11 );
				DeleteDragObjects( 13, 13 );

				if ( e.WrapFlag != 1 )
				{
					// DoPolish is true only when the paint was not started by command 600,
					// page-down, up or down, a scroll message or a character message.
					bool DoPolish = False( ( e.CommandId == 600 ) || ( e.CommandId == ID_PGDN )
											|| ( e.CommandId == ID_UP ) || ( e.CommandId == ID_DOWN )
											|| ( e.MessageId == WM_HSCROLL ) || ( e.MessageId == WM_VSCROLL )
											|| ( e.MessageId == 258 ) /* WM_CHAR */ );

					RefreshFrames( DoPolish );
				}
			}

			if ( e.OnWmPaint )
			{
				// On a WM_PAINT, the horizontal origin is clamped so the view does not run past
				// the page text width. With width 800, window 500 and origin 400, 900 > 800 moves
				// the origin to 300; a window wider than the text clamps it to 0.
				int PageTextWidth_l = PageTextWidth();

				if ( ( e.CurLine >= 0 ) && ( e.CurLine < e.TotalLines ) && True( e.text[e.CurLine].flags2 & 32 ) )
					PageTextWidth_l += 2;

				if ( e.TerWinOrgX + e.TerWinWidth > PageTextWidth_l )
				{
					e.TerWinOrgX = PageTextWidth_l - e.TerWinWidth;
					if ( e.TerWinOrgX < 0 ) e.TerWinOrgX = 0;

					if ( e.UseWin )
					{
						// The window transform also adds the window rectangle's offset, while the
						// buffer transform only undoes the scroll origin.
						ReleaseOpDC( e.TerGr, true );
						e.TerGr.ResetTransform();
						e.TerGr.TranslateTransform( -e.TerWinOrgX + e.TerWinRect.left, -e.TerWinOrgY + e.TerWinRect.top );
					}
					if ( True( e.BufGr ) )
					{
						ReleaseOpDC( e.BufGr, true );
						e.BufGr.ResetTransform();
						e.BufGr.TranslateTransform( -e.TerWinOrgX, -e.TerWinOrgY );
					}

					// The clip region is disposed and cleared here; TerSetClipRgn is called
					// further down before any frame is drawn.
					if ( True( e.CurClipRgn ) )
						e.CurClipRgn.Dispose();
					e.CurClipRgn = null;
				}
			}

			z = e.CurLine;
			// If the cursor line has flag 2048 and is the first line of a page after
			// FirstFramePage, the frame is looked up from the line before it.
			if ( z > 0 )
				if ( True( e.text[z].flags & 2048 ) )
					if ( ( e.CurPage > e.FirstFramePage ) && ( z == e.PageInfo[e.CurPage].FirstLine ) )
						z--;

			e.CurFrame = GetFrame( z );
			// The scroll bars or the wheel moved the view off the cursor's pages (the caret disengaged): the paint goes on from the first frame, the cursor stays.
			if ( e.CurFrame < 0 && !e.CaretEngaged ) e.CurFrame = 0;
			if ( e.CurFrame < 0 )
			{
				bool Exit = false;

				// First the lines above are searched, and the frame found is stretched to end at
				// the cursor line. Failing that, the rest of the current page is searched forward,
				// and the cursor is moved to the first line that has a frame.
				for ( int z1 = z - 1; z1 >= 0; z1-- )
				{
					e.CurFrame = GetFrame( z1 );
					if ( e.CurFrame >= 0 )
					{
						e.frame[e.CurFrame].PageLastLine = e.CurLine;
						Exit = true;
						break;
					}
				}
				if ( !Exit )
				{
					for ( ; z <= e.PageInfo[e.CurPage].LastLine; z++ )
					{
						e.CurFrame = GetFrame( z );
						if ( e.CurFrame >= 0 )
							break;
					}
					if ( z > e.PageInfo[e.CurPage].LastLine ) return;
					e.CurLine = z;
				}
			}

			fid = e.text[e.CurLine].fid;
			// HasParaText holds when the line's ParaFrame has flag 8, or when a line with flag
			// 16384 uses a character format tied to a ParaFrame. It blocks the automatic vertical
			// scrolling below.
			HasParaText = ( fid > 0 ) && True( e.ParaFrame[fid].flags & 8 );
			if ( !HasParaText && True( e.text[e.CurLine].flags & 16384 ) )
			{
				int cfmt = GetCurCfmt( e.CurLine, e.CurCol );
				if ( e.TerFont[cfmt].ParaFID > 0 )
					HasParaText = true;
			}

			// ScrTop runs down the frame's lines at the frame's table level and stops at the top
			// of the cursor line. Lines at other levels add nothing.
			ScrTop = e.frame[e.CurFrame].y + e.frame[e.CurFrame].SpaceTop;
			ScrHeight = e.frame[e.CurFrame].y + e.frame[e.CurFrame].height - e.frame[e.CurFrame].SpaceTop;
			fl = -1;
			z = e.frame[e.CurFrame].PageFirstLine;
			while ( z <= e.CurLine )
			{
				if ( TableLevel( z ) == e.frame[e.CurFrame].level )
				{
					o = ScrLineHeight( z, true );

					// fl records the line before the first one whose top plus a quarter of its
					// height reaches the frame's limit. With a limit of 1000, a line of 40
					// starting at 990 gives 990+10 = 1000, so fl is the line above it.
					if ( ( ScrTop + o / 4 >= ScrHeight ) && ( fl < 0 ) && ( z > e.frame[e.CurFrame].PageFirstLine ) )
						fl = z - 1;
					if ( z >= e.CurLine ) break;
					ScrTop += o;
				}
				z++;
			}

			// FrameClipping marks a cursor line too low to fit whole in the window; AutoYOrg marks
			// one above the window top.
			if ( ScrTop > e.TerWinOrgY + e.TerWinHeight - ScrLineHeight( e.CurLine, true ) )
				FrameClipping = true;
			if ( ScrTop < e.TerWinOrgY )
				AutoYOrg = true;

			ScrTop += ScrLineHeight( z, true );
			// When TerFlags3 bit 32 is set, the cursor is pulled back to the end of line fl, with
			// the column clamped to 0 for an empty line. Otherwise a line whose bottom lies
			// outside the window is scrolled into view, and only when neither applies is CurLineY
			// set to the line bottom in window coordinates.
			if ( True( e.TerFlags3 & 32 ) && e.CurLine > fl && fl >= 0 )
			{
				e.CurLine = fl;
				e.CurCol = e.text[e.CurLine].len - 1;
				if ( e.CurCol < 0 ) e.CurCol = 0;
			}
			else if ( e.CaretEngaged && !HasParaText && False( e.ScrollBM ) && !e.InDragDrop
					  && ( ScrTop <= e.TerWinOrgY || ScrTop > e.TerWinOrgY + e.TerWinHeight ) )
						SetYOrigin( e.CurLine );
			else e.CurLineY = ScrTop - e.TerWinOrgY;

			// TerFlags3 bit 128 pins the vertical origin to 0, and the horizontal origin too
			// unless the horizontal bar is shown. The window is re-originated only when a value
			// changed.
			if ( True( e.TerFlags3 & 128 ) )
			{
				bool ResetOrg = false;

				if ( e.TerWinOrgY != 0 )
				{
					e.TerWinOrgY = 0;
					ResetOrg = true;
				}
				if ( e.TerWinOrgX != 0 && !e.TerArg.ShowHorBar )
				{
					e.TerWinOrgX = 0;
					ResetOrg = true;
				}

				if ( ResetOrg )
						SetTerWindowOrg();
			}

			// The cursor may have moved above, so its frame is looked up again.
			e.CurFrame = GetFrame( e.CurLine );
			if ( e.CurFrame < 0 && !e.CaretEngaged ) e.CurFrame = 0;
			if ( e.CurFrame < 0 ) return;

			// When the cursor line was above the window and its frame straddles the window top,
			// the origin is snapped to a line boundary inside that frame.
			if ( e.WinYOffsetLine < 0 && AutoYOrg && e.CaretEngaged && !HasParaText && False( e.ScrollBM )
				 && !e.InDragDrop && False( e.TerFlags3 & 128 ) )
			{
				if ( e.frame[e.CurFrame].y + e.frame[e.CurFrame].SpaceTop < e.TerWinOrgY
					&& e.frame[e.CurFrame].y + e.frame[e.CurFrame].height > e.TerWinOrgY )
				{
					ScrHeight = e.frame[e.CurFrame].y + e.frame[e.CurFrame].SpaceTop;
					z = e.frame[e.CurFrame].PageFirstLine;
					while ( z < e.CurLine )
					{
						if ( TableLevel( z ) != e.frame[e.CurFrame].level )
						{
							z++;
							continue;
						}
						o = ScrLineHeight( z, true );
						// Without FrameClipping the snap goes to the top of the first line whose
						// midpoint passes the origin. With text starting at 100, lines of 30 and
						// origin 140, the second line gives 130+15 > 140, so the origin moves up
						// to 130 and CurLineY grows by 10.
						if ( !FrameClipping && ScrHeight + o / 2 > e.TerWinOrgY ) break;
						if ( ScrHeight > e.TerWinOrgY ) break;
						ScrHeight += o;
						z++;
					}

					if ( ScrHeight != e.TerWinOrgY )
					{
						e.CurLineY = e.CurLineY - ( ScrHeight - e.TerWinOrgY );
						e.TerWinOrgY = ScrHeight;
						SetTerWindowOrg();
						if ( e.BkPictId > 0 )
							DeleteTextMap( true );
					}
				}
			}

			// dt holds PaintFlag from entry, so the window is cleared only when one of the calls
			// above switched the paint to flag 4.
			if ( ( e.PaintFlag == 4 ) && ( e.PaintFlag != dt ) )
			{
				ClearScrForXparentWrite( gr );
			}

			// CurFrame is modified while painting, save it
			p = e.CurFrame;

			// The caret is hidden during painting; it is not re-shown in this method.
			if ( e.CaretEnabled && !e.CaretHidden )
				HideCaret( e.hTerWnd );

			TerSetClipRgn();

			e.BeginLine = -1; // updated while painting the frames
			e.WinHeight = 0;

			// Frames with flag 2097152 are drawn first, and only as their ParaFrame's picture; the
			// main loop skips them so that everything else lands on top.
			if ( ( e.WmParaFID > 0 ) && ( e.PaintFlag >= 4 ) )
			{
				// Draw ParaFrames containing a background image in a first run
				for ( l = 0; l < e.TotalFrames; l++ )
				{
					if ( False( e.frame[l].flags & 2097152 ) ) continue;

					if ( e.frame[l].ScrX >= e.TerWinOrgX + e.TerWinWidth
							|| e.frame[l].ScrX + e.frame[l].ScrWidth <= e.TerWinOrgX
							|| e.frame[l].y >= e.TerWinOrgY + e.TerWinHeight
							|| e.frame[l].ScrY + e.frame[l].ScrHeight <= e.TerWinOrgY )
						continue;

					fid = e.frame[l].ParaFrameId;
					pict = e.ParaFrame[fid].pict;

					if ( pict > 0 )
						PictOut( gr,
						e.frame[l].ScrX, e.frame[l].ScrY,
						e.frame[l].width, e.frame[l].height,
						pict, 1, 0, true );
				}
			}

			// With sorted frames, one pass draws the frames in DispFrame order. Otherwise five
			// stages filter them: stage 0 draws frames outside any ParaFrame, stage 1 ParaFrames
			// not holding the cursor line, stage 2 those that do, stage 3 only frames whose
			// ParaFrame has the ID_INSERT_CHECKBOX bit, and stage 4 only frames with any bit of
			// 66016. Frames with a 66016 bit are skipped in stages 0 to 3.
			int stage = ( e.FramesSorted ) ? 1 : 5;
			dx = 0; // drawing order
			e.CommentsFound = false;
			e.FirstComment = e.LastComment = e.PrevComment = -1;

			for ( int STAGE = 0; STAGE < stage; STAGE++ )
			{
				for ( b = 0; b < e.TotalFrames; b++ )
				{
					l = e.frame[b].DispFrame;
					if ( True( e.frame[l].flags & 2097152 ) ) continue;

					fid = e.frame[l].ParaFrameId;
					if ( ( fid > 0 ) && ( e.ParaFrame[fid].width < 0 ) ) continue;
					if ( ( fid > 0 ) && True( e.ParaFrame[fid].flags2 & 2048 ) ) continue;

					if ( !e.FramesSorted )
					{
						if ( ( 0 == STAGE ) && ( 0 != fid ) ) continue;
						if ( ( 0 < STAGE ) && ( 0 == fid ) && False( e.frame[l].flags & 66016 ) ) continue;
						if ( ( STAGE == 1 ) && ( !( e.frame[l].empty ) && ( e.CurLine >= e.frame[l].PageFirstLine ) && ( e.CurLine <= e.frame[l].PageLastLine ) ) ) continue;
						if ( 1 < STAGE && e.frame[l].empty && e.frame[l].BoxFrame == l && fid > 0 ) continue;
						if ( STAGE == 2 && !e.frame[l].empty && ( e.CurLine < e.frame[l].PageFirstLine || e.CurLine > e.frame[l].PageLastLine ) ) continue;

						ParaFrameBox = True( e.ParaFrame[fid].flags & ID_INSERT_CHECKBOX );
						// A checkbox ParaFrame that is also a rectangle (flag 512) with a fill
						// pattern is drawn in the ordinary stages instead of stage 3.
						if ( ParaFrameBox && True( e.ParaFrame[fid].flags & 512 ) && e.ParaFrame[fid].FillPattern > 0 ) ParaFrameBox = false;
						if ( ( 3 != STAGE ) && ParaFrameBox ) continue;
						if ( ( 3 == STAGE ) && !ParaFrameBox ) continue;
						if ( 4 != STAGE && True( e.frame[l].flags & 66016 ) ) continue;
						if ( 4 == STAGE && False( e.frame[l].flags & 66016 ) ) continue;
					}

					// Helpers read the frame from CurFrame, so it is repointed here and restored
					// from p after the loop.
					e.CurFrame = l; // update for called functions

					e.EnableTransparent = ( True( e.frame[e.CurFrame].flags & 16 ) || True( e.TerFlags2 & 32 ) );

					// dx counts every frame that passes the stage filters, including ones skipped
					// further down as off-screen.
					dx++;  // unique drawing number
					e.frame[l].DispOrder = dx;
					// With TerOpFlags bit 4 outside repagination, a multi-line frame outside a
					// ParaFrame whose first line belongs to a ParaFrame starts one line later.
					if ( True( e.TerOpFlags & 4 ) && !e.repaginating )
						if ( e.frame[l].ParaFrameId == 0 && e.frame[l].PageFirstLine < e.frame[l].PageLastLine )
						{
							int FirstLine = e.frame[l].PageFirstLine;
							if ( FirstLine >= 0 && FirstLine < e.TotalLines )
								if ( e.text[FirstLine].fid > 0 ) e.frame[l].PageFirstLine++;
						}

					// The screen rectangle is rebuilt from the layout rectangle on every paint,
					// with the text starting SpaceTop below y. With y 100, height 300 and LimitY
					// 250, 300 > 150, so ScrHeight is cut to end at 250.
					e.frame[l].ScrX = e.frame[l].x;
					e.frame[l].ScrY = e.frame[l].y + e.frame[l].SpaceTop;
					e.frame[l].ScrWidth = e.frame[l].width;
					e.frame[l].ScrHeight = e.frame[l].height - e.frame[l].SpaceTop;
					if ( ( e.frame[l].LimitY != -1 ) && ( e.frame[l].height > e.frame[l].LimitY - e.frame[l].y ) )
						e.frame[l].ScrHeight = e.frame[l].LimitY - e.frame[l].ScrY; // frame exceeds ParaFrame limit
					// ScrLastLine is kept in partial paints, because modes 2 and 3 compare the
					// painted lines against the range stored by the last full paint.
					e.frame[l].ScrFirstLine = -1;
					if ( ( e.PaintFlag != 2 ) && ( e.PaintFlag != 3 ) )
						e.frame[l].ScrLastLine = -1;
					// Bit 4 is cleared and then set again only for frames that pass the visibility
					// tests, so it marks the frames drawn in this paint.
					e.frame[l].flags = tc.ResetUintFlag( ref e.frame[l].flags, 4 );

					// Scrolled frames drop their top or bottom border bits below, and this copy
					// restores them once the frame is done.
					int border = e.frame[l].border; // save original border state
					TextAngle = false;
					if ( e.frame[l].ParaFrameId > 0 )
						TextAngle = e.ParaFrame[e.frame[l].ParaFrameId].TextAngle > 0;
					else if ( e.frame[l].CellId > 0 )
						TextAngle = e.cell[e.frame[l].CellId].TextAngle > 0;
					// Frames with rotated text skip the horizontal tests and the bottom-edge test.
					if ( e.frame[l].ScrX >= e.TerWinOrgX + e.TerWinWidth && !TextAngle ) continue;
					if ( e.frame[l].ScrX + e.frame[l].ScrWidth <= e.TerWinOrgX && !TextAngle ) continue;
					if ( e.frame[l].y >= e.TerWinOrgY + e.TerWinHeight ) continue;
					if ( e.frame[l].LimitY != -1 && e.frame[l].y > e.frame[l].LimitY ) continue;
					if ( e.frame[l].ScrY + e.frame[l].ScrHeight <= e.TerWinOrgY && !TextAngle ) continue;

					if ( e.frame[l].CellId > 0 )
						if ( True( e.cell[e.frame[l].CellId].flags & 16 ) )
							if ( False( e.frame[l].flags & 32768 ) ) continue;

					// The previous frame's clip is released inside this call, so only the last
					// clip is still set after the loop.
					BoxClipping = SetFrameBoxClipping( gr, l, BoxClipping, 0, 0 );

					e.frame[l].flags |= 4;

					if ( e.ParaFrame[fid].pict > 0 )
					{
						pict = e.ParaFrame[fid].pict;
						if ( pict >= 0 && pict < e.TotalFonts )
							e.TerFont[pict].DispFrame = l;
					}

					// A ParaFrame takes two slots in the RowX, RowY and RowHeight arrays, and the
					// arrays grow once RowId reaches MaxLinesPerWin.
					if ( ( !e.frame[l].empty ) && True( e.frame[l].flags & 8 ) )
					{ // ParaFrame
						e.frame[l].ScrFirstLine = e.frame[l].ScrLastLine = e.frame[l].PageFirstLine;
						if ( ( e.PaintFlag != 2 ) && ( e.PaintFlag != 3 ) )
						{
							e.frame[l].ScrFirstLine = e.frame[l].ScrLastLine = e.frame[l].PageFirstLine;
							e.frame[l].RowOffset = RowId;
							e.RowX[RowId] = 0;
							e.RowY[RowId] = e.frame[l].ScrY;
							e.RowHeight[RowId] = 0;
							RowId += 2;
							if ( RowId >= e.MaxLinesPerWin )
								ExpandRowArrays( RowId );
						}

						if ( e.PaintFlag != 2 )
						{
							if ( True( e.ParaFrame[fid].flags & 256 ) )
								DrawLineObject( gr, l, 0, 0, 0, 0, 0 );
							else if ( True( e.ParaFrame[fid].flags & 512 ) )
								DrawRectObject( gr, l, 0, 0, 0, 0, 0 );
							pict = e.ParaFrame[fid].pict;
							if ( pict > 0 && pict < e.TotalFonts && True( e.TerFont[pict].style & 128 ) )
							{
								e.TerFont[pict].PictX = e.frame[l].x;
								e.TerFont[pict].PictY = e.frame[l].y;
							}
						}
					}
					else if ( !e.frame[l].empty && True( e.frame[l].flags & 2048 ) )
					{ // PictureFrame
						DrawPictFrame( gr, l );
					}
					else if ( True( e.frame[l].flags & 8192 ) )
					{ // Footnote Marker
						DrawFootnote( gr, l, !e.InPrinting );
					}
					else
					{ // Regular Frame or Table Cell
						// The shading, background colour and flags go into shared fields that the
						// row painters read.
						e.FrameShading = e.frame[l].shading;
						e.FrameBkColor = e.frame[l].BackColor;
						e.PaintFrameFlags = e.frame[l].flags;

						// A ParaFrame with any bit of 131200, on a cell that is white or on no
						// cell, draws with no shading, and with its own background colour when it
						// has a fill pattern.
						if ( True( e.ParaFrame[fid].flags & 131200 )
						   && ( IsSameColor( e.FrameBkColor, tc.CLR_WHITE ) || e.frame[l].CellId == 0 ) )
						{
							if ( e.ParaFrame[fid].FillPattern > 0 )
								e.FrameBkColor = e.ParaFrame[fid].BackColor;
							e.FrameShading = -1;
						}

						// r, s and w hold the pixel widths of the borders under bits 1, 4 and 8,
						// so that the band above the text is filled inside them.
						s = 0; w = 0; r = 0;
						if ( True( e.frame[l].border & 1 ) )
							r = TwipsToScrY( e.frame[l].BorderWidth[0] );
						if ( True( e.frame[l].border & 4 ) )
							s = TwipsToScrY( e.frame[l].BorderWidth[2] );
						if ( True( e.frame[l].border & 8 ) )
							w = TwipsToScrY( e.frame[l].BorderWidth[3] );

						// Fill the space above the text of the frame
						if ( e.PaintFlag >= 4 && FrameToDraw( l, PaintLine )
							&& ( e.frame[l].SpaceTop - r > 0 ) && ( e.frame[l].ScrY > e.TerWinOrgY ) && ( e.frame[l].y < e.TerWinOrgY + e.TerWinHeight )
							&& LineTextAngle( -l ) == 0 )
						{
							// Frames with flag 131072 fill the band across the full width.
							if ( True( e.frame[l].flags & 131072 ) )
							{
								w = s = 0;
							}
							RECT RespondRect;
							SetRect( out RespondRect,
								e.frame[l].ScrX + s, e.frame[l].y + r,
								e.frame[l].ScrX + e.frame[l].ScrWidth - w + 1,
								e.frame[l].ScrY );

							// The band takes the highlight colour when the cell is highlighted;
							// TerTextOut gets the rectangle with no text.
							if ( HilightCellFrame( l ) == true )
								SetColor( gr, 'H', 0 );
							else
								SetColor( gr, 'T', 0 );

							if ( True( e.BkPictId ) )
								e.transparent = true;

							TerTextOut( gr, RespondRect.left, RespondRect.top, RespondRect, null, 0, null, 0 );
						}

						e.frame[l].ScrFirstLine = e.frame[l].PageFirstLine;
						if ( ( e.PaintFlag != 2 ) && ( e.PaintFlag != 3 ) )
							e.frame[l].ScrLastLine = e.frame[l].PageLastLine;
						Frame_left = e.frame[l].ScrX;
						Frame_right = e.frame[l].ScrX + e.frame[l].ScrWidth;
						Frame_top = e.frame[l].y;
						Frame_bottom = Frame_top + e.frame[l].height;
						// For the last cell of a row with flag 1048576, the drag edge is pulled in
						// by one pixel, on the left for cells with flag 131072 and on the right
						// otherwise.
						if ( e.frame[l].empty && e.frame[l].CellId > 0
						    && e.cell[e.frame[l].CellId].NextCell == -1 && True( e.frame[l].flags & 1048576 ) )
						{
							if ( True( e.frame[l].flags & 131072 ) )
								Frame_left++;
							else
								Frame_right--;
						}

						// If top of frame exceeds top of window, we're scrolled down
						if ( !e.frame[l].empty && e.frame[l].ScrY < e.TerWinOrgY && !TextAngle )
						{
							// Find the first line of the frame that is visible
							ScrTop = e.frame[l].ScrY;
							z = e.frame[l].ScrFirstLine;
							for ( ; ; )
							{
								o = ( TableLevel( z ) == e.frame[l].level )
									  ? ScrLineHeight( z, true ) : 0;
								if ( ScrTop + o > e.TerWinOrgY ) break; // found
								if ( z == e.frame[l].ScrLastLine ) break;
								ScrTop += o;
								z++;
							}

							e.frame[l].ScrHeight = e.frame[l].height - ( ScrTop - e.frame[l].ScrY );
							e.frame[l].ScrY = ScrTop;
							e.frame[l].ScrFirstLine = z;
							// BeginLine takes the first visible line of the first scrolled frame;
							// if no frame sets it, it falls back to CurLine after the loop.
							if ( e.BeginLine < 0 )
								e.BeginLine = z;
							e.frame[l].border &= ~1; // no top border
						}
						// A frame reaching below the window is cut at the window bottom, which
						// hides its bottom border.
						if ( e.frame[l].ScrY + e.frame[l].ScrHeight > e.TerWinOrgY + e.TerWinHeight && !TextAngle )
						{
							e.frame[l].ScrHeight = e.TerWinOrgY + e.TerWinHeight - e.frame[l].ScrY;
							e.frame[l].border &= ~2; // no bottom border
						}

						// These frames stretch to the window's right edge. The final frame, or one
						// on the last page, also stretches to the bottom, so the area beyond the
						// document gets painted; not a page border's box (65536), drawn on its edges, nor
						// a header or footer (4096), last on a printed page, whose fill would cover the body.
						if ( l < e.TotalFrames - 1
						    && True( e.frame[l].flags & 1 )
						    && !TextAngle && e.frame[l].ParaFrameId == 0 )
						{
							e.frame[l].ScrWidth = e.TerWinOrgX + e.TerWinWidth - e.frame[l].ScrX;
						}

						if ( ( l == e.TotalFrames - 1 || ( True( e.frame[l].flags & 256 )
						       && e.frame[l].PageNo == e.TotalPages - 1 ) )
						    && !TextAngle && False( e.frame[l].flags & ( 65536 | 4096 ) ) )
						{
							e.frame[l].ScrWidth = e.TerWinOrgX + e.TerWinWidth - e.frame[l].ScrX;
							// This writes into the frame's layout height as well as its screen
							// height.
							e.frame[l].height = e.frame[l].ScrHeight = e.TerWinOrgY + e.TerWinHeight - e.frame[l].ScrY;
						}

						e.SectLine = GetSectDisplayLine( e.CurFrame );
						// Mode 2 paints only PaintLine, as an index relative to the frame's first
						// visible line. The break then ends this stage's frame loop, so later
						// frames are not drawn.
						if ( 2 == e.PaintFlag )
						{
							if ( !e.frame[l].empty &&
							    TableLevel( PaintLine ) == e.frame[l].level &&
							    PaintLine >= e.frame[l].ScrFirstLine &&
							    PaintLine <= e.frame[l].ScrLastLine )
							{
								// Only one row to be printed and refreshed on screen
								PaintRows( gr, PaintLine - e.frame[l].ScrFirstLine, PaintLine - e.frame[l].ScrFirstLine );
								e.frame[l].border = border;
								break;
							}
						}
						else if ( 3 == e.PaintFlag )
						{
							// Mode 3 reuses PaintLine to walk the requested range, and stops the
							// frame loop once the frame holding PaintEndLine has been painted.
							for ( PaintLine = e.PaintBegLine; PaintLine <= e.PaintEndLine; PaintLine++ )
							{
								if ( !e.frame[l].empty &&
								    TableLevel( PaintLine ) == e.frame[l].level &&
								    PaintLine >= e.frame[l].ScrFirstLine &&
								    PaintLine <= e.frame[l].ScrLastLine )
								{
									PaintRows( gr, PaintLine - e.frame[l].ScrFirstLine, PaintLine - e.frame[l].ScrFirstLine );
								}
							}
							if ( !e.frame[l].empty &&
							    e.PaintEndLine >= e.frame[l].ScrFirstLine &&
							    e.PaintEndLine <= e.frame[l].ScrLastLine )
							{
								e.frame[l].border = border;
								break;
							}
						}
						else
						{
							// Frames with flag 65536 get no rows painted, only their border box
							// below.
							e.frame[e.CurFrame].RowOffset = RowId;
							if ( False( e.frame[l].flags & 65536 ) )
								PaintRows( gr, 0, 9999 );
							// Cell drag handles are created only when no stretched highlight is
							// active and the frame and TerFlags3 bits allow it: id 11 at the first
							// cell's outer edge, id 10 at each cell's edge, and id 12 along the
							// bottom. Cells with flag 131072 swap left and right, and TerFlags5
							// bits turn each kind off.
							if ( e.frame[e.CurFrame].CellId > 0
						    && ( e.HilightType == 0 || !e.StretchHilight )
						    && False( e.frame[e.CurFrame].flags & 528384 )
						    && False( e.TerFlags3 & 2 ) )
							{
								int TableRowId = e.frame[e.CurFrame].RowId;
								bool BackwardsCell = True( e.frame[e.CurFrame].flags & 131072 );
								if ( False( e.TerFlags5 & 1048576 ) )
								{
									if ( e.TableRow[TableRowId].FirstCell == e.frame[e.CurFrame].CellId )
									{
										CreateCellDragObj( 11, e.frame[l].RowId, BackwardsCell ? Frame_right : Frame_left, Frame_top, Frame_bottom );
									}
									CreateCellDragObj( 10, e.frame[l].CellId, BackwardsCell ? Frame_left : Frame_right, Frame_top, Frame_bottom );
								}
								if ( False( e.TerFlags5 & 131072 ) )
									CreateRowDragObj( 12, e.frame[l].CellId, BackwardsCell ? Frame_right : Frame_left, BackwardsCell ? Frame_left : Frame_right, Frame_bottom );

							} // End CellId Table Draw Objects
							if ( !( e.frame[l].empty ) )
							{
								// Each non-empty frame uses one row slot per visible line plus one
								// spare.
								m = e.frame[l].ScrLastLine - e.frame[l].ScrFirstLine + 1;
								RowId = RowId + m + 1;
								if ( RowId >= e.MaxLinesPerWin )
									ExpandRowArrays( RowId );
							}

							// Draw page break line
							if ( True( e.frame[l].flags & 2 ) && !e.TerArg.FittedView && False( e.TerFlags2 & 8192 ) )
							{
								// The page break line sits 2 pixels above the frame bottom and is
								// drawn only if that spot is in the window.
								z = e.frame[l].y + e.frame[l].height - 2;
								if ( z >= e.TerWinOrgY && z < e.TerWinOrgY + e.TerWinHeight )
									if ( l == e.TotalFrames - 1 && e.LastFramePage + 1 < e.TotalPages )
									{
										if ( !e.BorderShowing )
											WriteBreakLine( gr, ZenlaNia.Controls.Properties.WordProcessorResources.MSG_SOFT_PAGE_BREAK, e.TerWinOrgX, z, e.TerWinWidth, null );
									}
									else
									{
										if ( l == e.FirstPage2Frame - 1 )
										{
											if ( e.frame[l].height > 0 && !e.BorderShowing )
												DrawDottedLine( gr, e.frame[l].x, z, e.frame[l].x + e.frame[l].width, z, Color.Black );
										}
										else if ( e.EditPageHdrFtr )
											DrawLightDottedLine( gr, e.frame[l].x, z, e.frame[l].x + e.frame[l].width, z );
									}
							}
							// Draw page borders
							if ( True( e.frame[l].flags & FRAME_BORDER ) )
								DrawPageBorder( gr, l );
						}

						// Page border boxes are drawn in every paint mode, not only full paints.
						if ( True( e.frame[l].flags & 65536 ) )
							DrawPageBorderBox( gr, l );
						// Restore original border
						e.frame[l].border = border;
						// WinHeight counts visible lines across all frames, not pixels.
						if ( !e.frame[l].empty )
							e.WinHeight += e.frame[l].ScrLastLine - e.frame[l].ScrFirstLine + 1;
					}
				}   // End For b
			} // End For STAGE

			// Comments are laid out once, after all frames, and only in full paints where a frame
			// drawing reported one.
			if ( ( e.PaintFlag != 2 ) && ( e.PaintFlag != 3 ) && e.CommentsFound )
				FormatAndDrawComments( gr );

			if ( BoxClipping ) OurRestoreDC( gr, -1 );

			e.CurFrame = p;     // it may have been modified!
			// The caret was hidden and CurFrame repointed during the loop; BeginLine always ends
			// up holding a line.
			if ( e.BeginLine < 0 ) e.BeginLine = e.CurLine;
			e.EnableTransparent = false;
		}

		#endregion

		#region SetFrameBoxClipping

		/// <summary>
		/// Sets up a clipping region for frames that overflow their parent box.
		/// Returns true if clipping was applied; the caller must then
		/// call OurRestoreDC(gr, -1) to restore.
		/// </summary>
		internal bool SetFrameBoxClipping( Graphics gr, int FrameNo, bool BoxClipSet, int LeftMargin, int TopMargin )
		{
			// Returns whether a clip is now set for FrameNo. Any clip from the previous call is
			// released first: in printing by restoring the saved Graphics state, deleting the
			// region and lowering PrtStateLevel, and on screen by OurRestoreDC.
			int boxFrame = e.frame[FrameNo].BoxFrame;
			bool BoxCheck = false, SuperBox = false;

			if ( BoxClipSet )
			{
				if ( e.InPrinting )
				{
					if ( e.PrtStateLevel > 0 )
					{
						gr.Restore( e.PrtState );
						DeleteObject( e.PrtRgn );
						e.PrtRgn = IntPtr.Zero;
						e.PrtStateLevel--;
						if ( True( e.TerOpFlags2 & 128 ) )
							SelectClipRgn( gr, IntPtr.Zero );
					}
				}
				else
					OurRestoreDC( gr, -1 );
				BoxClipSet = false;
			}

			// With TerFlags7 bit 2097152, a cell or a frame inside a ParaFrame is clipped to its
			// own rectangle. SuperBox marks that it also has an enclosing box, which must then cap
			// the clip bottom.
			if ( True( e.TerFlags7 & 2097152 ) )
			{
				if ( e.frame[FrameNo].CellId > 0 || e.frame[boxFrame].ParaFrameId > 0 )
				{
					boxFrame = FrameNo;
					if ( boxFrame != e.frame[FrameNo].BoxFrame ) SuperBox = true;
					BoxCheck = true;
				}
			}
			else if ( e.frame[FrameNo].CellId > 0 && e.frame[FrameNo].ParaFrameId > 0 && FrameNo != boxFrame && boxFrame >= 0 && boxFrame < e.TotalFrames && e.frame[boxFrame].ParaFrameId > 0 )
				BoxCheck = true;

			if ( True( e.TerFlags8 & 512 ) )
				BoxCheck = false;

			if ( BoxCheck )
			{
				int ScrBoxLeft = e.frame[boxFrame].x;
				int ScrBoxTop = e.frame[boxFrame].y;
				int ScrBoxRight = e.frame[boxFrame].x + e.frame[boxFrame].width;
				int ScrBoxBottom = e.frame[boxFrame].y + e.frame[boxFrame].height;

				if ( SuperBox )
				{
					// Exclude bottom border of the enclosing box
					int SuperBoxFrame = e.frame[FrameNo].BoxFrame;
					// The enclosing box's bottom border width (BorderWidth[1]) is converted to
					// printer units or screen pixels and kept out of the clip.
					int Width = ( True( e.frame[SuperBoxFrame].border & 2 ) ) ? e.frame[SuperBoxFrame].BorderWidth[1] : 0;
					Width = ( e.InPrinting ) ? TwipsToUnitY( Width ) : TwipsToScrY( Width );
					if ( ScrBoxBottom > e.frame[SuperBoxFrame].y + e.frame[SuperBoxFrame].height - Width )
						ScrBoxBottom = e.frame[SuperBoxFrame].y + e.frame[SuperBoxFrame].height - Width;
				}

				// Clipping is applied only when the frame starts at or beyond the box's right or
				// bottom edge, or reaches one of them. With box x 100 and width 200, a frame at x
				// 250 with width 60 ends at 310 ≥ 300, so it is clipped.
				if ( e.frame[FrameNo].x >= ScrBoxRight || e.frame[FrameNo].y >= ScrBoxBottom )
					BoxClipSet = true;
				if ( e.frame[FrameNo].y + e.frame[FrameNo].height >= ScrBoxBottom ||
						e.frame[FrameNo].x + e.frame[FrameNo].width >= ScrBoxRight )
					BoxClipSet = true;

				// When showing paragraph marks don't confine frames to their box
				if ( ( False( e.InPrinting ) && ( e.ShowParaMark == true ) ) )
					BoxClipSet = false;

				if ( BoxClipSet )
				{
					// The clip starts 108 twips left of the box, while the decision above ignores
					// the left edge.
					ScrBoxLeft -= ( e.InPrinting ) ? TwipsToUnitX( 108 ) : TwipsToScrX( 108 );
					if ( e.InPrinting )
					{
						// In printing, the clip is set in logical units offset by the page
						// margins. The corners are then converted to device points for PrtRgn, and
						// PrtStateLevel counts the states saved this way.
						e.PrtState = gr.Save();
						var Box = new Point[2];
						Box[0] = new Point() { X = ScrBoxLeft + LeftMargin, Y = ScrBoxTop + TopMargin }; // Top left corner of box
						Box[1] = new Point() { X = ScrBoxRight + LeftMargin, Y = ScrBoxBottom + TopMargin }; // Bottom right corner of box
						gr.Clip = new Region( new Rectangle( Box[0].X, Box[0].Y,
								 Box[1].X - Box[0].X, Box[1].Y - Box[0].Y ) );
						LPtoDP( gr, Box );
						e.PrtRgn = Win32.CreateRectRgn( Box[0].X, Box[0].Y, Box[1].X, Box[1].Y );
						e.PrtStateLevel++;
					}
					else
					{
						IntPtr hRgn;
						int ExtResult;
						OurSaveDC( gr, out ExtResult );

						// On screen the region is in window coordinates, so the scroll origin is
						// subtracted, and right and bottom get +1 so the box's last pixel row and
						// column stay visible.
						hRgn = Win32.CreateRectRgn( ScrBoxLeft - e.TerWinOrgX, ScrBoxTop - e.TerWinOrgY,
								  ScrBoxRight + 1 - e.TerWinOrgX, ScrBoxBottom + 1 - e.TerWinOrgY );
						SelectClipRgn( gr, hRgn );
						DeleteObject( hRgn );
					}
				} // End BoxClipSet
			} // End BoxCheck

			return BoxClipSet;
		}

		#endregion

		#region FrameToDraw

		/// <summary>
		/// Returns true if a frame should be drawn in the current paint context.
		/// When a single row or a range of lines is painted, only frames holding
		/// one of those lines are drawn; otherwise every frame is drawn.
		/// </summary>
		internal bool FrameToDraw( int FrameNo, int PaintLine )
		{
			dm( "FrameToDraw" );

			if ( e.PaintFlag == 2 )
			{
				if ( !e.frame[FrameNo].empty &&
					TableLevel( PaintLine ) == e.frame[FrameNo].level &&
					PaintLine >= e.frame[FrameNo].ScrFirstLine &&
					PaintLine <= e.frame[FrameNo].ScrLastLine )
				{
					return true;
				}
			}
			else if ( e.PaintFlag == 3 )
			{
				// The loop reuses the PaintLine parameter and returns at the first line of the
				// range that lies in the frame's visible lines at its table level.
				for ( PaintLine = e.PaintBegLine; PaintLine <= e.PaintEndLine; PaintLine++ )
				{
					if ( !e.frame[FrameNo].empty &&
						TableLevel( PaintLine ) == e.frame[FrameNo].level &&
						PaintLine >= e.frame[FrameNo].ScrFirstLine &&
						PaintLine <= e.frame[FrameNo].ScrLastLine )
					{
						return true;
					}
				}
			}
			else return true;

			return false;
		}

		#endregion

		#region ClearScrForXparentWrite

		/// <summary>
		/// Clears the whole visible window area before transparent writing.
		/// </summary>
		internal bool ClearScrForXparentWrite( Graphics gr )
		{
			// Only with TerFlags2 bit 32 and paint flag 4 or 6 is the whole window cleared,
			// through ClearEOL using frame 0. The result is true whether or not anything was
			// cleared.
			if ( True( e.TerFlags2 & 32 ) && ( e.PaintFlag == 4 || e.PaintFlag == 6 ) )
			{
				e.CurFrame = 0;
				ClearEOL( gr, e.TerWinOrgX, e.TerWinOrgY, e.TerWinOrgX + e.TerWinWidth, e.TerWinOrgY + e.TerWinHeight, true );
			}
			return true;
		}

		#endregion
	}
}
