/*
 * Paints background pictures, frame, cell and window borders, and picks the text and background
 * colors used for drawing. BkPictOut draws the background picture once, tiled, or in the top-left
 * corner. Tiling brackets its loop with TerSetClipRgn and TerResetClipRgn. SetFont makes a format
 * current and calls SetColor, which resolves colors from font, paragraph, frame, revision, field
 * and comment settings. SetColor writes the result to the Graphics and to
 * e.CurForeColor/e.CurBackColor. DrawAllFrameBorder sends spaced cells to DrawHtmlCellBorder and
 * other frames to DrawFrameBorder once per side; DrawFrameBorder reads the cell and colors from
 * e.CurFrame rather than from its arguments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
namespace ZenlaNia.Controls.WordProcessor
{
    partial class CDraw : COp
    {
        /// <summary>
        /// Draws the picture e.BkPictId at (x,y). e.BkPictFlag 1 draws one copy, 2 tiles the
        /// window, and any other value draws one copy and fills the uncovered right and bottom
        /// strips with the page color. Returns true in every case.
        /// </summary>
        internal bool BkPictOut ( Graphics gr, int x, int y ) {
            int rx, ry;

            // The picture's width comes from CharWidth[24] of its font table entry and its height
            // from height. A zero in either returns early, which also keeps the tiling loops below
            // from stepping by zero.
            rx = e.TerFont[e.BkPictId].CharWidth [24]; ry = e.TerFont[e.BkPictId].height;

            dm( "BkPictOut" );

            if ( rx == 0 || ry == 0 )
                return( true );

            if ( e.BkPictFlag == 1 )  // repeat picture once only
                PictOut( gr, x, y, rx, ry, e.BkPictId, 1, -1, false );

            else if ( e.BkPictFlag == 2 ) { // tile the picture
                int i2, j2, i, j;
                bool  PaintBack;
                // i2 and j2 are the exclusive right and bottom limits of the window area that
                // starts at (x,y).
                i2 = x + e.TerWinWidth;  j2 = y + e.TerWinHeight;

                // Remembers whether bit 65536 was already set on entry. The loop turns it on after
                // the first tile, and it must be cleared afterwards only if it was clear before.
                PaintBack = True( e.TerFlags & 65536 );
                // The last row and column of tiles can reach past i2 and j2; clipping to the
                // window keeps them inside it.
                TerSetClipRgn();
                for ( j = y; j < j2; ) {
                    for( i = x; i < i2; ) {
                        PictOut( gr, i, j, rx, ry, e.BkPictId, 1, -1, false );
                        // Tiles larger than one pixel step one pixel short of their size, so
                        // neighbours overlap by one pixel; with rx = 100 they start at x, x+99,
                        // x+198.
                        i += rx;

                        if ( rx > 1 )
                            i--;

                        e.TerFlags |= 65536;  // Don't paint window back for tiled picture
                    }

                    j += ry;

                    if ( ry > 1 )
                        j--;
                }

                // Clears the flag only when this method was the one that set it.
                if ( ! PaintBack )
                    e.TerSetFlags( false, 65536 );

                TerResetClipRgn();
            }

            else {  // use picture to paint top left corner of window
                PictOut( gr, x, y, rx, ry, e.BkPictId, 1, -1, false );

                // The leftover strips are filled only when drawing to e.TerGr or e.BufGr; other
                // targets get the picture alone.
                if ( gr == e.TerGr || gr == e.BufGr ) {
                    RECT rc;

                    if ( rx < e.TerWinWidth ) {  // handle right part of window
                        // With a window 800 wide and rx 200, rc runs from x+200 to x+800 and is ry
                        // high.
                        rc.left = x + rx;  rc.right = x + e.TerWinWidth;
                        rc.top = y;  rc.bottom = y + ry;
                        SetBkColor( gr, PageColor() );
                        // Called with no string after SetBkColor, so only the rectangle rc is
                        // painted in the page color; the other fills in this file use the same
                        // pattern.
                        ExtTextOut( gr, 0, 0, 2, rc, null, 0, null );
                    }

                    if ( ry < e.TerWinHeight ) {  // handle bottom part of window
                        // The bottom strip spans the full window width, so the bottom-right corner
                        // is covered here rather than by the right strip.
                        rc.left = x;  rc.right = x + e.TerWinWidth;
                        rc.top = y + ry;  rc.bottom = y + e.TerWinHeight;
                        SetBkColor( gr, PageColor() );
                        ExtTextOut( gr, 0, 0, 2, rc, null, 0, null );
                    }

                }
            }

            return( true );
        }
        /// <summary>
        /// Clips e.TerGr to a rectangle at e.TerWinOrgX/e.TerWinOrgY with the size of e.TerWinRect.
        /// The clip is skipped while OpDCIsOpen is true for e.TerGr.
        /// </summary>
        internal bool TerSetClipRgn () {
            Rectangle rc = new Rectangle ( e.TerWinOrgX, e.TerWinOrgY, (int)( e.TerWinRect.right - e.TerWinRect.left), (int)( e.TerWinRect.bottom - e.TerWinRect.top) );
            if ( ! OpDCIsOpen( e.TerGr ) ) {
                e.TerGr.Clip = new Region(rc);
            }
            return true;
        }

        /// <summary>
        /// Removes the clip from e.TerGr under the same OpDCIsOpen test as TerSetClipRgn, so a set
        /// and its reset are skipped together.
        /// </summary>
        internal bool TerResetClipRgn () {
            if ( OpDCIsOpen( e.TerGr ) )
                return true;
            e.TerGr.ResetClip();
            return( true );
        }

        /// <summary>
        /// Makes fmt the current format. Colors are set unless area is 'N', and e.CurFmtId is
        /// recorded. The font comes from e.PrtFont while printing and from e.TerFont otherwise.
        /// </summary>
        internal bool SetFont ( Graphics gr, ushort fmt, char area ) {
            if ( area != 'N' )
                SetColor( gr, area, fmt );
            e.CurFmtId = fmt;
            // With style bit 128 set, the colors and e.CurFmtId are still updated, but the current
            // font stays as it was.
            if ( True( e.TerFont[fmt].style & 128 ) )
                return( true );

            if ( e.InPrinting ) {
                e.TerCurFont = e.PrtFont[fmt].font;
                e.hTerCurFont = e.PrtFont[fmt].hFont;
            }
            else {
                e.TerCurFont = e.TerFont[fmt].font;
                e.hTerCurFont = e.TerFont[fmt].hFont;
            }
            // e.TerCurFont and e.hTerCurFont keep the chosen font for later code; OurSetFont
            // applies the handle to gr.
            OurSetFont( gr, e.hTerCurFont );

            return( true );
        }

        /// <summary>
        /// Works out the colors for font entry `font` in `area`: 'T' text, 'H' highlight, 'S'
        /// status bar, and 'P' a margin mark drawn as text. The background is settled first, then
        /// the text color, then shading, field and comment changes and a final contrast check. The
        /// results go to gr, e.CurForeColor and e.CurBackColor, with transparent or opaque mode.
        /// </summary>
        internal bool SetColor ( Graphics gr, char area, int font ) {
            Color color, TextBkColor, FrameBkColor;
            int shade;
            bool LighterColor = true;
            bool DoGrayFrame = false;
            byte r, g, b;

            // Clamps a negative frame index to 0 so the frame lookups in this method read a valid
            // entry.
            if ( e.CurFrame < 0 )
                e.CurFrame = 0;

            if ( e.CurFrame >= 0 ) {
                // Paragraph frame ids of 0 or at least e.TotalParaFrames are ignored. A valid
                // frame with any of the bits 131200 and a non-zero FillPattern sets DoGrayFrame,
                // which later forces opaque mode.
                int ParaFrameId = e.frame[e.CurFrame].ParaFrameId;
                if ( ParaFrameId > 0 && ParaFrameId < e.TotalParaFrames  &&
                           (True( e.ParaFrame[ParaFrameId].flags & 131200 ))
                           && (e.ParaFrame[ParaFrameId].FillPattern != 0) )
                    DoGrayFrame = true;
            }

            // A white font background falls back to the paragraph color, then to the page color.
            // For example, white font, white paragraph and a yellow page give yellow.
            TextBkColor = e.TerFont[font].TextBkColor;

            if ( IsSameColor( TextBkColor, tc.CLR_WHITE ) )  // use paragraph background color if any
                TextBkColor = e.ParaBackColor;

            if ( IsSameColor( TextBkColor, tc.CLR_WHITE ) )  // use page background color if any
                TextBkColor = PageColor();

            if ( area == 'P' ) {
                // The margin mark ignores the font background and takes the paragraph color, or
                // the page color when the paragraph is white.
                if ( e.ParaBackColor != tc.CLR_WHITE )
                    TextBkColor = e.ParaBackColor;
                else
                    TextBkColor = PageColor();
                area = 'T';  // draw paragraph margin mark as main text
            }

            FrameBkColor = e.FrameBkColor;
            // A white frame background is replaced by the page color, so the tests below can treat
            // "equals PageColor()" as "no frame color".
            if ( FrameBkColor == tc.CLR_WHITE )  // frame background color is white
                FrameBkColor = PageColor();

            // Frame coloring applies only to text or highlight on a plain background: no paragraph
            // shading, a white paragraph, and a text background equal to the page color.
            if ( (e.FrameShading != 0 || FrameBkColor != PageColor() || True( e.PaintFrameFlags & 1024 )) &&
                    TextBkColor == PageColor() && (area == 'T' || area == 'H') &&
                     e.ParaShading == 0 && e.ParaBackColor == tc.CLR_WHITE ) {
                if ( e.FrameShading == -1 )
                    TextBkColor = FrameBkColor;  // frame in background
                else {
                    if ( FrameBkColor != PageColor() || True( e.PaintFrameFlags & 1024 ) ) {
                        // For a colored frame, each channel is darkened by FrameShading percent.
                        // (200,100,50) at 20 gives (160,80,40); negative shading counts as 0.
                        int FShad = e.FrameShading > 0 ? e.FrameShading : 0;
                        r = (byte)( (FrameBkColor.R * (100 - FShad)) / 100 );
                        g = (byte)( (FrameBkColor.G * (100 - FShad)) / 100 );
                        b = (byte)( (FrameBkColor.B * (100 - FShad)) / 100 );
                        TextBkColor = ToColor( r, g, b );
                    }
                    else {
                        // For a gray frame, the percent is scaled to 0-255 and bitwise inverted,
                        // so more shading gives a darker gray. 20 becomes 51 and then 204; 100
                        // becomes 255 and then 0.
                        shade = ( e.FrameShading * 255 ) / 100;  // to convert 100 to 255 to get brightest color
                        if ( shade > 255 )
                            shade = 255;

                        shade = (~shade) & 255;   // Frame colors are represented in reverse
                        TextBkColor = ToColor( shade, shade, shade );
                        // Below 80 percent, LighterColor is cleared, which stops the auto text
                        // color from being set to the inverse of the background further down.
                        if ( e.FrameShading < 80 )   // this turns off look to make it lighter font color
                            LighterColor = false;
                    }
                }
            }

            // FullCellHilight forces highlight handling whatever area was requested.
            if ( e.FullCellHilight )
                area = 'H';  // entire colum hilighted in printed table of content

            color = e.TerFont[font].TextColor;

            // Revision colors replace the font color unless changes are hidden. The font's InsRev
            // and DelRev values index e.reviewer. When both are set, the delete color wins because
            // it is assigned last.
            if ( ! e.HideChanges ) {
                if ( True( e.TerFont[font].InsRev ) )
                    color = e.reviewer[e.TerFont[font].InsRev].InsColor;

                if ( True( e.TerFont[font].DelRev ) )
                    color = e.reviewer[e.TerFont[font].DelRev].DelColor;
            }

            // Any non-white page background also stops the inverse auto color.
            if ( e.PageBkColor != tc.CLR_WHITE )
                LighterColor = false;

            // Auto color becomes the inverse of the background when TerFlags3 bit 536870912 is
            // clear and LighterColor still holds. Any black or auto color left over becomes
            // e.TextDefColor.
            if ( (color == tc.CLR_AUTO && False( e.TerFlags3 & 536870912 )) && LighterColor )
                color = ReverseColor( TextBkColor );  // use reverse of background color for text if not transparent
            if ( color == tc.CLR_BLACK || color == tc.CLR_AUTO )
                color = e.TextDefColor;

            // repecify color based in special area
            if ( area == 'T' ) {  // text area
                // In read-only mode with TerFlags3 bit 16, black text turns gray (128,128,128),
                // and other colors are XORed with tc.PROTECT_COLOR.
                if ( e.TerArg.ReadOnly && True( e.TerFlags3 & 16 ) ) {
                    if ( color == Color.Black )
                        color = ToColor(128, 128, 128);
                    else
                        color = XOrColor ( color, tc.PROTECT_COLOR );
                }
                else {  // check for protected text and ReadOnly and PageFrameHdr and MathMl in Math Command
                    // The flag is false, and the text is dimmed, in any of these cases: style bit
                    // 512 with ModifyProtectColor; TerOpFlags bit 1024; frame flag 16384 with
                    // ModifyProtectColor; a viewed but not edited header/footer paragraph while
                    // TerFlags3 bit 536870912 is clear; or e.CurSID of zero or more.
                    bool PageFrameHeader = (!True( e.TerFont[font].style & 512 )
                           || !e.ModifyProtectColor) && ( !e.TerArg.ReadOnly ||
                            !True( e.TerFlags3 & 16 ) ) && !True( e.TerOpFlags & 1024 )
                             && ( !True( e.frame[e.CurFrame].flags & 16384 )
                             || !e.ModifyProtectColor) && ( !e.ViewPageHdrFtr || e.EditPageHdrFtr
                             || !True( e.PfmtId[e.CurPfmt].flags & PAGE_HDR_FTR )
                             || !False( e.TerFlags3 & 536870912 ) ) && ( e.CurSID < 0 );

                    if ( ! PageFrameHeader ) {
                        // Dimming XORs the text color with (63,63,63).
                        color = XOrColor( color, ToColor( 63, 63, 63 ) );
                    }
                }
            }
            else if ( area == 'H' ) { // highlight region in text
                // Highlighting inverts both text and background. Style bit 512 text under
                // ModifyProtectColor is XORed with the protect color before it is inverted.
                if ( True( e.TerFont[font].style & 512 ) && e.ModifyProtectColor)
                    color = ReverseColor ( XOrColor( color, tc.PROTECT_COLOR ) );
                else
                    color = ReverseColor ( color );
                TextBkColor = ReverseColor( TextBkColor );
            }

            else if ( area == 'S' ) {  // status bar area
                // The status bar drops all the colors worked out so far and uses the status
                // colors.
                color = e.StatusColor;
                TextBkColor = e.StatusBkColor;
            }

            // This branch handles a non-zero ParaShading with a white paragraph. shade is
            // ParaShading scaled by MAX_RTF_GROUPS to 255 and capped there; values 104-152 are
            // pulled down to 104. The resulting gray is XORed into the background, with white used
            // in place of the page color.
            if ( True( e.ParaShading ) && e.ParaBackColor == tc.CLR_WHITE ) {
                // paragraph shading turns the color to gray = 50%.
                shade = ( e.ParaShading * 255 ) / MAX_RTF_GROUPS;

                if ( shade > 255 )
                    shade = 255;

                if ( shade >= 104 && shade <= 152 )
                    shade = 104;  // to make it lighter gray

                Color color1 = ToColor( shade, shade, shade );

                // Text in font 0's color is XORed with the same gray only at shading 80 or more.
                // In HTML mode, link-styled text is left out.
                if ( (!e.HtmlMode || False( e.TerFont[font].style & e.LinkStyle )) &&
                    color == e.TerFont[0].TextColor && e.ParaShading >= 80 )
                    color = XOrColor( color, color1 );  // text color does not change on hilight

                if ( TextBkColor == PageColor() )
                    TextBkColor = XOrColor( Color.White, color1 );
                else
                    TextBkColor = XOrColor( TextBkColor, color1 );
            }

            else if ( e.ParaShading != 0 ) {  // paragraph shading makes the backgroud darker
                // With a colored paragraph, the scaled shade is subtracted from each background
                // channel and stops at 0. A channel of 100 with a shade of 128 gives 0.
                shade = (byte)((255 * e.ParaShading) / MAX_RTF_GROUPS);  // make one of the low color darker
                r = TextBkColor.R; g = TextBkColor.G; b = TextBkColor.B;

                r = (byte)( r < shade ? 0 : r - shade );
                g = (byte)( g < shade ? 0 : g - shade );
                b = (byte)( b < shade ? 0 : b - shade );

                TextBkColor = ToColor( r, g, b );
            }

            if ( True( e.ParaShading ) || e.ParaBackColor != tc.CLR_WHITE ) {
                // If shading or a paragraph color left the text equal to the background (auto read
                // as black), the text takes the inverse of the background.
                Color color2 = ( color == tc.CLR_AUTO ? tc.CLR_BLACK : color );
                if ( color2 == TextBkColor )  // do auto color when everthing is same color because of paragraph shading
                    color = ReverseColor( TextBkColor );  // be careful not to do this with TextBkColor show gray by ParaShading
            }

            // Field text has both colors XORed with (63,63,63). This covers dynamic fields per
            // IsDynField while TerFlags9 bit 512 is clear, field id 6, and ids 7 and 2 while
            // TerFlags2 bit 65536 is clear.
            if ( (e.TerFont[font].FieldId > 0 && False( e.TerFlags9 & 512 ) && IsDynField(e.TerFont[font].FieldId))
                                                 || e.TerFont[font].FieldId == 6
                                                 || (e.TerFont[font].FieldId == 7 && False( e.TerFlags2 & 65536 ))
                                                 || (e.TerFont[font].FieldId == 2 && False( e.TerFlags2 & 65536 )) ) {
                // shade color to gray 50 % to show automatic updated
                color = XOrColor( color, ToColor( 63, 63, 63 ) );
                TextBkColor = XOrColor( TextBkColor, ToColor( 63, 63, 63 ) );
            }

            // Commented text gets e.CommentBkColor unless TerFlags9 bit 32 is set. This overrides
            // every earlier background choice.
            if ( ! True( e.TerFlags9 & 32 ) && HasComments( font ) ) {
                TextBkColor = e.CommentBkColor;
            }

            // If the changes left text and background about the same while the font's own two
            // colors differ, the font's text color is restored.
            if ( SameColorApprox( color, TextBkColor )  &&
                    !SameColorApprox( e.TerFont[font].TextColor, e.TerFont[font].TextBkColor ) ) {
                color = e.TerFont[font].TextColor;
            }

            SetTextColor( gr, color );
            SetBkColor( gr, TextBkColor );

            // Other drawing code can read the colors chosen last from here.
            e.CurForeColor = color;
            e.CurBackColor = TextBkColor;

            // Transparent mode needs e.EnableTransparent, a background equal to the page color,
            // and no gray paragraph frame; otherwise the background is painted opaque.
            e.transparent = e.EnableTransparent;

            if ( TextBkColor != PageColor() )
                e.transparent = false;

            if ( DoGrayFrame )
                e.transparent = false;

            SetBkMode( gr, (e.transparent ? TRANSPARENT : OPAQUE ) );

            return( true );
        }

        /// <summary>
        /// Fills the space between e.TerRect and the text window e.TerWinRect with
        /// e.TextBorderColor, leaving out the vertical ruler, toolbar, ruler and status bar.
        /// Afterwards e.RedrawBorder is cleared. Nothing happens unless BorderMargin is on or print
        /// preview is active.
        /// </summary>
        internal bool TerDrawBorder () {
            RECT rc;
            Graphics gr = this.e.TerGr;

            if ( (!e.TerArg.BorderMargin) && ! e.InPrintPreview )
                return( true );

            // The transform is saved and reset so the fills use untransformed coordinates; Restore
            // at the end puts back the caller's state.
            var gs = e.TerGr.Save ();
            e.TerGr.ResetTransform();

            SetBkMode( gr, OPAQUE );

            SetBkColor( gr, e.TextBorderColor );
            // Any clip is removed first, because the fills lie outside the text window.
            TerResetClipRgn();
            rc = e.TerRect;

            if ( e.ShowVRuler )
                rc.left = e.VRulerRect.right + 1;

            if ( e.InPrintPreview ) {
                // In print preview, HideControl(-1) is called and everything below the toolbar is
                // filled.
                HideControl( -1 );

                rc.top = rc.top + e.ToolBarHeight;
                ExtTextOut( e.TerGr, 0, 0, 2, rc, null, 0, null );
            }
            else {
                if ( ( e.StatusBarHeight != 0 || e.ToolBarHeight != 0  ) || e.TerArg.ruler ) {
                    // The top edge moves below the toolbar, or to the ruler's bottom when a ruler
                    // is shown. The bottom edge moves above the status bar.
                    rc.top = rc.top + e.ToolBarHeight;  // attention: also MapControl uses these parameters
                    if ( e.TerArg.ruler ) rc.top = e.RulerRect.bottom;  // attention: also MapControl uses these parameters
                    rc.bottom -= e.StatusBarHeight;
                }

                // Each of the four strips is filled only when it has positive size. With rc.top 30
                // and e.TerWinRect.top 40, a 10-unit strip is filled across the full rc width. The
                // left and right strips use the full rc height, so they overlap the corners.
                if ( rc.top < e.TerWinRect.top && rc.left < rc.right ) {
                    RECT rc1;
                    rc1 = rc;
                    rc1.bottom = e.TerWinRect.top;
                    ExtTextOut( e.TerGr, 0, 0, 2, rc1, null, 0, null );
                }

                if ( rc.bottom > e.TerWinRect.bottom && rc.left < rc.right ) {
                    RECT rc1;
                    rc1 = rc;
                    rc1.top = e.TerWinRect.bottom;
                    ExtTextOut( e.TerGr, 0, 0, 2, rc1, null, 0, null );
                }

                if ( rc.left < e.TerWinRect.left && rc.top < rc.bottom ) {
                    RECT rc1;
                    rc1 = rc;
                    rc1.right = e.TerWinRect.left;
                    ExtTextOut( e.TerGr, 0, 0, 2, rc1, null, 0, null );
                }

                if ( rc.right > e.TerWinRect.right && rc.top < rc.bottom ) {
                    RECT rc1;
                    rc1 = rc;
                    rc1.left = e.TerWinRect.right;
                    ExtTextOut( e.TerGr, 0, 0, 2, rc1, null, 0, null );
                }

            }
            e.TerGr.Restore( gs );
            e.RedrawBorder = false;
            return( true );
        }

        // --------------------------------------------------------------------------
        // this function is used to display html table ( cellspacing=x attribute )
        // --------------------------------------------------------------------------

        // display a border around cell ( is the window DC screen or printer? )
        internal bool DrawHtmlCellBorder(Graphics gr, int CellId, int x1, int y1, int x2, int y2,
                                        Int32[] BorderWidth, bool screen ) {
            // pen1 draws the cell's top and left grid lines and pen2 its bottom and right. They
            // start as shared Pens objects, which must not be disposed. DelPen1 and DelPen2 record
            // which pens this method created itself.
            Pen pen1 = Pens.Black;
            Pen pen2 = Pens.White;

            bool DelPen1 = false;
            bool DelPen2 = false, DoFirstRow = true;
            int r, i;
            int xx;

            bool FirstTableRow = false;
            bool LastTableRow = false;
            bool FirstCell = false;
            bool LastCell = false;

            // Frames from e.FirstPage2Frame on count as the page after e.FirstFramePage.
            // DrawFrameBorder computes FirstPage the same way.
            int FirstPage = ( e.CurFrame >= e.FirstPage2Frame ? e.FirstFramePage + 1 : e.FirstFramePage );

            bool FirstPartRow, LastPartRow;
            int CellSpacing;

            // A cell with flag 16 gets no border at all.
            if ( True( e.cell[CellId].flags & 16 ) )
                return( true );

            r = e.cell[CellId].row;

            if ( screen )
                xx = 1;
            else {
                // For output other than the screen, grid lines are 15 twips wide in output units,
                // and pen2 gets a fixed color at that width.
                xx = TwipsToUnitX( 15 );  // create 15 points pen to paint grid line
                pen1 = new Pen(System.Drawing.Color.Black);
                pen2 = new Pen( ToColor( (int) 0x3F3F3F ), xx );
                DelPen1 = DelPen2 = true;
            }

            // When true, FirstPartRow and LastPartRow suppress the grid's top and bottom lines, as
            // decided by IsPartRow.
            FirstPartRow = IsPartRow( true, e.cell[CellId].row, FirstPage );
            LastPartRow = IsPartRow( false, e.cell[CellId].row, FirstPage );

            // In read-only mode, the grid is skipped when the page's first line is one character
            // whose tabw has type bit 16 and the row is not a first part row.
            if ( e.TerArg.ReadOnly ) {
                int TextPos = e.frame[e.CurFrame].PageFirstLine;
                if ( True( e.text[TextPos].tabw ) && True( e.text[TextPos].tabw.type & 16 )
                                                                     && e.text[TextPos].len == 1 && ! FirstPartRow )
                    DoFirstRow = false;  // don't draw first part row for header rows
            }

            // Cell flag 4194304 also skips the grid and leaves only the outer table edges.
            if ( True( e.cell[CellId].flags & 4194304 ) )  // draw side lines if xml table
                DoFirstRow = false;

            CellSpacing = GetCellSpacing( CellId );
            // The cell spacing, in twips, is converted to pixels or output units. pxx and pyy set
            // how far outside the cell the outer edges lie, and a zero value skips the matching
            // edges.
            int pxx = ( screen ? TwipsToScrX( CellSpacing ) : TwipsToUnitX( CellSpacing ) );
            int pyy = ( screen ? TwipsToScrY( CellSpacing ) : TwipsToUnitY( CellSpacing ) );

            // Outer edge widths and colors come from the row: index 0 is top, 1 bottom, 2 left and
            // 3 right.
            int BottomX1 = e.TableRow[r].BorderWidth[2];
            int BottomX2 = e.TableRow[r].BorderWidth[3];
            int BottomY1 = e.TableRow[r].BorderWidth[0];
            int BottomY2 = e.TableRow[r].BorderWidth[1];
            Color BottomColorX1 = e.TableRow[r].BorderColor[2];
            Color BottomColorX2 = e.TableRow[r].BorderColor[3];
            Color BottomColorY1 = e.TableRow[r].BorderColor[0];
            Color BottomColorY2 = e.TableRow[r].BorderColor[1];

            r = e.cell[CellId].row;
            if ( IsFirstTableRow( r ) )
                FirstTableRow = true;

            // For a row-spanning cell, r follows NextRow RowSpan-1 times, so the last-row test
            // sees the bottom row of the span. A non-positive r counts as the last row.
            i = e.cell[CellId].RowSpan;
            for( ; i > 1; i-- )  // look at bottom of rowspan cells
                if ( r > 0 )
                    r = e.TableRow[r].NextRow;

            if ( r <= 0 || IsLastTableRow( r ) )
                LastTableRow = true;

            // A cell with no previous or next cell lies on the table's left or right edge.
            if ( ! (e.cell[CellId].PrevCell > 0) )
                FirstCell = true;

            if ( ! (e.cell[CellId].NextCell > 0) )
                LastCell = true;

            // use other colors if html border colors have been specified
            if ( e.cell[CellId].BorderColor[0] != tc.CLR_AUTO ) {
                if ( DelPen2 ) pen2.Dispose();
                if ( DelPen1 ) pen1.Dispose();
                DelPen2 = DelPen1 = false;
                pen2 = new Pen ( e.cell[CellId].BorderColor[0] );
                pen1 = new Pen ( e.cell[CellId].BorderColor[0] );
                DelPen2 = DelPen1 = true;
            }

            else if ( screen && PageColor() == Color.White ) {
                if ( DelPen2 ) pen2.Dispose();
                if ( DelPen1 ) pen1.Dispose();
                DelPen2 = DelPen1 = false;
                pen2 = new Pen ( ToColor( 0xAFAFAF ) );
                DelPen2 = true;
            }

            // 1. - draw a top line above a first table row in a table
            if ( FirstTableRow && pyy > 0 ) {
                // Each outer edge is pushed out by the spacing plus half its width, so a thick
                // line lies outside the cell. With pyy 4 and width 6, the top line sits at y1-7.
                // Top and left edges are lightened, bottom and right darkened, and round caps join
                // the corners.
                int width = (screen ? TwipsToScrY( BottomY1 ) : TwipsToUnitY( BottomY1 ));
                int width2 = width / 2;
                Pen pen = new Pen(ShadeColor( BottomColorY1, true ), width);
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                DrawShadowLine( gr, x1-pxx - (int)width2, y1-pyy - (int)width2, x2+pxx + (int)width2, y1-pyy - (int)width2, pen, null );
                pen.Dispose();
            }

            // 2. - draw a bottom line below a last row in a table
            if ( LastTableRow && pyy > 0 ) {
                int width = (screen ? TwipsToScrY( BottomY2 ) : TwipsToUnitY( BottomY2 ));
                int width2 = width / 2;
                Pen pen = new Pen(ShadeColor( BottomColorY2, false ), width);
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                DrawShadowLine( gr, x1-pxx - width2, y2+pyy + width2, x2+pxx + width2, y2+pyy + width2, pen, null );
                pen.Dispose();
            }

            // 3. - draw a left line on a first cell in a table
            if ( FirstCell && pxx > 0 ) {
                int width = (screen ? TwipsToScrX( BottomX1 ) : TwipsToUnitX( BottomX1 ));
                int width2 = width / 2;
                Pen pen = new Pen(ShadeColor( BottomColorX1, true ), width);
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                DrawShadowLine( gr, x1-pxx - width2, y1-pyy - width2, x1-pxx - width2, y2+pyy + width2, pen, null );
                pen.Dispose();
            }

            // 4. - draw a right line on the last cell in a table
            if ( LastCell && pxx > 0 ) {
                int width = (screen ? TwipsToScrX( BottomX2 ) : TwipsToUnitX( BottomX2 ));
                int width2 = width / 2;
                Pen pen = new Pen(ShadeColor( BottomColorX2, false ), width);
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                DrawShadowLine( gr, x2+pxx + width2, y1-pyy - width2, x2+pxx + width2, y2+pyy + width2, pen, null );
                pen.Dispose();
            }

            // draw the table grid line if not first row or last row
            if ( DoFirstRow ) {
                // The grid rectangle is drawn on the cell's own edges: pen1 for top and left, pen2
                // for bottom and right.
                if ( ! FirstPartRow ) DrawShadowLine( gr, x1, y1, x2, y1, pen1, null );
                DrawShadowLine( gr, x1, y1, x1, y2, pen1, null );
                if ( ! LastPartRow ) DrawShadowLine( gr, x1, y2, x2, y2, pen2, null );
                DrawShadowLine( gr, x2, y1, x2, y2, pen2, null );
            }

            if ( DelPen2 ) pen2.Dispose();
            if ( DelPen1 ) pen1.Dispose();

            if ( ! screen ) {
                pen1.Dispose();  pen2.Dispose();
            }

            return( true );
        }

        /// <summary>
        /// Returns a lighter or darker variant of color. White maps to gray 192 or 128, and black
        /// to 128 or 64. Other colors move each channel by 32 within 0-255, so (250,40,10) lightens
        /// to (255,72,42) and darkens to (218,8,0).
        /// </summary>
        internal Color ShadeColor ( Color color, bool lighten ) {
            int r, g, b, shade = 32;

            r = color.R;  g = color.G;  b = color.B;

            if ( IsSameColor( color, tc.CLR_WHITE ) ) {
                return ( lighten ) ? ToColor( 192, 192, 192 ) : ToColor( 128, 128, 128 );
            }

            if ( IsSameColor( color, tc.CLR_BLACK ) ) {
                return ( lighten ) ? ToColor( 128, 128, 128 ) : ToColor( 64, 64, 64 );
            }

            if ( lighten ) {
                r += shade;  if ( r > 255 ) r = 255;
                g += shade;  if ( g > 255 ) g = 255;
                b += shade;  if ( b > 255 ) b = 255;
            }
            else {
                r -= shade;  if ( r < 0 ) r = 0;
                g -= shade;  if ( g < 0 ) g = 0;
                b -= shade;  if ( b < 0 ) b = 0;
            }

            return ToColor( r, g, b );
        }

        // --------------------------------------------------------
        // draw the vertical line between a section's columns (screen and print)
        // --------------------------------------------------------
        internal bool DrawLineBetCol ( Graphics gr, int FrameNo, int BeginX, int BeginY ) {
            // The line is drawn only when frame flag 4194304 and the section's flag 2048 are both
            // set.
            if ( False( e.frame[FrameNo].flags & 4194304 ) )
                return( true );

            int  sect = e.frame[FrameNo].sect;
            int lWidth;
            if ( False( e.TerSect[sect].flags & 2048 ) )
                return( true );

            // ColumnSpace is in inches. When printing it is converted to the layout's units, in which
            // the page is painted and then scaled to the device; on screen it is multiplied by ScrResX.
            // The line is centred in the gap, half a spacing left of the frame's right edge.
            if ( e.InPrinting )
                lWidth = (int)((float)e.UnitResX * e.TerSect[sect].ColumnSpace);  // convert inches to layout units
            else
                lWidth = (int)(e.ScrResX * e.TerSect[sect].ColumnSpace);

            // With frame x 100, width 300 and lWidth 40, the line sits at BeginX+380 and runs the
            // frame's full height.
            int  x = BeginX + e.frame[FrameNo].x + e.frame[FrameNo].width - lWidth/2;
            int  y = BeginY + e.frame[FrameNo].y;
            // The shared black pen is used, so nothing is disposed here.
            Pen pen = Pens.Black;

            DrawShadowLine( gr, x, y, x, y + e.frame[FrameNo].height, pen, null );

            return ( true );
        }

        // -------------------------------------------
        // draw all four borders around paragraph frame
        // -------------------------------------------
        internal bool DrawAllFrameBorder ( Graphics gr, int FrameNo ) {
            // Draws the borders of frame FrameNo when any side bit is set and frame flag 8 is
            // clear. DrawFrameBorder takes its cell, colors and border bits from e.CurFrame, so
            // e.CurFrame should refer to this frame.
            int bors = e.frame[FrameNo].border;
            if ( True( bors & (BOR_TOP | BOR_BOTTOM | BOR_LEFT | BOR_RIGHT) ) && False( e.frame[FrameNo].flags & 8 ) ) {
                int x1, x2, y1, y2, bgrow;
                int x3;  // for pen positions

                x1 = e.frame[FrameNo].ScrX;  y1 = e.frame[FrameNo].y;
                x2 = e.frame[FrameNo].ScrX + e.frame[FrameNo].width;  y2 = e.frame[FrameNo].y + e.frame[FrameNo].height;

                // Cells with non-zero spacing are drawn in the HTML style instead of one side at a
                // time.
                bool HasCellSpacing = e.frame[FrameNo].CellId > 0 && GetCellSpacing( e.frame[FrameNo].CellId ) > 0;

                if ( HasCellSpacing )
                    DrawHtmlCellBorder( gr, e.frame[FrameNo].CellId, x1, y1, x2, y2, e.frame[FrameNo].BorderWidth, true );

                else {
                    // In right-to-left cells (frame flag 131072), x1 and x2 are swapped, so
                    // horizontal sides run from the right edge.
                    bool RTLCell = (e.frame[FrameNo].CellId > 0 && True( e.frame[FrameNo].flags & 131072 ) );

                    if ( RTLCell ) SwapInts(ref x1, ref x2);  // switch order of x coordinates for RTL rows

                    DrawFrameBorder( gr, x1, y1, x2, y1, e.frame[FrameNo].BorderWidth[0], BOR_TOP );

                    // Inside cells, the bottom side is drawn one unit higher, and the right side
                    // one unit left except in right-to-left cells.
                    bgrow = e.frame[FrameNo].CellId > 0 ? y2 - 1 : y2;
                    DrawFrameBorder( gr, x1, bgrow, x2, bgrow, e.frame[FrameNo].BorderWidth[1], BOR_BOTTOM );
                    DrawFrameBorder( gr, x1, y1, x1, y2, e.frame[FrameNo].BorderWidth[2], BOR_LEFT );
                    x3 = ( RTLCell || e.frame[FrameNo].CellId == 0 ) ? x2 : x2 - 1;  // extend in cell
                    DrawFrameBorder( gr, x3, y1, x3, y2, e.frame[FrameNo].BorderWidth[3], BOR_RIGHT );
                }
            }

            return true;
        }
        /// <summary>
        /// Draws one side of the current frame. A positive thickness in twips becomes pixels, then
        /// a 1-pixel line or a filled band grown into the frame. A zero thickness draws a dotted
        /// guide line instead. Always returns true.
        /// </summary>
        internal bool DrawFrameBorder(Graphics gr, int x1, int y1, int x2, int y2, int thickness, int border) {
            RECT rc;
            int width0;
            Color Lcol = Color.Black;
            int CellId = e.frame[e.CurFrame].CellId;
            int FirstPage = ( e.CurFrame >= e.FirstPage2Frame ? e.FirstFramePage + 1 : e.FirstFramePage );
            bool ScrRtl = e.ScrRtl;
            // In a cell with CellAux flag 16, nothing is drawn when every cell of its row also has
            // that flag.
            if( CellId > 0 && True( e.CellAux[CellId].flags & 16 ) )  {
				bool TableHdrPass = true;
				int RowId = e.cell[CellId].row;
				int TCellId = e.TableRow[RowId].FirstCell;
				while ( TCellId > 0 ) {
					if ( False( e.CellAux[TCellId].flags & 16 ) )
						TableHdrPass = false;
					TCellId = e.cell[TCellId].NextCell;
				}
				if( TableHdrPass )
					return( true );
			}

            if ( thickness > 0 ) {
                int ptx1 = thickness;
                // Outside cells, horizontal lines convert with the Y scale and vertical lines with
                // the X scale. A positive width that rounds to 0 is kept at 1.
                if ( CellId == 0 ) {
                    if ( y1 == y2 ) thickness = TwipsToScrY( thickness );
                    else  thickness = TwipsToScrX( thickness );
                    if ( thickness == 0 && ptx1 > 0 ) thickness = 1;// make sure too thin lines do not disappear
                }

                else {  // Inside Cell
                    // In cells, top and left sides always take the full converted width, at least
                    // 1.
                    if ( border == BOR_TOP || border == BOR_LEFT ) {
                        bool SmallBorder = true;

                        if ( border == BOR_TOP || SmallBorder ) {
                            if ( y1 == y2 ) thickness = TwipsToScrY( thickness );
                            else  thickness = TwipsToScrX( thickness );
                            if ( thickness <= 0 ) thickness = 1;// make sure too thin lines do not disappear
                        }
                        else {
                            int tmpthickness1 = TwipsToScrX( thickness );  // Width of line
                            if ( tmpthickness1 <= 0 ) tmpthickness1 = 1;
                            thickness = TwipsToScrX( thickness ) - tmpthickness1;
                        }
                    }

                    else {  // do smaller border
                        bool BorderCell;

                        // A right side counts as a table edge when there is no next cell. In
                        // right-to-left screen mode every right side counts, and the last cell's
                        // width is halved first.
                        if ( border == BOR_RIGHT ) {
                            int CellId2 = e.cell[CellId].NextCell;
                            BorderCell = ( CellId2 <= 0 );

                            if ( e.ScrRtl ) {
                                BorderCell = true;
                                if ( e.cell[CellId].NextCell <= 0 )
                                    thickness /= 2;
                            }

                        }
                        else
                            BorderCell = ( GetBorderCell( CellId, FirstPage, true ) <= 0 );  // is this table cell on a border, new line?

                        // Edge sides take the full width. Inner sides take twice the width
                        // converted, minus one width converted: for 15 twips, TwipsToScr(30) minus
                        // TwipsToScr(15), which can round to 0 or 1 pixel.
                        if ( BorderCell ) {
                            if ( y1 == y2 ) thickness = TwipsToScrY( thickness );
                            else  thickness = TwipsToScrX( thickness );
                            if ( thickness <= 0 ) thickness = 1;
                        }
                        else {
                            int tmpthickness;  // Width of line
                            if ( y1 == y2 ) tmpthickness = TwipsToScrY( thickness );
                            else  tmpthickness = TwipsToScrX( thickness );
                            if ( tmpthickness <= 0 ) tmpthickness = 1;

                            if ( y1 == y2 ) thickness = TwipsToScrY( 2 * thickness ) - tmpthickness;
                            else  thickness = TwipsToScrX( 2 * thickness ) - tmpthickness;

                            // An inner bottom side that rounded to zero is kept as a 1-pixel line,
                            // shifted down one pixel, while e.PaintFlag is below 4.
                            if ( thickness == 0 && border == BOR_BOTTOM && e.PaintFlag < 4 ) {
                                thickness = 1;  y1++;  y2++;
                            }
                        }
                    }
                }

                // A positive width that rounds away to nothing draws nothing.
                if ( thickness <= 0 )
                    return( true );
            }

            // A dotted line is drawn only when the frame has this border bit and the cell does
            // not. It is white during full-cell highlight and black otherwise.
            if ( thickness == 0 ) {
                if ( False( e.frame[e.CurFrame].border & border ) )
                    return( true );

                else if ( CellId > 0 && True( e.cell[CellId].border & border ) )
                    return( true );

                else {
                    // A row above on the same page may hide the dotted top line. If the line lies
                    // within the span FrmBegX..FrmEndX of the row above, nothing is drawn. A
                    // partial overlap is trimmed to the part outside that span. A line that is
                    // disjoint or fully encloses it is drawn whole, as is every top line when the
                    // page checks fail.
                    if ( CellId > 0 && border == BOR_TOP ) {  // if AdjTop, do not draw top border
                        int r = e.cell[CellId].row;
                        int AdjTop = e.TableRow[r].PrevRow;

                        bool NoTopBorder = false;
                        if ( AdjTop >= 0 ) {
                            if ( e.TableAux[AdjTop].LastPage != e.TableAux[r].FirstPage )
                                NoTopBorder = true;

                            if ( ! NoTopBorder &&  e.TableAux[r].LastPage == FirstPage &&
                                                                 e.TableAux[r].LastPage != e.TableAux[r].FirstPage )
                                NoTopBorder = true;

                            if ( ! NoTopBorder ) {
                                int tbegx = UnitToScrX( e.TableAux[AdjTop].FrmBegX );
                                int tendx = UnitToScrX( e.TableAux[AdjTop].FrmEndX );

                                if ( x1 >= tbegx && x2 <= tendx )
                                    return( true );

                                NoTopBorder = x1 < tbegx && x2 > tendx;
                                if ( ! NoTopBorder && x1 < tbegx && x2 <= tbegx ) NoTopBorder = true;
                                if ( ! NoTopBorder && x2 > tendx && x1 >= tendx ) NoTopBorder = true;

                                if ( ! NoTopBorder ) {
                                    if ( x1 < tbegx ) x2 = tbegx;
                                    if ( x2 > tendx ) x1 = tendx;
                                }
                            }
                        }
                    }
                    // In right-to-left frames, a dotted right side at x -1 is moved to 0.
                    if( True( e.frame[e.CurFrame].flags & 131072 ) && border == BOR_RIGHT && x1 == -1 && x2 == -1 )
                        x1 = x2 = 0;
                    if ( e.FullCellHilight )
                        return( DrawDottedLine( gr, x1, y1, x2, y2, Color.White ) );
                    else
                        return( DrawDottedLine( gr, x1, y1, x2, y2, Color.Black ) );
                }
            }
            else {
                // The color comes from the current frame's BorderColor (0 top, 1 bottom, 2 left, 3
                // right). A paragraph frame with any of the bits 131200 overrides it with
                // LineColor, and paragraph frame flag 2048 draws a dotted line instead.
                if ( border == BOR_TOP ) Lcol = e.frame[e.CurFrame].BorderColor[0];
                if ( border == BOR_BOTTOM ) Lcol = e.frame[e.CurFrame].BorderColor[1];
                if ( border == BOR_LEFT ) Lcol = e.frame[e.CurFrame].BorderColor[2];
                if ( border == BOR_RIGHT ) Lcol = e.frame[e.CurFrame].BorderColor[3];

                width0 = e.frame[e.CurFrame].ParaFrameId;
                if ( True( e.ParaFrame[width0].flags & 131200 ) )
                    Lcol = e.ParaFrame[width0].LineColor;
                if ( True( width0 ) && True( e.ParaFrame[width0].flags & 2048 ) ) {
                    return( DrawDottedLine( gr, x1, y1, x2, y2, Lcol ) );
                }

                else {
                    // e.ScrRtl is cleared while drawing and restored from the saved value before
                    // returning.
                    e.ScrRtl = false;  // draw border from left to right

                    if ( thickness == 1 ) {
                        if ( e.FullCellHilight ) DrawShadowLine( gr, x1, y1, x2, y2, Pens.White, null );
                        else {
                            // Black reuses the shared pen; other colors get a temporary pen that
                            // is disposed after use.
                            Pen pen2 = (Lcol == Color.Black ? Pens.Black : new Pen( Lcol, 1f ) );
                            DrawShadowLine( gr, x1, y1, x2, y2, pen2, null );
                            if (Lcol != Color.Black) pen2.Dispose();
                        }
                    }

                    else if ( thickness > 1 ) {
                        // A thick side becomes a band grown into the frame. For example, a bottom
                        // side at y 200 with thickness 3 fills rows 198 to 200.
                        if ( border == BOR_TOP || border == BOR_BOTTOM ) {
                            if ( border == BOR_TOP )
                                rc.top = y1;
                            else
                                rc.top = y1 - thickness + 1;
                            rc.bottom = rc.top + thickness;
                            rc.left = x1;  rc.right = x2;
                        }
                        else {
                            if ( border == BOR_LEFT )
                                rc.left = x1;
                            else
                                rc.left = x1 - thickness + 1;
                            rc.right = rc.left + thickness;
                            rc.top = y1;  rc.bottom = y2;
                        }

                        // ReleaseOpDC is called before the rectangle fill.
                        ReleaseOpDC( gr, true );

                        if ( e.FullCellHilight )
                            OurFillRectangle( gr, tc.CLR_WHITE, rc );
                        else
                            OurFillRectangle( gr, Lcol, rc );
                    }

                    e.ScrRtl = ScrRtl;
                    return( true );
                }

            }
        }
    }
}
