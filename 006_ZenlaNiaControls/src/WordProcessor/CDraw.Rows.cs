/*
 * Paints one frame of the document (the frame at e.CurFrame) onto a Graphics, row by row. It first
 * works out the frame's screen rectangle and puts the selection bounds in order. It then clears
 * the frame when needed and rotates the drawing surface for angled text. For each row it computes
 * the row's Y, height and X start into the shared e.RowY, e.RowHeight and e.RowX arrays. It then
 * builds a display copy of the line's text and formats, paints the left gap, bullet, text and end
 * of line, and records hilighted spans. Nearly all drawing helpers read per-line state held on e,
 * so that state is set before each line and reset at the end, where e.HilightType also gets back
 * its entry value.
 */
using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CDraw:COp
	{
		#region PaintRows

		/// <summary>
		/// Row i paints text line ScrFirstLine + i, and its positions go in slot RowOffset + i of
		/// the row arrays. Only the frame's first RowY slot is set here, so when FirstRow is above
		/// 0 that row's RowY must already hold its Y from an earlier pass.
		/// </summary>
		internal void PaintRows(Graphics gr, int FirstRow, int LastRow)
		{
			int TmpP,						// Temp value
				TmpExtra,					// Ending column to hilight
				i,							// Row loop counter
				j,							// Text line
				m,							// Generic loop counter
				len,						// Text object length
				pindex,						// Paragraph format
				ParaFlags,					// Paragraph flags
				PgndLast,					// Last row on page
				SaveWinHeight,				// Window height on entry
				TmpHilightType,				// 0=no hilight, 1=line hilight, 2=Block hilight
				TmpRow,						// Used to swap rows
				MinTableLev,				// Minimum table level for partial (hilighted) row
				FirstLevel,					// Frame table level
				FirstIndent,ExtCharSpaceW,	// Used for bullets
				FrameExtraHeight,			// Space to fill down to the bottom of the frame
				BaseHeight,TmpHeight,		// Line height without spacing
				LineT,						// Temp y position
				LeftLine,					// Left position of the line
				ScrX,ScrY,					// Start of frame
				ScrRight,ScrBot,			// Bottom/right of frame
				LineWidth2,					// For center and justify
				CurFirstRow,				// Top of current row
				SpcBef,SpcAft,ParaSpcBef,ParaSpcAft; // Line spacing
			int TmpHilightBegRow = 0;		// Beginning line of hilighted
			int TmpHilightEndRow = 0;		// Ending line of hilighted
			int TmpHilightBegCol = 0;		// Beginning column of hilighted
			int TmpHilightEndCol = 0;		// Ending column of hilighted
			int MinTableCell = -1;			// Minimum table cell for partial (hilighted) row
			int MaxTableCell = -1;			// Maximum table cell for partial (hilighted) row
			int ParaShade;					// Paragraph shading
			Color ParaBkColor;				// Paragraph background color
			COp.RECT BoxRect = default(COp.RECT); // Coordinates of line box
			char OnChar;					// Last char on line
			char ColorType;					// Color type for the left space
			string TmpFace;					// Temp font
			// Lets one row that runs past the window bottom be painted once as a partial row; a
			// second such row ends the loop.
			bool PartialRowShown = false;	// Row extending below the window was painted
			bool TableHilight = false;		// Table hilighted
			bool HasClearEOL = false;		// Paragraph has shading or background color
			bool HilightInOneCell = false;	// Hilight within one cell
			bool HighlightFullCell = false; // Full cell highlight
			bool ClearFrame = false;		// Clear the whole frame first
			bool ForceClearEol;				// Right to left or rotated text
			bool HasBullet;					// Line has bullet
			bool mbcs;						// Use symbol font for the paragraph mark
			bool alignRight;				// Align text to the right

			dm("PaintRows");
			// e.WinHeight is overwritten with row counts below in non-page mode, so its entry
			// value is kept to restore it.
			SaveWinHeight = e.WinHeight;
			// e.HilightType may be switched off for a one-character selection just below, and is
			// restored from this copy at the end.
			TmpHilightType = e.HilightType;
			// A block selection of exactly one character (same row, end column one past the begin
			// column) is not drawn when a picture was clicked.
			if (e.HilightType == 2 && e.PictureClicked && e.HilightBegRow == e.HilightEndRow && e.HilightBegCol == e.HilightEndCol - 1) e.HilightType = 0;
			// The same one-character selection is also not drawn when that character's font has
			// style bit 0x80 set.
			if (e.HilightType == 2 && e.HilightBegRow == e.HilightEndRow && e.HilightBegCol == e.HilightEndCol - 1)
			{
				i = GetCurCfmt(e.HilightBegRow,e.HilightBegCol);
				if(True(e.TerFont[i].style & 0x80)) e.HilightType = 0;
			}
			if (FirstRow < 0) FirstRow = 0;
			// Frame screen rectangle; the bottom is clipped so it never passes the frame's own y +
			// height.
			ScrX = e.frame[e.CurFrame].ScrX;
			e.TsFrameY = e.frame[e.CurFrame].ScrY;
			ScrY = e.frame[e.CurFrame].ScrY;
			ScrRight = ScrX + e.frame[e.CurFrame].ScrWidth;
			ScrBot = ScrY + e.frame[e.CurFrame].ScrHeight;
			if (ScrBot > e.frame[e.CurFrame].y + e.frame[e.CurFrame].height) ScrBot = e.frame[e.CurFrame].y + e.frame[e.CurFrame].height;
			// A paragraph frame on the first page, unrotated and not in fitted view, is cut at the
			// first page height less the bottom border when borders show. LimitY and height are
			// written back so later code sees the cut; for example, FirstPageHeight 1000 with a
			// 40-unit border gives ScrBot 960.
			if (e.CurFrame < e.FirstPage2Frame && e.frame[e.CurFrame].ParaFrameId > 0 && ScrBot > e.FirstPageHeight && e.ScrFrameAngle == 0 && !e.TerArg.FittedView)
			{
				e.frame[e.CurFrame].LimitY = ScrBot = e.FirstPageHeight - (e.BorderShowing ? UnitToScrY(e.BotBorderHeight) : 0);
				e.frame[e.CurFrame].height = ScrBot - e.frame[e.CurFrame].y;
			}
			PgndLast = e.frame[e.CurFrame].PageLastLine;
			// The last page line steps back one when it has line info bit 0x20, unless it is also
			// the frame's first line.
			if (PgndLast < e.TotalLines && LineInfo(PgndLast, 0x20) && PgndLast > e.frame[e.CurFrame].PageFirstLine) PgndLast--;
			// These copies of the frame's cell, row and height are read by the drawing helpers,
			// and are zeroed again at the end.
			e.FrameCellId = e.frame[e.CurFrame].CellId;
			e.FrameRowId = e.frame[e.CurFrame].RowId;
			e.FrameHeight = e.frame[e.CurFrame].height;
			e.ScrFrameAngle = 0;
			FirstLevel = e.frame[e.CurFrame].level;
			LeftLine = ScrX;
			// Transparency comes from frame flag 0x10, a background picture or TerFlags2 bit 0x20;
			// ClearEOL gets its inverse as the fill flag.
			e.EnableTransparent = True(e.frame[e.CurFrame].flags & 0x10);
			if (True(e.BkPictId)) e.EnableTransparent = true;
			if (True(e.TerFlags2 & 0x20)) e.EnableTransparent = true;
			e.FullCellHilight = false;
			int rowOffSet = e.frame[e.CurFrame].RowOffset;
			if (e.PaintFlag != 2)
			{
				// Not written when PaintFlag is 2; outside page mode the first row is moved up by
				// the window's scroll offset.
				e.RowY[rowOffSet] = ScrY;
				if (!e.TerArg.PageMode) e.RowY[rowOffSet] -= e.WinYOffset;
			}
			// Runs once; each break below jumps straight to the frame border drawing and state
			// reset after the loop.
			do
			{
				// A zero-width or zero-height frame paints no rows, unless it is a one-line frame
				// whose line carries the header/footer paragraph flag.
				if ((e.frame[e.CurFrame].ScrWidth == 0 || e.frame[e.CurFrame].ScrHeight == 0) && 
					(e.frame[e.CurFrame].PageFirstLine != PgndLast || PgndLast < 0 || PgndLast >= e.TotalLines || False(e.PfmtId[e.text[PgndLast].pfmt].flags & PAGE_HDR_FTR)))
				{
					break;
				}
				if (e.frame[e.CurFrame].CellId > 0)
				{
					i = e.frame[e.CurFrame].CellId;
					if (True(e.cell[i].flags & 0x400000)) break;
				}
				// The selection is copied and adjusted for tables into locals, so e's own
				// selection bounds stay as they are.
				if (e.HilightType != 0) 
				{
					TmpHilightBegRow = e.HilightBegRow;
					TmpHilightEndRow = e.HilightEndRow;
					TmpHilightBegCol = e.HilightBegCol;
					TmpHilightEndCol = e.HilightEndCol;
					AdjustBlockForTable(ref TmpHilightBegRow,ref TmpHilightBegCol,ref TmpHilightEndRow,ref TmpHilightEndCol,false);
					// A block selection is ordered as (row, column) pairs, so a row swap carries
					// the columns along. For example, begin (5,10) and end (3,2) become begin
					// (3,2) and end (5,10). Columns swap on their own only when both ends are on
					// one row.
					if (e.HilightType == 2)
					{
						if (TmpHilightBegRow > TmpHilightEndRow)
						{
							TmpRow = TmpHilightEndRow;
							TmpHilightEndRow = TmpHilightBegRow;
							TmpHilightBegRow = TmpRow;
							TmpP = TmpHilightEndCol;
							TmpHilightEndCol = TmpHilightBegCol;
							TmpHilightBegCol = TmpP;
						}
						if (TmpHilightBegRow == TmpHilightEndRow && TmpHilightBegCol > TmpHilightEndCol)
						{
							TmpP = TmpHilightEndCol;
							TmpHilightEndCol = TmpHilightBegCol;
							TmpHilightBegCol = TmpP;
						}
					}
					else
					{
						// For line hilight, rows and columns are ordered independently of each
						// other.
						if (TmpHilightBegRow > TmpHilightEndRow)
						{
							TmpRow = TmpHilightEndRow;
							TmpHilightEndRow = TmpHilightBegRow;
							TmpHilightBegRow = TmpRow;
						}
						if (TmpHilightBegCol > TmpHilightEndCol)
						{
							TmpP = TmpHilightEndCol;
							TmpHilightEndCol = TmpHilightBegCol;
							TmpHilightBegCol = TmpP;
						}
					}
					MinTableLev = MinTableLevel(TmpHilightBegRow,TmpHilightEndRow);
					MinTableCell = MaxTableCell = LevelCell(MinTableLev,TmpHilightBegRow);
					MaxTableCell = LevelCell(MinTableLev,TmpHilightEndRow);
					TableHilight = TableHilighted();
					// The selection counts as inside one cell only when both ends fall in the same
					// cell with an id above 0.
					if (MinTableCell == MaxTableCell && MinTableCell > 0) HilightInOneCell = true;
					HighlightFullCell = false;
					// Looks from the page's last line toward the selection end for the first line
					// with info bit 0x10; whole-cell hilight is set if that line is selected.
					for (i = PgndLast; i < TmpHilightEndRow; i++)
					{
						if (LineInfo(i, 0x10))
						{
							if (LineSelected(i)) HighlightFullCell = true;
							break;
						}
					}
				}
				if (e.frame[e.CurFrame].empty) ClearFrame = true;
				// Full paints (PaintFlag 4 or more) of a rotated cell also clear the whole frame
				// first.
				if (e.PaintFlag >= 4 && e.frame[e.CurFrame].CellId > 0 && LineTextAngle(-e.CurFrame) != 0) ClearFrame = true;
				if (ClearFrame)
				{
					Color SaveBkColor = e.FrameBkColor;
					bool UseBorderColor = false;
					int FrameCell = e.frame[e.CurFrame].CellId;
					int CellFirstLine = e.cell[FrameCell].FirstLine;
					// The page border color fills the frame when it has a border and either there
					// is no background picture or TerFlags2 bit 0x10 is clear.
					if (True(e.frame[e.CurFrame].flags & FRAME_BORDER) && (False(e.BkPictId) || False(e.TerFlags2 & 0x10))) UseBorderColor = true;
					// The cell is painted fully hilighted when its first line lies in the selected
					// rows and is selected, the selection spans more than one cell, and frame
					// flags1 bit 1 is set.
					if (FrameCell > 0 && True(e.frame[e.CurFrame].flags1 & 1) && e.HilightType != 0 && !HilightInOneCell && CellFirstLine >= e.HilightBegRow && CellFirstLine <= e.HilightEndRow && LineSelected(CellFirstLine)) e.FullCellHilight = true;
					if (UseBorderColor) e.FrameBkColor = e.PageBorderColor;
					else SetColor(gr,'T',0);
					// A rotated cell is cleared over the frame's whole rectangle; other frames are
					// cleared from the first row's Y down to ScrBot.
					if (FrameCell > 0 && e.cell[FrameCell].TextAngle > 0) ClearEOL(gr,e.frame[e.CurFrame].x,e.frame[e.CurFrame].y,e.frame[e.CurFrame].x + e.frame[e.CurFrame].width,e.frame[e.CurFrame].height,!e.EnableTransparent);
					else ClearEOL(gr,ScrX,e.RowY[rowOffSet],ScrRight,ScrBot - e.RowY[rowOffSet],!e.EnableTransparent);
					if (UseBorderColor) e.FrameBkColor = SaveBkColor;
					e.FullCellHilight = false;
					// An empty frame has no rows to paint once cleared.
					if (e.frame[e.CurFrame].empty) break;
				}
				if (e.frame[e.CurFrame].CellId > 0) e.ScrFrameAngle = e.cell[e.frame[e.CurFrame].CellId].TextAngle;
				else if (e.frame[e.CurFrame].ParaFrameId > 0) e.ScrFrameAngle = e.ParaFrame[e.frame[e.CurFrame].ParaFrameId].TextAngle;
				// For angled text the surface is rotated when the OS allows it, and ScrRight and
				// ScrBot are swapped for the turned axes.
				if (e.ScrFrameAngle > 0)
				{
					if (tc.OSCanRotate) FrameRotateDC(gr,e.CurFrame);
					SwapInts(ref ScrRight,ref ScrBot);
				}

				for (i = FirstRow; i <= LastRow; i++)
				{
					FrameExtraHeight = 0;
					j = e.frame[e.CurFrame].ScrFirstLine + i;
					// In page mode, a line at a different table level than the frame, or of another
					// paragraph frame, takes no space. The next row gets the same Y, and the row
					// arrays are grown before index i+1 is written.
					if (e.TerArg.PageMode && j < e.TotalLines && (TableLevel(j) != FirstLevel || e.text[j].fid != e.frame[e.CurFrame].ParaFrameId))
					{
						// The row arrays are grown first, because slot i+1 is written here.
						if (rowOffSet + i + 1 >= e.MaxLinesPerWin) ExpandRowArrays(rowOffSet + i + 1);
						e.RowY[rowOffSet + i + 1] = e.RowY[rowOffSet + i];
						e.RowHeight[rowOffSet + i] = 0; 
						continue;
					}

					/* Clear everything for next line */
					e.TextBorder = 0;
					e.ParaBoxColor = tc.CLR_AUTO;
					e.BoxLeft = e.BoxRight = 0;
					e.ParaShading = ParaShade = 0;
					e.SpaceBef = e.SpaceAft = e.ScrYOffset = 0;
					e.ParaSpcBef = e.ParaSpcAft = 0;
					e.ShadeBegin = e.CharBoxLeft = e.CharBoxRight = e.bullet = e.ShadeEnd = e.CommentBegin = e.CommentEnd = false;
					e.ExpandLineFmt = false;
					e.ScrRtl = j >= 0 && j < e.TotalLines && True(e.text[j].flags2 & 32);
					e.CurScrSeg = e.TotalScrSeg = 0;
					ExtCharSpaceW = 0;
					// Right-to-left or rotated lines always clear to the end of the line, even
					// when the text already reaches ScrRight.
					ForceClearEol = e.ScrRtl || e.ScrFrameAngle > 0;
					if (j < e.TotalLines) e.CurPfmt = e.text[j].pfmt;
					else e.CurPfmt = 0;

					e.TabFlags = 0;
					OnChar = '\0';
					FirstIndent = 0;
					e.ParaBackColor = ParaBkColor = tc.CLR_WHITE; 
					e.ParaBoxSpace = 20;
					e.ParaBoxSpaceTop = e.ParaBoxSpaceBot = 0;
					// Past the page's last line or the end of the text, the rest of the frame down
					// to ScrBot is cleared and painting stops. Outside page mode, WinHeight
					// becomes the number of rows painted.
					if (j > PgndLast || j >= e.TotalLines) 
					{
						if (!e.TerArg.PageMode) e.WinHeight = i;
						if (e.RowY[rowOffSet + i] < ScrBot && e.ScrFrameAngle == 0) 
						{
							LineT = 0;
							// Adds one pixel to the clear when the frame bottom is exactly the
							// window bottom.
							if (ScrBot == e.TerWinOrgY + e.TerWinHeight) LineT = 1;
							ClearEOL(gr,ScrX,e.RowY[rowOffSet + i],ScrRight,ScrBot - e.RowY[rowOffSet + i] + LineT,!e.EnableTransparent);
							if (!e.TerArg.PageMode && e.WinHeight < SaveWinHeight) e.WinHeight = SaveWinHeight; 
						}
						break;
					}
					if (j < e.TotalLines) pindex = e.text[j].pfmt;
					else pindex = 0;
					// In page mode the fields take the page of the frame painted: a header or footer stands on each page.
					if(LineInfo(j,0x4000)) UpdateDynField(j,!e.TerArg.PageMode ? 0 : e.CurFrame >= e.FirstPage2Frame ? e.FirstFramePage + 1 : e.FirstFramePage);
					if (j < e.TotalLines) CompressCfmt(j);
					// The arrays are grown before slot i+1 is used for the next row's Y.
					if (rowOffSet + i + 1 >= e.MaxLinesPerWin) ExpandRowArrays(rowOffSet + i + 1);
					// Also returns BaseHeight, the line height without spacing, which bullets and
					// line symbols use as their height.
					e.RowHeight[rowOffSet + i] = GetLineHeight(j,out BaseHeight,out TmpHeight);
					// On the last line of a paragraph frame (frame flag 0x800000) that has a box,
					// shading or a non-white background, the gap down to ScrBot is added to the
					// row. For example, RowY 100, height 20 and border space 5 give LineT 125;
					// with ScrBot 160, FrameExtraHeight is 35.
					if (True(e.frame[e.CurFrame].flags & 0x800000) && (j + 1 >= e.TotalLines || e.text[j].fid != e.text[j + 1].fid))
					{
						if (True(e.PfmtId[pindex].flags & PARA_BOX) || e.PfmtId[pindex].shading > 0 || !IsSameColor(e.PfmtId[pindex].BkColor,tc.CLR_WHITE))
						{
							LineT = e.RowY[rowOffSet + i] + e.RowHeight[rowOffSet + i] + TwipsToScrY(e.PfmtId[pindex].BorderSpace);
							if (LineT < ScrBot) FrameExtraHeight = ScrBot - LineT;
						}
					}
					if (e.TerArg.PageMode && e.text[j].height == 0) e.RowHeight[rowOffSet + i] = 0;
					e.DispTextHt = e.RowHeight[rowOffSet + i];
					if (e.TerArg.WordWrap)
					{
						// RowX is relative to the frame left (ScrX is added later), while LeftLine
						// becomes an absolute X at the paragraph's left indent.
						e.RowX[rowOffSet + i] = LeftLine = e.frame[e.CurFrame].SpaceLeft + e.PfmtId[pindex].LeftIndent;
						if (True(e.text[j].flags & 4))
						{
							// When line flag 4 is set, the first-line indent and any bullet width
							// are added to the start and the bullet is noted for drawing.
							e.RowX[rowOffSet + i] += GetFirstIndent(j,out FirstIndent,out HasBullet,out ExtCharSpaceW,true);
							e.bullet = HasBullet;
						}
						// A negative (hanging) first indent moves the left edge further left.
						if (e.PfmtId[pindex].FirstIndent < 0) LeftLine += e.PfmtId[pindex].FirstIndent;
						LeftLine += ScrX;
						ParaFlags = e.PfmtId[pindex].flags;
						if(True(ParaFlags & PARA_BOX)) SetParaBorder(j);
						// Box edges sit 50 twips outside the left and right indents.
						e.BoxLeft = ScrX + e.frame[e.CurFrame].SpaceLeft + e.PfmtId[pindex].LeftIndent - TwipsToScrX(50);
						if (e.PfmtId[pindex].FirstIndent < 0) e.BoxLeft += e.PfmtId[pindex].FirstIndent;
						e.BoxRight = ScrX + e.frame[e.CurFrame].SpaceLeft + TerWrapWidth(j,-1) - e.PfmtId[pindex].RightIndent + TwipsToScrX(50);
						// Shading begin and end flags also decide whether the box spacing applies
						// at the top and bottom of this line.
						if (True(e.text[j].flags2 & 0x2000)) e.ShadeBegin = true;
						if (True(e.text[j].flags2 & 0x4000)) e.ShadeEnd = true;
						e.ParaBoxSpace = e.PfmtId[pindex].BorderSpace;
						if (True(e.text[j].flags2 & 0x2000)) e.ParaBoxSpaceTop = e.ParaBoxSpace; 
						if (True(e.text[j].flags2 & 0x4000)) e.ParaBoxSpaceBot = e.ParaBoxSpace;
						e.ParaBoxColor = e.PfmtId[pindex].BorderColor;
						if (!e.TerArg.PageMode && True(e.text[j].tabw) && True(e.text[j].tabw.type & 0x10)) e.TextBorder |= 2;
						ParaShade = e.PfmtId[pindex].shading;
						ParaBkColor = e.PfmtId[pindex].BkColor; 
						// Non-zero shading or a non-white background means the left gap and the
						// line end are painted with the paragraph color.
						if (ParaShade > 0 || ParaBkColor != tc.CLR_WHITE) HasClearEOL = true;
						else HasClearEOL = false;

						/* Right/Decimal/Center align text in line area */
						alignRight = false;
						// A right-to-left line with flags2 bit 256 aligns right unless paragraph
						// bits 0x802 or TerFlags6 bit 0x40000000 are set; otherwise paragraph bit
						// 2 decides.
						if (e.ScrRtl && True(e.text[j].flags2 & 256))
						{
							alignRight = true;
							if (True(ParaFlags & 0x802)) alignRight = false;
							if (True(e.TerFlags6 & 0x40000000)) alignRight = false;
						}
						else if (True(ParaFlags & 2)) alignRight = true;

						if (True(ParaFlags & 1) | alignRight)
						{
							// Centered or right-aligned lines move only when they have neither
							// line info 0x400 nor flag 0x20000000, or when one of the tab-frame
							// cases below applies.
							bool skipChecking = !LineInfo(j, 0x400) && False(e.text[j].flags & 0x20000000);
							int TabFrameWidth = 0;
							// A tab frame at character position 0 allows alignment, and its screen
							// width is kept out of the free space.
							if (False(skipChecking) && True(e.text[j].tabw) && e.text[j].tabw.FrameCharPos == 0)
							{
								skipChecking = true;
								TabFrameWidth = e.text[j].tabw.FrameScrWidth;
							}
							if (False(skipChecking) && LineInfo(j,0x400))
							{
								int scrWrapWidth = TerWrapWidth(j,-1);
								int pRightIndent = e.PfmtId[pindex].RightIndent;
								int frmX = UnitToScrX(e.text[j].tabw.FrameX);
								/* If (line is line field) and (frame is past end or needs clip at end), allow centering */
								if (e.text[j].tabw.FrameCharPos >= e.text[j].len || frmX > scrWrapWidth - pRightIndent) 
								{
									if (frmX < scrWrapWidth - pRightIndent) TabFrameWidth = scrWrapWidth - pRightIndent - frmX;
									skipChecking = true;
								}
							}

							/* Adjust left position */
							if (True(skipChecking))
							{
								bool useSideBearingHilite = True(e.text[j].flags2 & 32) && False(ParaFlags & 1);
								// Free space is the wrap width less the left offset, right indent,
								// text width and tab frame width. For example, 600 − 40 − 20 − 300
								// − 0 = 240: centered lines move 120, right-aligned lines move
								// 240, and no space means no move.
								LineWidth2 = TerWrapWidth(j,-1) - (e.RowX[rowOffSet + i] - e.frame[e.CurFrame].SpaceLeft) - e.PfmtId[pindex].RightIndent - GetLineWidth2(j,true,useSideBearingHilite,true) - TabFrameWidth;
								if (LineWidth2 > 0)
								{
									if (True(e.PfmtId[pindex].flags & 1)) e.RowX[rowOffSet + i] = e.RowX[rowOffSet + i] + LineWidth2 / 2;
									else e.RowX[rowOffSet + i] = e.RowX[rowOffSet + i] + LineWidth2;
								}
							}
						}
						if (e.TerArg.PageMode && True(e.text[j].flags & 0x20000000) && True(e.text[j].tabw) && e.text[j].tabw.count > 0)
						{ // Tab right indent = Tab position
							e.RowX[rowOffSet + i] += TwipsToScrX(e.text[j].tabw.width[0]);
						}
					}
					else e.RowX[rowOffSet + i] = 0;
					// Space before an object is cleared in the text color with the text border
					// suppressed, and the row is pushed down by it unless PaintFlag is 2.
					TmpP = GetObjSpcBef(j,true);
					if (TmpP > 0)
					{
						int saveTextBorder = e.TextBorder;
						e.TextBorder = 0;
						SetColor(gr,'T',0);
						ClearEOL(gr, ScrX, e.RowY[rowOffSet + i], ScrRight, TmpP, !e.EnableTransparent);
						if (e.PaintFlag != 2) e.RowY[rowOffSet + i] += TmpP;
						e.TextBorder = saveTextBorder;
					}
					GetLineSpacing2(j,e.RowHeight[rowOffSet + i],out SpcBef,out SpcAft,out ParaSpcBef,out ParaSpcAft,true);
					e.SpaceBef = SpcBef;
					e.SpaceAft = SpcAft;
					e.ParaSpcBef = ParaSpcBef;
					e.ParaSpcAft = ParaSpcAft;
					// The next row starts after this row's height plus its space before and after.
					e.RowY[rowOffSet + i + 1] = e.RowY[rowOffSet + i] + e.RowHeight[rowOffSet + i];
					e.RowY[rowOffSet + i + 1] += e.SpaceBef + e.SpaceAft;
					if(e.TerArg.PageMode) 
					{
						// In page mode the next Y comes from ScrLineHeight. ScrYOffset takes the
						// difference (not below −1) and RowHeight is reset so height plus spacing
						// fills the gap. For example, Y 100, line height 30, height 20 and spacing
						// 4+4 give next Y 130, ScrYOffset 2 and RowHeight 22.
						e.RowY[rowOffSet + i + 1] = e.RowY[rowOffSet + i] + ScrLineHeight(j,false);
						e.ScrYOffset = e.RowY[rowOffSet + i + 1] - e.RowHeight[rowOffSet + i] - e.SpaceBef - e.SpaceAft - e.RowY[rowOffSet + i];
						if(e.ScrYOffset < -1) e.ScrYOffset = -1;
						e.RowHeight[rowOffSet + i] = e.RowY[rowOffSet + i + 1] - e.RowY[rowOffSet + i] - e.SpaceBef - e.SpaceAft;
					}
					if (FrameExtraHeight > 0) e.RowY[rowOffSet + i + 1] += FrameExtraHeight;
					if (e.TerArg.PageMode && e.frame[e.CurFrame].LimitY != -1 && e.RowY[rowOffSet + i + 1] > ScrBot && e.SpaceAft > 0 && e.ScrFrameAngle == 0)
					{ // Take out spaceaft at end of frame
						// The amount by which the next Y overruns ScrBot is taken off the space
						// after, which never goes below zero.
						TmpP = e.RowY[rowOffSet + i + 1] - ScrBot;
						e.SpaceAft -= TmpP;
						if (e.SpaceAft < 0) e.SpaceAft = 0;
					}

					// A row, other than the first, that ends below the window bottom is painted
					// once as partial when more than a quarter of ScrResY remains from its top to
					// ScrBot. Otherwise the rest is cleared and the loop ends.
					if (e.RowY[rowOffSet + i + 1] > e.TerWinOrgY + e.TerWinHeight && i != 0 && e.ScrFrameAngle == 0)
					{
						if (ScrBot - e.RowY[rowOffSet + i] > e.ScrResY / 4 && !PartialRowShown) PartialRowShown = true;
						else
						{
							if (!e.TerArg.PageMode) e.WinHeight = i + 1;
							if (e.RowY[rowOffSet + i] < ScrBot)
							{
								e.TextBorder = 0;
								e.SpaceAft = e.SpaceBef = 0;
								ClearEOL(gr,ScrX,e.RowY[rowOffSet + i],ScrRight,ScrBot - e.RowY[rowOffSet + i] + FrameExtraHeight,!e.EnableTransparent);
							}
							break;
						}
					}
					// In a height-limited page-mode frame, a row other than the first whose text
					// (less its space after) crosses ScrBot is not painted; the rest of the frame
					// is cleared instead.
					if (e.TerArg.PageMode && e.frame[e.CurFrame].LimitY != -1 && e.RowY[rowOffSet + i + 1] - e.SpaceAft > ScrBot && e.ScrFrameAngle == 0 && i > 0)
					{
						if (e.RowY[rowOffSet + i] < ScrBot)
						{
							e.TextBorder = e.SpaceAft = e.SpaceBef = 0;
							ClearEOL(gr,ScrX,e.RowY[rowOffSet + i],ScrRight,ScrBot - e.RowY[rowOffSet + i] + FrameExtraHeight,!e.EnableTransparent);
						}
						break;
					}
					if (True(e.TerFlags2 & 0x20) && e.PaintFlag != 4)
					{ // Clear whole row in one shot
						ClearEOL(gr,ScrX,e.RowY[rowOffSet + i],ScrRight,e.RowY[rowOffSet + i + 1] - e.RowY[rowOffSet + i] + FrameExtraHeight,true);
					}
					CurFirstRow = e.RowY[rowOffSet + i];
					// PaintFlag 2 and 3 leave the frame's recorded last painted line as it was.
					if (e.PaintFlag != 2 && e.PaintFlag != 3) e.frame[e.CurFrame].ScrLastLine = j;
					// The caret line's Y is stored relative to the window origin.
					if (e.CurLine == j) e.CurLineY = CurFirstRow - e.TerWinOrgY;
					if (e.TerArg.WordWrap && e.TerArg.PrintView && !e.TerArg.PageMode)
					{
						int Lnum;
						// In print view outside page mode, the line just before the first line of
						// a page whose flags bit 1 is clear draws text border 2, unless its tab
						// info has type bits 6.
						for (Lnum = 0;Lnum < e.TotalPages;Lnum++) if (e.PageInfo[Lnum].FirstLine - 1 == j && False(e.PageInfo[Lnum].flags & 1)) break;
						if (Lnum < e.TotalPages)
						{
							if (False(e.text[j].tabw) || False(e.text[j].tabw.type & 6)) e.TextBorder = 2;
						}
					}
					if (True(e.text[j].tabw) && True(e.text[j].tabw.type & 0x4000)) // Frame page num
						UpdateDynField(j,e.CurFrame >= e.FirstPage2Frame ? e.FirstFramePage + 1 : e.FirstFramePage);
					// Lines whose flags2 bit 1 is clear are spell checked before they are drawn.
					if (DoAutoSpellCheck() && False(e.text[j].flags2 & 1)) AutoSpellCheck(j);
					var text = e.text[j].txt;
					len = e.text[j].len;
					// With paragraph marks shown, the line's final character is cut from the drawn
					// length and kept in OnChar. The end-of-line code below uses it, and a value
					// of 20 writes the section break text.
					if (e.TerArg.WordWrap && len > 0 && e.ShowParaMark && True(e.text[j].flags & 0x800)) 
					{
						len--;
						OnChar = text[len];
					}
					// Without shown marks, and not right to left, trailing spaces are dropped; for
					// example, "ab  " draws 2 characters. A space in a font with FieldId 2 stops
					// the trim. A final paragraph, cell or 15 character is dropped only when
					// TerFlags7 bit 0x4000 is clear and TerOpFlags2 bit 0x2000000 is set.
					while (len > 0 && !e.ShowParaMark && !e.ScrRtl)
					{
						if (text[len - 1] != ' ')
						{
							if (True(e.TerFlags7 & 0x4000)) break;
							if (False(e.TerOpFlags2 & 0x2000000)) break;
							if (text[len - 1] != e.ParaChar && text[len - 1] != e.CellChar &&
								text[len - 1] != 15) break;
						}
						else if (e.text[j].fmt != null && e.TerFont[e.text[j].fmt[len - 1]].FieldId == 2) break;
						len--;
					}

					/* Check if tabs */
					if (!e.TerArg.WordWrap && e.text[j].fmt == null)
					{
						for (m = 0;m < len;m++) if (text[m] == '\t') break;
						if (m != len) ExpandCfmt(j);
					}
					if (e.text[j].fmt != null) e.TempCfmt = e.text[j].fmt;

					if (e.TerArg.WordWrap && len > 0 && !e.ShowParaMark && True(e.text[j].flags & 0x20000881))
					{
						e.ExpandLineFmt = true;
					}
					// Check last char of line for symbol font setting eg use Symbol for last character reserved for paragraph mark
					mbcs = True(e.TerFlags2 & 0xC00000) || e.mbcs;
					// The formats are copied into a separate array (one slot longer than the drawn
					// length), so the last entry can take a symbol font without changing the
					// line's own formats.
					if (mbcs && e.TerArg.WordWrap && len > 0 && e.ShowParaMark && True(e.text[j].flags & 0x881))
					{
						if (e.text[j].fmt != null)
						{
							e.LineCfmt = new ushort[len + 1];
							for (m = 0;m < len;m++) e.LineCfmt[m] = e.text[j].fmt[m];
							e.TempCfmt = e.LineCfmt;
						}
						e.ExpandLineFmt = true;
					}
					if (e.ScrRtl) e.ExpandLineFmt = true;
					// A shown mark character whose font has CharSet above 2 also needs
					// per-character formats.
					if(!e.ExpandLineFmt && len > 0 && e.ShowParaMark && (text[len - 1] == e.ParaChar || text[len - 1] == e.CellChar || text[len - 1] == 15))
					{
						int symFontId;
						if (e.text[j].fmt == null) symFontId = e.text[j].UniFmt;
						else symFontId = e.text[j].fmt[len - 1];
						if (e.TerFont[symFontId].CharSet > 2) e.ExpandLineFmt = true;
					}
					/* Expand line fmt */
					if (e.ExpandLineFmt && e.text[j].fmt == null)
					{
						e.LineCfmt = new ushort[len + 1];
						for (m = 0;m < len;m++) e.LineCfmt[m] = e.text[j].UniFmt;
						e.TempCfmt = e.LineCfmt;
					}

					/* Convert/expand line or lastchar fmts */
					if(e.ExpandLineFmt || e.text[j].fmt != null)
					{
						e.LineText = new char[len + 1];
						for(m = 0; m < len;m++)
						{
							if (text[m] == 23) e.LineText[m] = '-';
							else if (text[m] == 14) e.LineText[m] = ' ';
							else if (text[m] == 6)
							{
								if (e.ShowParaMark) e.LineText[m] = '\u00ac';
								else if (m == len - 1) e.LineText[m] = '-';
								else e.LineText[m] = text[m];
								e.HasOptionalHyph = true;
							}
							else if (text[m] == 28) // Optional break char
							{
								if (e.ShowParaMark) e.LineText[m] = '\u0095';
								else e.LineText[m] = text[m]; 
							}
							else e.LineText[m] = text[m];
						}
						text = e.LineText;
						// Check last char of line for symbol font setting eg use Symbol for last character reserved for paragraph mark
						if (mbcs && e.ShowParaMark && len > 0 && (text[len - 1] == e.ParaChar || text[len - 1] == e.CellChar || text[len - 1] == 15))
						{
							// The mark character gets a new font based on its own, with face Arial
							// or Symbol and size in points from TwipsSize / 20. For character 15
							// the Symbol size drops 3 points: 240 twips is 12 pt, then 9 pt,
							// passed on as 180 twips.
							int LastFont = e.TempCfmt[len - 1];
							TmpFace = "Arial";
							int FontSize = e.TerFont[LastFont].TwipsSize / 20;
							bool doSymFont = false;
							if (mbcs)
							{
								if(text[len - 1] == e.ParaChar && True(e.TerFlags2 & 0x400000)) TmpFace = "Symbol";
								if(text[len - 1] == 15 && True(e.TerFlags2 & 0x800000))
								{
									TmpFace = "Symbol";
									if(FontSize > 3) FontSize -= 3;
								}
								doSymFont = true;
							}
							else if (e.TerFont[LastFont].CharSet > 2) doSymFont = true;
							if (doSymFont) e.TempCfmt[len - 1] = (ushort)GetNewFont(gr,LastFont,TmpFace,FontSize * 20,0,e.TerFont[LastFont].TextColor,e.TerFont[LastFont].TextBkColor,
								e.TerFont[LastFont].UlineColor,0,0,0,1,0,0,0,0,null,0,1,0,e.TerFont[LastFont].TextAngle);
						}
					}

					e.pLineCharWidth = GetLineCharWidth(j);
					e.pScrSeg = null;
					TmpP = 0;
					// Right-to-left lines are split into screen segments, and TotalScrSeg holds
					// their count.
					if (e.ScrRtl) e.pScrSeg = GetLineSeg(j,e.pLineCharWidth,out TmpP,e.RowX[rowOffSet + i]);
					e.TotalScrSeg = TmpP;

					/* Draw line */
					TmpP = TmpExtra = -1;
					e.FullCellHilight = false;
					if (e.HilightType != 0 && j >= TmpHilightBegRow && j <= TmpHilightEndRow && LineSelected(j))
					{
						if (e.HilightType == 1)
						{
							// Line hilight covers the whole row; 9999 stands past any column.
							TmpP = 0;
							TmpExtra = 9999;
						}
						else if (e.HilightType == 2)
						{
							// For block hilight, begin (3,5) and end (5,2) give columns 5..len on
							// row 3, 0..len on row 4 and 0..2 on row 5.
							if (j > TmpHilightBegRow && j < TmpHilightEndRow)
							{ // Row (when full cell hilight is off)
								TmpP = 0;
								TmpExtra = len;
							}
							else if (j == TmpHilightBegRow && j == TmpHilightEndRow)
							{
								TmpP = TmpHilightBegCol;
								TmpExtra = TmpHilightEndCol;
							}
							else if (j == TmpHilightBegRow)
							{ // Start of row (when full cell hilight is off)
								TmpP = TmpHilightBegCol;
								TmpExtra = len;
							}
							else
							{ // End of row (when full cell hilight is off)
								TmpP = 0;
								TmpExtra = TmpHilightEndCol;
							}
							// Inside table cells, a table selection, a selection spanning cells,
							// or the whole-cell case found earlier hilights the full cell instead.
							if (e.text[j].cid > 0 & TableHilight) e.FullCellHilight = true;
							if (j <= TmpHilightEndRow && e.text[j].cid > 0 && !HilightInOneCell) e.FullCellHilight = true;
							if (HighlightFullCell && e.text[j].cid > 0) e.FullCellHilight = true;
						}
						// An empty range is clamped so its end is never before its start.
						if (TmpExtra < TmpP) TmpExtra = TmpP; 
					}

					/* Clear/erase portions of the line */
					e.NextX = ScrX + e.RowX[rowOffSet + i];
					if (e.RowX[rowOffSet + i] > 0)
					{
						BoxRect.left = ScrX;
						BoxRect.top = e.RowY[rowOffSet + i];
						// With paragraph color, the gap left of the text is split: plain up to the
						// box edge (50 twips plus box spacing left of LeftLine), then paragraph
						// color up to the text.
						if (HasClearEOL) BoxRect.right = LeftLine - TwipsToScrX(50 + e.ParaBoxSpace);
						else BoxRect.right = e.NextX;
						BoxRect.bottom = e.RowY[rowOffSet + i + 1];
						// The gap takes the hilight color only for a selected line under line
						// hilight.
						if (e.HilightType == 1 && TmpP >= 0) ColorType = 'H';
						else ColorType = 'T';
						SetColor(gr,ColorType,0);
						e.CurFmtId = 0;
						WriteSpaceRect(gr,BoxRect);
						if (HasClearEOL && e.NextX > BoxRect.right)
						{
							BoxRect.left = BoxRect.right;
							BoxRect.right = e.NextX;
							e.ParaShading = ParaShade;
							e.ParaBackColor = ParaBkColor;
							SetColor(gr,ColorType,0);
							WriteSpaceRect(gr,BoxRect);
							e.ParaShading = 0;
							e.ParaBackColor = tc.CLR_WHITE;
						}
					}

					/* Display Bullet */
					e.TerOpFlags2 |= 0x100;
					if(e.bullet) DrawBullet(gr, j,pindex,e.NextX - FirstIndent + ExtCharSpaceW,CurFirstRow + e.SpaceBef,BaseHeight,true);
					ResetTerOpFlag2(0x100);
					e.NextTab = e.NextSpace = 0;
					// Paragraph shading and background stay set while the text is drawn.
					e.ParaShading = ParaShade;
					e.ParaBackColor = ParaBkColor;

					/* Draw Section Line Number */
					if (!(e.SectLine < 0)) DrawSectLineNbr(gr,j - e.frame[e.CurFrame].PageFirstLine,ScrX + e.frame[e.CurFrame].SpaceLeft,CurFirstRow + e.SpaceBef,BaseHeight,true);

					/* Display Text */
					DisplayText(gr,0,CurFirstRow,e.RowHeight[rowOffSet + i] + FrameExtraHeight,BaseHeight,text,len,j,OnChar == '\0' && !HasClearEOL,'T');

					/* Draw tracking bar or left line */
					if (True(e.text[j].flags2 & 0xC0) || IsTrackChangePara(e.text[j].pfmt)) DrawTrackingLine(gr,ScrX + e.frame[e.CurFrame].SpaceLeft,CurFirstRow + e.SpaceBef,e.RowHeight[rowOffSet + i]);
					if (True(e.text[j].flags2 & 0x800)) DrawLeftLine(gr,ScrX + e.frame[e.CurFrame].SpaceLeft,CurFirstRow + e.SpaceBef,e.RowHeight[rowOffSet + i]);

					/* Save Hilited lines */
					if (TmpP >= 0 && TmpExtra > 0 && !e.FullCellHilight) SaveHlLine(gr,j,TmpP,TmpExtra,CurFirstRow,e.RowHeight[rowOffSet + i] + e.SpaceBef + e.SpaceAft);

					/* New color */
					if ((e.NextX < ScrRight | ForceClearEol) & HasClearEOL)
					{
						int BoxSpace = TwipsToScrX(e.ParaBoxSpace);
						if (e.TerArg.PageMode && e.BoxRight > ScrRight) e.BoxRight = ScrRight;
						if (e.NextX < e.BoxRight + BoxSpace)
						{
							SetColor(gr,'T',0);
							ClearEOL(gr,e.NextX,CurFirstRow,e.BoxRight + BoxSpace,e.RowHeight[rowOffSet + i] + e.SpaceBef + e.SpaceAft + FrameExtraHeight,false);
							e.NextX = e.BoxRight + BoxSpace;
						}
						e.ParaShading = 0;
						e.ParaBackColor = tc.CLR_WHITE;
						SetColor(gr,'T',0);
						ClearEOL(gr,e.NextX,CurFirstRow,ScrRight,e.RowHeight[rowOffSet + i] + e.SpaceBef + e.SpaceAft,false);
					}
					else if ((e.NextX < ScrRight | ForceClearEol) && OnChar > '\0')
					{
						LineT = CurFirstRow + (e.RowHeight[rowOffSet + i] + e.SpaceBef + e.SpaceAft) / 2;
						ClearEOL(gr,e.NextX,CurFirstRow,ScrRight,e.RowHeight[rowOffSet + i] + e.SpaceBef + e.SpaceAft + FrameExtraHeight,false);
						if (OnChar == 20) WriteBreakLine(gr,Properties.WordProcessorResources.MSG_SECT_BREAK,e.NextX,LineT,e.TerArg.PageMode ? ScrRight - e.NextX : e.TerWinWidth - e.NextX,null);
						e.NextX = ScrRight;
					}

					/* Line symbols */
					if (!(e.SectLine < 0)) DrawSectLineNbr(gr,j - e.frame[e.CurFrame].PageFirstLine,ScrX + e.frame[e.CurFrame].width,CurFirstRow + e.SpaceBef,BaseHeight,false);
					DrawLineSymbols(gr,e.CurFrame,j,ScrX + e.frame[e.CurFrame].SpaceLeft,CurFirstRow + e.SpaceBef,BaseHeight);
				}

				/* Rotate page back if text angle */
				if (e.ScrFrameAngle > 0 && tc.OSCanRotate) FrameNoRotateDC(gr);
				e.ScrFrameAngle = 0;
			} while (false);

			/* Frame border */
			e.ScrRtl = false;
			i = e.frame[e.CurFrame].border;
			// Borders are drawn when any of border bits 0–3 is set and frame flag 8 is clear.
			if (True(i & 0xf) && False(e.frame[e.CurFrame].flags & 8)) DrawAllFrameBorder(gr,e.CurFrame);
			// A boxed paragraph frame also draws the border of the frame it belongs to.
			if (e.frame[e.CurFrame].BoxFrame != e.CurFrame && True(e.frame[e.CurFrame].flags & 0x800000)) DrawAllFrameBorder(gr,e.frame[e.CurFrame].BoxFrame);
			if (True(e.frame[e.CurFrame].flags & 0x400000)) DrawLineBetCol(gr,e.CurFrame,0,0);

			/* Clear things for next table */
			e.TextBorder = 0;
			e.ParaBoxColor = tc.CLR_AUTO;
			e.BoxLeft = e.BoxRight = e.FrameCellId = e.FrameRowId = e.FrameHeight = e.FrameShading = 0;
			e.ParaShading = 0;
			e.SpaceBef = e.SpaceAft = e.TsFrameY = e.ScrYOffset = 0;
			e.CharBoxLeft = e.CharBoxRight = e.bullet = e.FullCellHilight = e.EnableTransparent = e.transparent = e.ShadeBegin = e.ShadeEnd = false;
			e.CommentBegin = e.CommentEnd = false;
			e.HilightType = TmpHilightType;
			e.CurPfmt = 0;
			e.TabFlags = 0;
			e.FrameBkColor = e.ParaBackColor = tc.CLR_WHITE;
			e.ParaBoxSpace = 20;
			e.ParaBoxSpaceTop = e.ParaBoxSpaceBot = 0;
			e.PaintFrameFlags = 0;
			e.ExpandLineFmt = false;
			e.ScrRtl = false;
			e.pLineCharWidth = null;
			e.pScrSeg = null;
			e.CurScrSeg = e.TotalScrSeg = 0;
			e.LineText = null;
			e.LineCfmt = null;
			e.SectLine = -1;
		}
		#endregion
	}
}
