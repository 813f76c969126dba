/*
 * Reads one RTF shape group (\shp) and turns its properties into drawing-frame, text-box, picture
 * or embedded-object state. ReadRtfShape pulls words with GetRtfWord until the group that was open
 * on entry closes. It stores geometry and flags on rtf.group[idx].shape and, when a frame id is
 * known, on e.ParaFrame as well. Properties arrive as an \sn name followed by an \sv value. The
 * name is kept in rstr so the value can be dispatched by it, which makes most settings depend on
 * shapeType having been read first. Frames are created during the loop through ImportRtfData or
 * SendRtfText, box text goes through ReadRtfShapeText, and after the loop unread text boxes,
 * transparency and the saved frame id are settled.
 */
using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	#region  CRTFR
	partial class CRtfr : COp
		{
		/// <summary>
		/// Returns 0 when the shape group closes normally, 1 when GetRtfWord runs out of input and
		/// 3 when SendRtfText fails. It passes on any nonzero code from ReadRtfShapeParam,
		/// ReadRtfPicture2 or ReadRtfShapeText. It must be called with rtf.GroupLevel at the
		/// shape's own group, because that level becomes idx and marks where reading stops.
		/// </summary>
		internal int ReadRtfShape(tc.ClsRtf rtf)
			{
			// top holds the last lineWidth value after EmuToTwips, starting at 20. It is copied
			// into the frame's LineWdth when a frame is created, so a lineWidth read before
			// shapeType reaches the frame that way. dwIdx and eaIdx keep the raw relLeft and
			// relTop values for the later relRight and relBottom.
			int  i, j, rc, levelIdx, idx, dwIdx = 0, eaIdx = 0, rdwIdx = 0, top = 20, shape_type = 0;
			tc.StrRtfGroup[] grp;
			int  firstshpgrp;
			byte[] objdata = null;
			int  rdwSize = 0, objKind = 0;
			bool bObjUpdate = false;
			string rstr = "", tstr, istr;
			bool bFlipH = false, bFlipV = false;
			bool bInTable;
			bool bPictureLine = false;
			bool bFirstPict = false;
			bool bHFrmCol = false;
			// Frame id active before this shape. It is restored into e.RtfParaFID near the end
			// unless the shape is a fill picture or still owns its frame.
			int  wPrevPFID = e.RtfParaFID;
			// Fill pattern applied together with fillColor. It stays 1 until an fFilled value of 0
			// drops it to 0, so the order of those two properties matters.
			int  wLineColCharAttr = 1;
			bool bLineVisible = true;
			bool bHPageCols;
			int  piBrightness = 0 ;
			// Defaults for pictureBrightness and pictureContrast. ApplyPictureBrightnessContrast
			// is called for a watermark only when a value differs from these.
			int  piContrast = 65536 ;
			int  outflags = -1;
			bool bFillPicture = false;
			bool bFillBlip = false ;
			// Entry state of bit 32768 in rtf.flags. The loop sets and clears that bit, and after
			// the loop it is put back to this value.
			bool bSavedObj = True(rtf.flags & 32768);
			bool bWrapSame = false ;
			bool bFilled = false;
			bool bFillColor = false;
			string PictDefObjAltName = "";
			tc.StrRtfObject rtfObject = default(tc.StrRtfObject);
			// Compared with rtf.TextLine at the end to see whether exactly one line was added
			// while the shape was read.
			int  StartLine = rtf.TextLine;
			bool  bTransparentColorLinked = false ;
			System.Drawing.Color tcpColor = Color.White;
			int  HSizeCropLeft = 0, HSizeCropRight = 0, HSizeCropTop = 0, HSizeCropBottom = 0 ;
			int  fid, eid, pict, pv2, pc;
			tc.StrRtfPict pv;
			System.Drawing.Color clr_color;


			// The previous frame id survives only when the enclosing group has gflags bit 128,
			// that frame has ShapeType 0 and it is not marked PARA_FRAME_OBJECT. In any other case
			// it is cleared to 0.
			if (wPrevPFID > 0)
				{
				if (
					!(True(rtf.group[rtf.GroupLevel].gflags & 128) &&
					e.ParaFrame[wPrevPFID].ShapeType == 0) ||
					 True(e.ParaFrame[wPrevPFID].flags & PARA_FRAME_OBJECT)
					 )
					wPrevPFID = 0;
				}



			// levelIdx and idx are the shape's own group level. All shape data is stored on
			// grp[idx], and the loop stops as soon as a group end takes rtf.GroupLevel below this
			// level.
			levelIdx = rtf.GroupLevel ;   //  current level 
			idx = levelIdx ;
			grp = rtf.group ;

			// When gflags bit 65536 is set, shapeType and pVerticies values are ignored, and
			// fillColor may set the page or text default background instead. Otherwise bit 16384
			// of rtf.flags is set here, which is the bit the \pict handler requires before it
			// reads a picture.
			bHPageCols = ((True(grp[idx].gflags & 65536)) ? true : false)  ;
			bInTable = rtf.group[idx].InTable;

			if ( ! bHPageCols )
				rtf.flags |= 16384 ;

			//shape group
			tc.ResetUintFlag(ref rtf.flags1, 4) ;

			//overflow text
			tc.ResetUintFlag(ref rtf.flags2, 8) ;

			// Cleared so that fillColor and fFilled change a text-box frame only after one has
			// been recorded for this shape.
			rtf.TextBoxParaFID = 0 ;

			firstshpgrp = rtf.ShpGroup ;        //  first level of #shpgrp 

			// Resets the shape defaults on every level from the first \shpgrp level down to the
			// current one. The defaults are no line width, a black line, a white background, 180
			// distance from text, and text-box margins of 144, 72 and 72.
			for ( i = rtf.ShpGroup; i <= rtf.GroupLevel; i++ )
				{
				if ( True(grp[idx].gflags & 536870912) )
					continue ;

				grp[i].shape.LineWdth = 0 ;
				grp[i].shape.LineColor = Color.Black ;		//black
				grp[i].shape.BackColor = Color.White;
				grp[i].shape.DistFromText = 180 ;
				grp[i].TextBoxMargin = 144 ;
				grp[i].TextBoxTopMarg = 72 ;
				grp[i].TextBoxBotMarg = 72 ;
				} // for 

			// No picture or object exists yet. pibName uses -1 to choose between reading a linked
			// picture and renaming an existing one, and \pict reads a picture only while this
			// stays below 0.
			e.CurObject = -1 ;
			//  ----------------------------------------------------------
			//  forever
			while ( true )
				{
				// Running out of words before the group closes ends the read with code 1.
				if ( ! GetRtfWord(rtf) )
					return  1 ;

				//  ----------------------------------------------------------
				//  group beginning
				if ( rtf.GroupBegin )
					continue ;


				//  ----------------------------------------------------------
				//  group end
				if ( rtf.GroupEnd )
					{
					// Only the end of the shape's own group stops reading. Before leaving, the
					// shape's frame flags are merged into the enclosing group when that group has
					// gflags bit 33554432.
					if ( rtf.GroupLevel < levelIdx )
						{
						if ( True(grp[rtf.GroupLevel].gflags & 33554432) )
							grp[rtf.GroupLevel].FrmFlags |= grp[idx].shape.FrmFlags ;

						break ;
						}

					continue ;
					} // if

				//  ----------------------------------------------------------
				// escape word
				if ( rtf.IsControlWord )
					{
					// left border of shape object
					if ( strcmpi(rtf.CurWord, "shpleft") == 0 )
						{
						// bHFrmCol is set once a frame has been created for this shape, so
						// coordinates arriving later also move that frame.
						grp[idx].shape.x = rtf.IntParam ;

						if ( bHFrmCol && e.RtfParaFID > 0 )
							{
							e.ParaFrame[e.RtfParaFID].OrgX = grp[idx].shape.x ;
							e.ParaFrame[e.RtfParaFID].x = grp[idx].shape.x ;
							}

						continue ;
						}

					// right border of shape object
					if ( strcmpi(rtf.CurWord, "shpright") == 0 )
						{
						// Width depends on shpleft having set x first. For shpleft 1440 and
						// shpright 4320, the width is 2880.
						grp[idx].shape.width = rtf.IntParam - grp[idx].shape.x ;

						if ( bHFrmCol && e.RtfParaFID > 0 )
							e.ParaFrame[e.RtfParaFID].width = grp[idx].shape.width ;

						continue ;
						}

					// top border of shape object
					if ( strcmpi(rtf.CurWord, "shptop") == 0 )
						{
						grp[idx].shape.y = rtf.IntParam ;

						if ( bHFrmCol && e.RtfParaFID > 0 )
							{
							e.ParaFrame[e.RtfParaFID].OrgY = grp[idx].shape.y ;
							e.ParaFrame[e.RtfParaFID].ParaY = grp[idx].shape.y ;
							}

						continue ;
						}

					// bottom border of shape object
					if ( strcmpi(rtf.CurWord, "shpbottom") == 0 )
						{
						// Like width, the height relies on shptop already being stored in y.
						grp[idx].shape.height = rtf.IntParam - grp[idx].shape.y ;

						if ( bHFrmCol && e.RtfParaFID > 0 )
							e.ParaFrame[e.RtfParaFID].height = grp[idx].shape.height ;

						continue ;
						}

					// x anchor is page
					if ( strcmpi(rtf.CurWord, "shpbxpage") == 0 )
						{
						grp[idx].shape.FrmFlags |= 1 ;
						continue ;
						}

					// x anchor is column
					if ( strcmpi(rtf.CurWord, "shpbxcolumn") == 0 )
						{
						grp[idx].shape.FrmFlags |= 1073741824 ;
						continue ;
						}

					// y anchor is page
					if ( strcmpi(rtf.CurWord, "shpbypage") == 0 )
						{
						grp[idx].shape.FrmFlags |= 32 ;
						continue ;
						}

					// y anchor is margin
					if ( strcmpi(rtf.CurWord, "shpbymargin") == 0 )
						{
						grp[idx].shape.FrmFlags |= 64 ;
						continue ;
						}

					// x anchor is ignored
					if ( strcmpi(rtf.CurWord, "shpbxignore") == 0 )
						{
						// Clears the page-anchor bit that shpbxpage sets, then adds the ignore
						// bits.
						tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 1) ;
						grp[idx].shape.FrmFlags |= 1074266112 ;
						continue ;
						}

					// y anchor is ignored
					if ( strcmpi(rtf.CurWord, "shpbyignore") == 0 )
						{
						// Clears the vertical anchor bits, including those that shpbypage and
						// shpbymargin set, before marking the vertical anchor as ignored.
						tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 268435552) ;
						grp[idx].shape.FrmFlags |= 1048576 ;
						continue ;
						}

					// text wrapping type
					if ( strcmpi(rtf.CurWord, "shpwr") == 0 )
						{
						// Wrap type, wrap side, z-order and alignment are written both to this
						// shape and to the first \shpgrp level. The group therefore takes the
						// values of the last shape read inside it.
						grp[idx].shape.WrapType = grp[firstshpgrp].shape.WrapType = rtf.IntParam ;
						continue ;
						}

					// wrapping side if tight
					if ( strcmpi(rtf.CurWord, "shpwrk") == 0 )
						{
						grp[idx].shape.WrapSide = grp[firstshpgrp].shape.WrapSide = rtf.IntParam ;
						continue ;
						}

					// z-index
					if ( strcmpi(rtf.CurWord, "shpz") == 0 )
						{
						grp[idx].shape.ZOrder = grp[firstshpgrp].shape.ZOrder = rtf.IntParam ;
						continue ;
						}

					if ( strcmpi(rtf.CurWord, "ssshpalignleft") == 0 )
						{
						grp[idx].shape.align = grp[firstshpgrp].shape.align = 1024 ;
						continue ;
						}

					if ( strcmpi(rtf.CurWord, "ssshpalignright") == 0 )
						{
						grp[idx].shape.align = grp[firstshpgrp].shape.align = 2 ;
						continue ;
						}


					// shape id
					if ( strcmpi(rtf.CurWord, "shplid") == 0 )
						{
						// The shape id is kept on both the group and its shape record.
						grp[idx].ShapeId = grp[idx].shape.ShapeId = rtf.IntParam ;
						continue ;
						}


					if ( strcmpi(rtf.CurWord, "shpfblwtxt") == 0 )
						{
						// Any nonzero parameter sets bit 134217728, the same bit that
						// fBehindDocument controls. Zero leaves the bit cleared.
						outflags = rtf.IntParam ;
						tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 134217728) ;

						if ( True(outflags ) )
							grp[idx].shape.FrmFlags |= 134217728 ;

							continue ;
						}

					// property
					if ( strcmpi(rtf.CurWord, "sp") == 0 )
						{
						// Each \sp starts a new property, so the previous name is forgotten. A
						// value seen without a fresh \sn is matched against the empty name and
						// falls through unhandled.
						rstr = "" ;
						continue ;
						}


					// property name
					if ( strcmpi(rtf.CurWord, "sn") == 0 )
						{
						// The property name is kept in rstr and selects how the following \sv
						// value is handled.
						ReadRtfShapeParam(rtf, out rstr ) ;
						continue ;
						}


					// property value
					if ( strcmpi(rtf.CurWord, "sv") == 0 )
						{
						// n2 and pPoint are filled only for pVerticies. They are copied to the
						// frame's PointCount and pPoint when a frame is built.
						int n1 = 0;
						int n2 = 0;
						System.Drawing.Point[] pPoint = null ;
						//  ----------------------------------------------------------
						//  shape type
						if (
							(strcmpi(rstr, "shapeType") == 0 ||
							strcmpi(rstr, "pVerticies") == 0) && !(bHPageCols)
							)
							{
							// Each value handler reads its text with ReadRtfShapeParam and returns
							// at once on a positive code.
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							shape_type = 0 ;

							if ( strcmpi(rstr, "pVerticies") == 0 )
								{
								// pVerticies holds a pair of counts followed by coordinate pairs.
								// Splitting on punctuation and whitespace leaves a flat list of
								// numbers; for example "8;2;(0,0);(100,50)" becomes 8, 2, 0, 0,
								// 100, 50.
								char[] separator = new char[] { ';', ',', '(', ')', ' ', '\r', '\n' };
								string[] vtx = tstr.Split( separator, StringSplitOptions.RemoveEmptyEntries);

								if ( (vtx).Length >= 2 )
									{
									n1 = ToInt(vtx[0]) ;
									n2 = ToInt(vtx[1]) ;

									// With n1 of 8 and n2 of 2, that example gives a line whose
									// shape moves by (0,0) and gets width 100 and height 50. An n2
									// above 2 gives a polygon.
									if ( n2 == 2 )		// 20 = Line, 1 = Non Primitive
										shape_type = 20 ;
									else if ( n2 > 1 ) 
										shape_type = 1 ;

									if ( shape_type == 20 && n1 == 8 && (vtx).Length >= 6 )
										{
										int x1 = ToInt(vtx[2]);
										int y1 = ToInt(vtx[3]);
										int x2 = ToInt(vtx[4]) ;
										int y2 = ToInt(vtx[5]) ;

										grp[idx].shape.x += x1 ;
										grp[idx].shape.y += y1 ;
										grp[idx].shape.width = x2 - x1 ;
										grp[idx].shape.height = y2 - y1 ;
										}
									else if ( shape_type == 1  && n1 == 8 && n2 <= ((vtx).Length - 2) / 2 )
										{
										// Point pairs are read only when the list holds at least
										// n2 pairs after the counts. For
										// "8;3;(0,0);(10,0);(10,10)", 3 is no more than (8-2)/2,
										// so three points are stored and the array's extra last
										// entry stays at (0,0).
										pPoint = new System.Drawing.Point[n2 + 1];

										for ( j = 0; j < n2; j++ )
											{
											pPoint[j].X = (int)ToInt((vtx[2 + (j * 2)]) ) ;
											pPoint[j].Y = (int)ToInt((vtx[2 + (j * 2 ) + 1]) ) ;
											} // for 
										}
									}
								}
							else
								{
								// Numeric shape types are mapped to the internal codes this reader
								// uses: 32 becomes 20, 132 becomes 1 and 120 becomes 3. Other
								// values pass through unchanged.
								shape_type = ToInt(tstr);

								if (shape_type == 32)
									shape_type = 20 ;           //line
								else if (shape_type == 132)
									shape_type = 1 ;            //rect
								else if (shape_type == 120)
									shape_type = 3 ;
								} // else

							grp[idx].shape.type = shape_type ;

							// A shape inside a table gets bit 512 in FrmFlags2 on both the group
							// and its shape.
							if ( bInTable )
								{
								grp[idx].FrmFlags2 |= 512 ;
								grp[idx].shape.FrmFlags2 |= 512 ;
								} // if


							// These two types also clear bit 32768, and unlike other unlisted
							// types they keep their shape_type after this block.
							if ( shape_type == 75 || shape_type == 201 )			//Cut corners rectangle
								tc.ResetUintFlag(ref rtf.flags, 32768) ;

							if ( shape_type == 20 || shape_type == 1 ||
								shape_type == 2 || shape_type == 85 ||
								 shape_type == 86 || shape_type == 3 ||
								 shape_type == 13 )
								{
								// Lines and the listed drawing types get a frame now. Bit 256
								// marks a line and bit 512 any other drawing shape, and the
								// group's FrmFlags collect the shape's flags.
								pc = rtf.GroupLevel;

								bPictureLine = (shape_type == 20) ;
								grp[idx].shape.FrmFlags |= (bPictureLine) ? 256 : 512 ;
								grp[idx].FrmFlags |= grp[idx].shape.FrmFlags ;

								grp[idx].gflags |= 8388608 ;

								grp[idx].HPageGroup = idx ;
								grp[idx].shape.LineWdth = 15;   // thinest line, 0.75pt

								grp[idx].shape.FrmFlags |= 1024 ;

								if ( ! ( ! ((True(grp[idx].gflags & 536871040)) || bInTable) &&
										shape_type != 3 && shape_type != 13 &&
										shape_type != 85 && shape_type != 86 &&
										shape_type != 20 && shape_type != 1 ) ||
							   shape_type == 2 )
									{				
									// The frame is imported with an empty picture record of type
									// 11. rtf.GroupLevel is pointed at idx for the call so that
									// ImportRtfData sees the shape's group, then it is put back to
									// pc.
									pv = default(tc.StrRtfPict);
									pv.PictType = 11;
									pv.type = 11;// OLE_NONE ;

									// bFirstPict tells the \shptxt handler that this frame was
									// created here. Its one-character anchor line can then be
									// removed if the shape turns into a text box.
									bFirstPict = true;

									grp[idx].gflags2 |= 1;
									// The frame id stored on the group becomes the current frame
									// id before the import.
									e.RtfParaFID = grp[idx].ParaFID ;
									rtf.GroupLevel = idx;

									ImportRtfData(6, ref rtf.group[rtf.GroupLevel], null, pv,
										rtfObject ) ;

									rtf.GroupLevel = pc ;

									// From now on, shp coordinates are mirrored into
									// e.ParaFrame[e.RtfParaFID].
									bHFrmCol = true ;
									} // if
								else
									{
									grp[idx].FrmFlags |= 2 ; 

									rtf.flags |= 32768 ;
									rtf.flags |= 64 ;

									rtf.OutBuf = rtf.OutBuf + e.ParaChar ;
									rtf.OutBufLen++ ;

									rtf.GroupLevel = idx;

									if ( ! SendRtfText(rtf) )
										return 3;
									rtf.GroupLevel = pc ;
									bHFrmCol = true ;
									} // else 

								// The frame gets the colors stored on the shape, the line width
								// held in top, and the polygon points from pVerticies, if any.
								e.ParaFrame[e.RtfParaFID].LineColor = grp[idx].shape.LineColor ;
								e.ParaFrame[e.RtfParaFID].BackColor = grp[idx].shape.BackColor ;
								e.ParaFrame[e.RtfParaFID].LineWdth = top ;
								e.ParaFrame[e.RtfParaFID].flags |= 1024 ;

								e.ParaFrame[e.RtfParaFID].PointCount = n2 ;
								e.ParaFrame[e.RtfParaFID].pPoint = pPoint;

								// A line gets its orientation from the flip values read so far.
								// fFlipH and fFlipV call this again if they arrive later.
								if ( bPictureLine )
									SetRtfLineOrient(rtf, bFlipH, bFlipV) ;

								// Clears bits 16384 and 32768 together once the drawing frame is
								// built.
								tc.ResetUintFlag(ref rtf.flags, 49152)  ;
								} // if 
							else if ( shape_type == 202 && False(grp[idx].gflags & 128) )
								{
								// Type 202 becomes a text frame only when the group lacks gflags
								// bit 128. Inside a table it is also refused when the nearest
								// earlier line with flags bit 1 or 2 carries a frame id.
								bool bTextFrame = true ;

								if (bInTable)
									{
									int linenr;

									for (linenr = e.CurLine; linenr > 0; linenr--)
										{
										if ( True(e.text[linenr - 1].flags & 3) )
											break;
										}

									if ( linenr > 0 && e.text[linenr - 1].fid != 0 )
										bTextFrame = false ;
									}

								if ( bTextFrame )
									{
									// Sets the text-frame state on the group: flags, thinnest line
									// width, default margins and a solid white background. Later
									// properties can still change these.
									grp[idx].FrmFlags |= 130 ;
									grp[idx].FrmFlags |= grp[idx].shape.FrmFlags ;
									grp[idx].gflags |= 8388608 ;
									grp[idx].HPageGroup = idx ;
									grp[idx].shape.FrmFlags |= 1024 ;
									grp[idx].shape.LineWdth = 15 ;
									grp[idx].TextBoxMargin = 144 ;
									grp[idx].TextBoxTopMarg = 72 ;
									grp[idx].TextBoxBotMarg = 72 ;
									grp[idx].shape.BackColor = tc.CLR_WHITE;
									grp[idx].shape.FillPattern = 1 ;

									rtf.flags |= 32768 ;
									rtf.flags |= 64 ;
									}
								else
									shape_type = 0 ;
								}
							else if ( shape_type != 75 && shape_type != 201 )
								shape_type = 0 ;

							// Any type not handled above, other than 75 and 201, has been reset to
							// 0 so that later properties ignore it. The line is made visible again
							// for each new shapeType.
							bLineVisible = true ;
							continue ;
							}


						//  -------------------------------
						//  relative left
						if ( strcmpi(rstr, "relLeft") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// The raw relLeft is kept in dwIdx for relRight. The position set here
							// is replaced when relRight arrives.
							int l = dwIdx = ToInt(tstr);
							l = grp[idx].ShpGrp.left + l ;
							grp[idx].shape.x = l ;
							continue ;
							}

						//  -------------------------------
						//  relative right
						if ( strcmpi(rstr, "relRight") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// Converts the child's group coordinates into the group's real size.
							// With ShpGrp.left 500, GroupLeft 0, GroupWidth 1000, ShpGrp.width
							// 2000, relLeft 250 and relRight 750, x becomes 500 + 250*2000/1000 =
							// 1000 and the width becomes 500*2000/1000 = 1000.
							int rdw = ToInt(tstr);
							int ldw = rdw - dwIdx ;

							int idw = grp[idx].ShpGrp.GroupWidth ;
							int htl = grp[idx].ShpGrp.width ;
							grp[idx].shape.x = grp[idx].ShpGrp.left +
								MulDiv((dwIdx - grp[idx].ShpGrp.GroupLeft), htl, idw) ;
							grp[idx].shape.width = MulDiv(ldw, htl, idw ) ;

							// When bit 8 of rtf.flags2 is set and a picture frame exists, the
							// frame and its picture are resized to match. The picture width is the
							// frame width minus both margins, never below 1, and then the screen
							// and printer sizes are recomputed.
							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								{
								fid = rtf.PictFID ;
								pict = e.ParaFrame[fid].pict ;

								e.ParaFrame[fid].OrgX = e.ParaFrame[fid].x = grp[idx].shape.x ;
								e.ParaFrame[fid].width = grp[idx].shape.width ;

								e.TerFont[pict].PictWidth =
									e.ParaFrame[fid].width - 2 * e.ParaFrame[fid].margin ;

								if ( e.TerFont[pict].PictWidth <= 0 )
									e.TerFont[pict].PictWidth = 1 ;

								SetPictSize(pict, TwipsToScrY(e.TerFont[pict].PictHeight),
									TwipsToScrX(e.TerFont[pict].PictWidth), false) ;

								XlateSizeForPrt(pict) ;
								}

							continue ;
							}

						//  -------------------------------
						//  relative top
						if ( strcmpi(rstr, "relTop") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// As with relLeft, the raw top is kept in eaIdx for relBottom.
							int t = eaIdx = ToInt(tstr);
							t = grp[idx].ShpGrp.top + t ;
							grp[idx].shape.y = t ;
							continue ;
							}

						//  -------------------------------
						//  relative bottom
						if ( strcmpi(rstr, "relBottom") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// Vertical counterpart of relRight, scaling by ShpGrp.height over
							// GroupHeight. The picture height is kept at 1 or more.
							int k = ToInt(tstr);
							k = k - eaIdx ;

							int ihgt = grp[idx].ShpGrp.GroupHeight ;
							int thgt = grp[idx].ShpGrp.height ;
							grp[idx].shape.y = grp[idx].ShpGrp.top +
								MulDiv((eaIdx - grp[idx].ShpGrp.GroupTop), thgt, ihgt) ;
							grp[idx].shape.height = MulDiv(k, thgt, ihgt) ;


							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								{
								fid = rtf.PictFID ;
								pict = e.ParaFrame[fid].pict ;

								e.ParaFrame[fid].y = e.ParaFrame[fid].OrgY = grp[idx].shape.y ;
								e.ParaFrame[fid].ParaY = grp[idx].shape.y ;
								e.ParaFrame[fid].height = grp[idx].shape.height ;

								e.TerFont[pict].PictHeight =
									e.ParaFrame[fid].height - 2 * e.ParaFrame[fid].margin ;

								if ( e.TerFont[pict].PictHeight <= 0 )
									e.TerFont[pict].PictHeight = 1 ;

								SetPictSize(pict, TwipsToScrY(e.TerFont[pict].PictHeight),
									TwipsToScrX(e.TerFont[pict].PictWidth), false) ;

								XlateSizeForPrt(pict) ;
								}

							continue ;
							}

						//  ----------------------------------------------------------
						//  absolute vertical position
						if ( strcmpi(rstr, "posv") == 0 )
							{
							// The picture frame is targeted when bit 8 of rtf.flags2 is set and
							// PictFID is positive; otherwise the current paragraph frame is. Most
							// of the following handlers make the same choice.
							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								fid = rtf.PictFID ;
							else
								fid = e.RtfParaFID ;

							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							pv2 = ToInt(tstr);

							if ( fid > 0 )
								{
								// The vertical-position bits are cleared, then a value of 1, 2 or
								// 3 sets one of them. A value of 0 or any other value leaves all
								// three clear. The shape record below is handled the same way.
								tc.ResetUintFlag(ref e.ParaFrame[fid].flags, 33554432) ;
								tc.ResetUintFlag(ref e.ParaFrame[fid].flags2, 8388624) ;

								if ( pv2 == 1 )
									e.ParaFrame[fid].flags |= 33554432 ;
								else if ( pv2 == 2 )
									e.ParaFrame[fid].flags2 |= 8388608 ;
								else if ( pv2 == 3 )
									e.ParaFrame[fid].flags2 |= 16 ;
								} // if 

							tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 33554432) ;
							tc.ResetUintFlag(ref grp[idx].shape.FrmFlags2, 8388624) ;

							if ( pv2 == 1 )
								grp[idx].shape.FrmFlags |= 33554432 ;
							else if ( pv2 == 2 )
								grp[idx].shape.FrmFlags2 |= 8388608 ;
							else if ( pv2 == 3 )
								grp[idx].FrmFlags2 |= 16 ;

							// Value 2 is also recorded on the enclosing group level, if there is
							// one.
							if ( pv2 == 2 && idx > 0 )
								grp[idx - 1].FrmFlags2 |= 8388608 ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  absolute horizontal position
						if ( strcmpi(rstr, "posh") == 0 )
							{
							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								fid = rtf.PictFID ;
							else
								fid = e.RtfParaFID ;

							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							pv2 = ToInt(tstr);
							if ( fid > 0 )
								{
								// Value 1 puts the frame and shape at x 0. Values 2 and 3 set bits
								// 8 and 4, which are added to any bits already set.
								if ( pv2 == 1 )
									{
									e.ParaFrame[fid].OrgX = e.ParaFrame[fid].x = 0 ;
									} //  if
								else if ( pv2 == 2 )
									e.ParaFrame[fid].flags |= 8 ;
								else if ( pv2 == 3 )
									e.ParaFrame[fid].flags |= 4 ;
							 } //  if

							if ( pv2 == 1 )
								grp[idx].shape.x = 0 ;
							else if ( pv2 == 2 )
								grp[idx].shape.FrmFlags |= 8 ;
							else if ( pv2 == 3 )
								grp[idx].shape.FrmFlags |= 4 ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  relative vertical position
      					if ( strcmpi(rstr, "posrelv") == 0  &&
							False(grp[idx].gflags & 536870912) )
							{
							// This handler is skipped when the group has gflags bit 536870912. The
							// name then matches nothing further down, and the value is ignored.
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							pv2 = ToInt(tstr);

							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								fid = rtf.PictFID ;
							else
								fid = e.RtfParaFID ;

							if ( fid > 0 )
								{
								// Clears the relative-vertical bits, then maps values 0, 1 and 3
								// to bits 64, 32 and 268435456. Value 2 leaves them all clear.
								tc.ResetUintFlag(ref e.ParaFrame[fid].flags, 268435552) ;

								if ( pv2 == 0 )
									e.ParaFrame[fid].flags |= 64 ;
								else if ( pv2 == 1 )
									e.ParaFrame[fid].flags |= 32 ;
								else if ( pv2 == 3 )
									e.ParaFrame[fid].flags |= 268435456 ;
								} // if 

							tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 268435552) ;

							if ( pv2 == 0 )
								grp[idx].shape.FrmFlags |= 64 ;
							else if ( pv2 == 1 )
								grp[idx].shape.FrmFlags |= 32 ;
							else if ( pv2 == 3 )
								grp[idx].shape.FrmFlags |= 268435456 ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  relative horizontal position
						if ( strcmpi(rstr, "posrelh") == 0  &&
							False(grp[idx].gflags & 536870912) )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							pv2 = ToInt(tstr);

							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								fid = rtf.PictFID ;
							else
								fid = e.RtfParaFID ;

							if ( fid > 0 )
								{
								// Value 1 also moves the frame's x left by the section's left
								// margin, converted with InchesToTwips, and sets bit 1. Value 2
								// sets the bit that shpbxcolumn sets, and value 3 sets bit
								// 536870912.
								tc.ResetUintFlag(ref e.ParaFrame[fid].flags, 1610612737) ;

								if ( pv2 == 1 ) //margin
									{
									e.ParaFrame[fid].x = e.ParaFrame[fid].OrgX -
										(int)InchesToTwips(rtf.sect.LeftMargin) ;
									e.ParaFrame[fid].flags |= 1 ;
									}
								else if ( pv2 == 2 )
									e.ParaFrame[fid].flags |= 1073741824 ;
								else if ( pv2 == 3 )
									e.ParaFrame[fid].flags |= 536870912 ;
								} // if

							tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 1610612737) ;

							if ( pv2 == 1 ) //margin
								grp[idx].shape.FrmFlags |= 1 ;
							else if ( pv2 == 2 )
								grp[idx].shape.FrmFlags |= 1073741824 ;
							else if ( pv2 == 3 )
								grp[idx].shape.FrmFlags |= 536870912 ;

							continue ;
							}

						// ----------------------------------------------------------
						//  ID of next shape
						if ( strcmpi(rstr, "hspNext") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// The value is a shape id, stored as NextShapeId on both the frame and
							// the shape.
							fid = ToInt(tstr);

							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								eid = rtf.PictFID ;
							else
								eid = e.RtfParaFID ;

							if ( eid > 0 )
								e.ParaFrame[eid].NextShapeId = fid ;

							grp[idx].shape.NextShapeId = fid ;
							continue ;
							} // if 

						// ----------------------------------------------------------
						//  shape hidden
      					if ( strcmpi(rstr, "fHidden") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							fid = ToInt(tstr);

							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								eid = rtf.PictFID ;
							else
								eid = e.RtfParaFID ;

							// Only value 1 acts. Bit 2048 is added and never cleared here, so a 0
							// leaves an earlier setting in place.
							if ( fid == 1 )
								{
								if ( eid > 0 )
									e.ParaFrame[eid].flags2 |= 2048 ;

								grp[idx].shape.FrmFlags2 |= 2048 ;
								} // if 

							continue ;
							} // if


						// ----------------------------------------------------------
						//  text shape adapt to text output
						if ( strcmpi(rstr, "fFitShapeToText") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							fid = ToInt(tstr);

							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								eid = rtf.PictFID ;
							else
								eid = e.RtfParaFID ;

							// As with fHidden, only value 1 acts, adding bit 1048576.
							if ( fid == 1 )
								{
								if ( eid > 0 )
									e.ParaFrame[eid].flags2 |= 1048576 ;

								grp[idx].shape.FrmFlags2 |= 1048576 ;
								} 

							continue ;
							}


						// ----------------------------------------------------------
						//  treat paragraph as anchor
      					if ( strcmpi(rstr, "fPseudoInline") == 0  &&
							False(grp[idx].gflags & 536870912) )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							fid = ToInt(tstr);

							// Value 1 marks the target frame and the shape with bit 128. For a
							// picture frame, the picture is also resized to the frame minus both
							// margins in each direction, with 1 as the minimum.
							if ( fid == 1 )
								{
								if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
									fid = rtf.PictFID ;
								else
									fid = e.RtfParaFID ;

								if ( fid > 0 )
									e.ParaFrame[fid].flags2 |= 128 ;

								grp[idx].shape.FrmFlags2 |= 128 ;

								if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
									{
									pict = e.ParaFrame[fid].pict ;

									e.TerFont[pict].PictWidth =
										e.ParaFrame[fid].width - 2 * e.ParaFrame[fid].margin ;
									e.TerFont[pict].PictHeight =
										e.ParaFrame[fid].height - 2 * e.ParaFrame[fid].margin ;

									if ( e.TerFont[pict].PictWidth <= 0 )
										e.TerFont[pict].PictWidth = 1 ;

									if ( e.TerFont[pict].PictHeight <= 0 )
										e.TerFont[pict].PictHeight = 1 ;

									SetPictSize(pict, TwipsToScrY(e.TerFont[pict].PictHeight),
										TwipsToScrX(e.TerFont[pict].PictWidth), false) ;

									XlateSizeForPrt(pict) ;
									} // if
								} // if
							continue ;
							} // if 

						// ----------------------------------------------------------
						//  attach textarea to cell
						if ( strcmpi(rstr, "fLayoutInCell") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							fid = ToInt(tstr);

							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								eid = rtf.PictFID ;
							else
								eid = e.RtfParaFID ;

							if ( eid > 0 )
								{
								// Bit 16777216 is cleared first, so any value other than 1 turns
								// layout in the cell off.
								tc.ResetUintFlag(ref e.ParaFrame[eid].flags, 16777216) ;

								if ( fid == 1 )
									e.ParaFrame[eid].flags |= 16777216 ;
								} // if

							tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 16777216) ;

							if ( fid == 1 )
								grp[idx].shape.FrmFlags |= 16777216 ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  line width
						if ( strcmpi(rstr, "lineWidth") == 0 )
							{
							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								eid = rtf.PictFID ;
							else
								eid = e.RtfParaFID ;

							// The width is read only while the line is visible. After an fLine of
							// 0 the value is not consumed here, and the width is left unchanged.
							if ( bLineVisible )
								{
								if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
									return  rc ;

								// The value is converted by EmuToTwips and kept in top. It goes to
								// the frame for lines and rectangles, and to the shape for
								// rectangles and text boxes.
								top = ToInt(tstr);
								top = EmuToTwips(top) ;

								if ( (shape_type == 20 || shape_type == 1) && eid > 0 )
									{
									e.ParaFrame[eid].LineWdth = top ;
									e.ParaFrame[eid].flags |= 1024 ;
									}

								if (  shape_type == 202 || shape_type == 1)
									{
									grp[idx].shape.LineWdth = top ;
									grp[idx].shape.FrmFlags |= 1024 ;
									}
								}

							continue ;
							}

						//  ----------------------------------------------------------
						//  draw line or shape outline?
						if ( strcmpi(rstr, "fLine") == 0 )
							{
							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								eid = rtf.PictFID ;
							else
								eid = e.RtfParaFID ;

							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// Any nonzero value makes the line visible. For rectangles, text boxes
							// and type 75, a visible line gets width 20 when none was set, plus
							// bit 1024; an invisible one loses bit 1024. For a line frame, an
							// invisible line sets bit 262144 instead.
							bLineVisible = True(ToInt(tstr));

							if ( shape_type == 202 || shape_type == 1 || shape_type == 75)
								{
								if ( bLineVisible )
									{
									if ( grp[idx].shape.LineWdth == 0 )
										grp[idx].shape.LineWdth = 20 ;

									grp[idx].shape.FrmFlags |= 1024 ;

									if ( eid > 0 )
										{
										e.ParaFrame[eid].flags |= 1024 ;

										if ( e.ParaFrame[eid].LineWdth == 0 )
											e.ParaFrame[eid].LineWdth = 20 ;
										} // if
									}
								else
									{
									tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 1024) ;

									if ( eid > 0 )
										tc.ResetUintFlag(ref e.ParaFrame[eid].flags, 1024) ;
									} // else
								} // if 
							else if ( shape_type == 20 )     //line
								{
								if ( ! bLineVisible )
									{
									if ( eid > 0 )
										e.ParaFrame[eid].flags |= 262144 ;
									} // if
								} // else if

							continue ;
							} // if


						//  ----------------------------------------------------------
						//  line style
						if ( strcmpi(rstr, "lineDashing") == 0 )
							{
							if ( True(rtf.flags2 & 8) && rtf.PictFID > 0 )
								eid = rtf.PictFID ;
							else
								eid = e.RtfParaFID ;

							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int dashStyle = ToInt(tstr);

							// Only dash style 6 is mapped, to bits 3072. Other styles leave the
							// flags as they are.
							if ( dashStyle == 6 )
								{
								if ( (shape_type == 20 || shape_type == 1) && eid > 0 )
									e.ParaFrame[eid].flags |= 3072 ;

								if ( shape_type == 202 || shape_type == 1 )
									grp[idx].shape.FrmFlags |= 3072 ;
								} 

							continue ;
							}

						//  ----------------------------------------------------------
						//  graphic is drawn transparent
						if ( strcmpi(rstr, "pictureTransparent") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// Stored until the end, where it is applied to the current picture
							// object together with the transparency switch.
							tcpColor = ToColor(ToInt(tstr));
							bTransparentColorLinked = true ;
							continue ;
							} // if


						//  ----------------------------------------------------------
						//  picture fill
						if ( strcmpi(rstr, "fillBlip") == 0 )
							{
							// Marks every group from idx to the current level with bit 8388608, so
							// the picture read next is taken as the shape's fill. bFillBlip makes
							// \pict read a fresh picture even if an object exists, and then
							// restores that object.
							for ( i = idx; i <= rtf.GroupLevel; i++ )
								{
								grp[i].shape.FrmFlags |= 8388608 ;
								} // for 

							if ( ! (bHPageCols ) )
								rtf.flags |= 16384 ;

							bFillPicture = false;
							bFillBlip = true;
							continue ;
							}


						//  ----------------------------------------------------------
						//  fill type
						if ( strcmpi(rstr, "fillType") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// Only fill type 3 counts as a picture fill. bFillPicture then keeps
							// e.RtfParaFID from being restored to the previous frame at the end.
							if ( ToInt(tstr) == 3 )
								{
								for ( i = idx; i <= rtf.GroupLevel; i++ )
									{
									grp[i].shape.FrmFlags |= 8388608 ;
									} // for 

								if ( ! bHPageCols )
									rtf.flags |= 16384 ;

								bFillPicture = true;
								} // if 

							continue ;
							}


						//  ----------------------------------------------------------
						//  linked picture name
						if ( strcmpi(rstr, "pibName") == 0 )
							{
							// Bit 8192 is set only while the name is read, and is cleared right
							// after.
							rtf.flags |= 8192;

							if ( (rc = ReadRtfShapeParam(rtf, out istr)) > 0 )
								return  rc ;

							tc.ResetUintFlag(ref rtf.flags, 8192) ;

							StripSlashes(istr, out tstr);

							XlateRtfHex(tstr) ;

							// With no picture yet, the shape's size is passed to
							// ReadRtfLinkedPicture through the current group's LinkPictWidth and
							// LinkPictHeight. Otherwise the existing object's link name is set.
							if (e.CurObject < 0)
								{
								grp[rtf.GroupLevel].LinkPictWidth = grp[idx].shape.width;
								grp[rtf.GroupLevel].LinkPictHeight = grp[idx].shape.height;
								e.CurObject = ReadRtfLinkedPicture(rtf, tstr) ;
								}
							else
								e.TerPictLinkName(e.CurObject, false, ref tstr) ;

							// Once an object exists, bit 16384 is cleared, so a \pict that follows
							// is skipped.
							if ( e.CurObject >= 0 )
								tc.ResetUintFlag(ref rtf.flags, 16384) ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  linked picture flags
						if ( strcmpi(rstr, "pibFlags") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// For values other than "10" and "14", the existing object's link name
							// is set to an empty string.
							if ( e.CurObject >= 0 && tstr != "10" && tstr != "14")
								{
								string tmp = "";
								e.TerPictLinkName(e.CurObject, false, ref tmp) ;
								} // if

							continue ;
							}

						//  ----------------------------------------------------------
						//  fill opacity if set  
      					if ( strcmpi(rstr, "fillOpacity") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int hdw = ToInt(tstr);

							// Any positive opacity gives pattern 1; zero or less gives 0.
							grp[idx].shape.FillPattern = (hdw > 0 ) ? 1 : 0;
							continue ;
							}

						//  ----------------------------------------------------------
						//  fill color
						if ( strcmpi(rstr, "fillColor") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							clr_color = ToColor(ToInt(tstr));

							// This applies to a shape with gflags bit 65536, when e.RtfInput is
							// below 2 and bit 131072 of TerFlags3 is clear. The color becomes the
							// text default background if TerFlags6 bit 16384 is set, otherwise the
							// page background.
							if ( bHPageCols && e.RtfInput < 2 && False(e.TerFlags3 & 131072) )
								{
								if ( True(e.TerFlags6 & 16384) )
									e.TextDefBkColor = clr_color ;
								else
									e.PageBkColor = clr_color ;
								} // if

							// The color and the current fill pattern go to the paragraph frame for
							// drawing types and to the text-box frame for type 202 once one is
							// recorded. They also go to the shape record for the listed types,
							// including 75.
							if ( (shape_type == 20 || shape_type == 1 || shape_type == 2 ||
								 shape_type == 85 || shape_type == 86 || shape_type == 3 ||
								 shape_type == 13) && e.RtfParaFID > 0 )
								{
								e.ParaFrame[e.RtfParaFID].BackColor = clr_color ;
								e.ParaFrame[e.RtfParaFID].FillPattern = wLineColCharAttr ;
								} // if

							if ( shape_type == 202 && rtf.TextBoxParaFID > 0 )
								{
								fid = rtf.TextBoxParaFID ;
								e.ParaFrame[fid].BackColor = clr_color ;
								e.ParaFrame[fid].FillPattern = wLineColCharAttr ;
								} // if

							if ( shape_type == 202 || shape_type == 1 || shape_type == 2 ||
								 shape_type == 85 || shape_type == 86 || shape_type == 3 ||
								 shape_type == 13 || shape_type == 75 )
								{
								grp[idx].shape.BackColor = clr_color ;
								grp[idx].shape.FillPattern = wLineColCharAttr ;
								}

							// bFillColor lets bFilled keep its value when \shptxt converts the
							// shape to a text box. Without a fill color, the box is made white.
							bFillColor = true ;
							continue ;
							}


						//  ----------------------------------------------------------
						//  shape filled
						if ( strcmpi(rstr, "fFilled") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int filled = ToInt(tstr);

							// Value 0 makes the fill white with pattern 0 and also sets
							// wLineColCharAttr to 0, so a fillColor read afterwards uses pattern
							// 0. Any value marks the fill as given.
							if ( filled == 0 )
								{
								grp[idx].shape.BackColor = tc.CLR_WHITE ;
								grp[idx].shape.FillPattern = wLineColCharAttr = 0 ;

								if ( (shape_type == 20 || shape_type == 1 || shape_type == 2 ||
									 shape_type == 85 || shape_type == 86 || shape_type == 3 ||
									 shape_type == 13) && e.RtfParaFID > 0 )
									{
									e.ParaFrame[e.RtfParaFID].BackColor = tc.CLR_WHITE ;
									e.ParaFrame[e.RtfParaFID].FillPattern = 0 ;
									} // if 

								if ( shape_type == 202 && rtf.TextBoxParaFID > 0 )
									{
									fid = rtf.TextBoxParaFID ;
									e.ParaFrame[fid].BackColor = tc.CLR_WHITE ;
									e.ParaFrame[fid].FillPattern = 0 ;
									}
								} // if 

							bFilled = true;
							continue ;
							}


						//  ----------------------------------------------------------
						//  line color
						if ( strcmpi(rstr, "lineColor") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							clr_color = ToColor(ToInt(tstr)) ;

							// The line color goes to the frame for the drawing types, and to the
							// shape only for rectangles and text boxes.
							if ( (shape_type == 20 || shape_type == 1 || shape_type == 2 ||
								 shape_type == 85 || shape_type == 86 || shape_type == 3 ||
								 shape_type == 13) && e.RtfParaFID > 0 )
								e.ParaFrame[e.RtfParaFID].LineColor = clr_color ;

							if ( shape_type == 202 || shape_type == 1 )
								grp[idx].shape.LineColor = clr_color ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  first adjust value
						if ( strcmpi(rstr, "adjustValue") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int tadj = ToInt(tstr);

							// Adjust values and rotation are stored raw on the current paragraph
							// frame, if there is one.
							if ( e.RtfParaFID > 0 )
								e.ParaFrame[e.RtfParaFID].AdjVal1 = tadj ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  second adjust value
						if ( strcmpi(rstr, "adjust2Value") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int tadj = ToInt(tstr);

							if ( e.RtfParaFID > 0 )
								e.ParaFrame[e.RtfParaFID].AdjVal2 = tadj ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  rotation angle
						if ( strcmpi(rstr, "rotation") == 0 )
							{
							if ((rc = ReadRtfShapeParam(rtf, out tstr)) > 0)
								return  rc ;

							int trot = ToInt(tstr);

							if ( e.RtfParaFID > 0 )
								e.ParaFrame[e.RtfParaFID].rotation = trot ;

							continue ;
							} // if 

						if ( strcmpi(rstr, "lineEndArrowhead") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int tint = ToInt(tstr);

							// Arrowheads apply only to line shapes. Any nonzero end style sets
							// flags2 bit 1, and any nonzero start style sets bit 2.
							if ( tint != 0 && shape_type == 20 && e.RtfParaFID > 0 )
								e.ParaFrame[e.RtfParaFID].flags2 |= 1 ;

							continue ;
							} // if 

						if ( strcmpi(rstr, "lineStartArrowhead") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int tint = ToInt(tstr);

							if ( tint != 0 && shape_type == 20 && e.RtfParaFID > 0 )
								e.ParaFrame[e.RtfParaFID].flags2 |= 2 ;

							continue ;
							} // if 


						if ( strcmpi(rstr, "txflTextFlow") == 0 )
							{
							int flow;
							int rot = 0;

							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							flow = ToInt(tstr);

							// Flow 1 or 3 gives 270 degrees, flow 2 gives 90, and anything else
							// gives 0. The angle is set on every level from the first \shpgrp
							// level to the current one.
							if ( flow == 1 || flow == 3 )
								rot = 270 ;
							else if ( flow == 2 )
								rot = 90 ;

							for ( i = rtf.ShpGroup; i <= rtf.GroupLevel; i++ )
								grp[i].TextAngle = rot ;

							continue ;
							}


						if ( strcmpi(rstr, "fBehindDocument") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int ppage = ToInt(tstr);
							// Uses the same bit as \shpfblwtxt. It is cleared, then set for any
							// nonzero value, on both the shape and the target frame.
							tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 134217728) ;

							if ( True(ppage) )
								grp[idx].shape.FrmFlags |= 134217728 ;

							if ( True(rtf.flags2 & 8 ) && rtf.PictFID > 0 )
								fid = rtf.PictFID ;
							else
								fid = e.RtfParaFID ;

							if ( fid > 0 )
								{
								tc.ResetUintFlag(ref e.ParaFrame[fid].flags, 134217728) ;

								if ( True(ppage) )
									e.ParaFrame[fid].flags |= 134217728 ;
								}
							continue ;
							}


						//  ----------------------------------------------------------
						//  left margin
						if ( strcmpi(rstr, "dxTextLeft") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int pwidth = ToInt(tstr);

							// Setting the left text margin also sets bWrapSame, which keeps this
							// margin when \shptxt later converts the shape to a text box.
							grp[idx].TextBoxMargin = EmuToTwips(pwidth);
							bWrapSame = true ;
							continue ;
							}

						//  ----------------------------------------------------------
						//  top margin
						if ( strcmpi(rstr, "dyTextTop") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int pheight = ToInt(tstr);
							grp[idx].TextBoxTopMarg = EmuToTwips(pheight);
							continue ;
							}

						//  ----------------------------------------------------------
						//  bottom margin
						if ( strcmpi(rstr, "dyTextBottom") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int pbottom = ToInt(tstr);
							grp[idx].TextBoxBotMarg = EmuToTwips(pbottom);
							continue ;
							}


						//  ----------------------------------------------------------
						//  right margin of area
      					if ( strcmpi(rstr, "dxWrapDistRight") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							int pright = ToInt(tstr);
							// Only the right wrap distance is read, and it sets the shape's single
							// distance-from-text value.
							grp[idx].shape.DistFromText = EmuToTwips(pright);
							continue ;
							}


						//  ----------------------------------------------------------
						//  line flipped horizontally
      					if ( strcmpi(rstr, "fFlipH") == 0 ||
							 strcmpi(rstr, "fRelFlipH") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// A flip is applied to a line at once, using the other flip's current
							// value.
							bFlipH = True(ToInt(tstr));

							if ( bPictureLine && bFlipH )
								SetRtfLineOrient(rtf, bFlipH, bFlipV) ;

							continue ;
							}

						//  ----------------------------------------------------------
						//  line flipped vertically
      					if ( strcmpi(rstr, "fFlipV") == 0 ||
							strcmpi(rstr, "fRelFlipV") == 0)
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							bFlipV = True(ToInt(tstr));

							if ( bPictureLine && bFlipV )
								SetRtfLineOrient(rtf, bFlipH, bFlipV) ;

							continue ;
							}


						//  ----------------------------------------------------------
						//  watermark
      					if ( strcmpi(rstr, "wzName") == 0)
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// Only the two watermark names are handled, and only for a picture
							// frame. When e.RtfInput is below 2, the frame gets bit 4194304 and
							// its picture is resized. Brightness and contrast read earlier in the
							// same shape are applied; otherwise the watermark image attributes are
							// disposed and cleared.
							if ( strcmpi(tstr, "WordPictureWatermark3") == 0 ||
								strcmpi(tstr, "TerPictureWatermark") == 0 )
								{
								if ( True(rtf.flags2 & 8 ) && rtf.PictFID > 0 )
									{
									bool bOwnWatermark = strcmpi( tstr, "TerPictureWatermark") == 0;

									if ( e.RtfInput < 2 )
										{
										if ( bOwnWatermark )
											e.WmParaFID = rtf.PictFID ;

										e.ParaFrame[rtf.PictFID].flags |= 4194304 ;
										fid = e.ParaFrame[rtf.PictFID].pict ;

										if ( piBrightness != 0 || piContrast != 65536 )
											{
											ApplyPictureBrightnessContrast(fid, piBrightness, piContrast) ;
											e.WmWashed = true;
											}
										else
											{
											if (e.WmImageAttr != null)
												e.WmImageAttr.Dispose();
											e.WmImageAttr = null;
											}

										SetPictSize(fid,TwipsToScrY(e.TerFont[fid].PictHeight),
											TwipsToScrX(e.TerFont[fid].PictWidth), true) ;

										XlateSizeForPrt(fid) ;
										}

									// For TerPictureWatermark, the frame id is also kept as
									// WmParaFID. The picture frame's line and column are passed to
									// MoveLineData with 'D', as the \shptxt code does when it
									// deletes an anchor line.
									if ( bOwnWatermark )
										MoveLineData(rtf.PictFrameLine, rtf.PictFrameCol, 1, 'D');
									}
								} // if 
							continue ;
							}

						//  ----------------------------------------------------------
						//  left crop position
      					if ( strcmpi(rstr, "cropFromLeft") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// Crop values are fractions of 65536 and are only stored here. The
							// \pict handler turns them into lengths.
							HSizeCropLeft = ToInt(tstr);
							continue ;
							}

						//  ----------------------------------------------------------
						//  right crop position
      					if ( strcmpi(rstr, "cropFromRight") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							HSizeCropRight = ToInt(tstr);
							continue ;
							}

						//  ----------------------------------------------------------
						//  top crop position
      					if ( strcmpi(rstr, "cropFromTop") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							HSizeCropTop = ToInt(tstr);
							continue ;
							}

						//  ----------------------------------------------------------
						//  bottom crop position
      					if ( strcmpi(rstr, "cropFromBottom") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							HSizeCropBottom = ToInt(tstr);
							continue ;
							} // if

						if ( strcmpi(rstr, "pictureBrightness") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							// Must come before wzName in the shape to affect a watermark.
							piBrightness = ToInt(tstr);
							continue ;
							}

						if ( strcmpi(rstr, "pictureContrast") == 0 )
							{
							if ( (rc = ReadRtfShapeParam(rtf, out tstr)) > 0 )
								return  rc ;

							piContrast = ToInt(tstr);
							continue ;
							}

						if ( strcmpi(rstr, "wzDescription") == 0 )
							{
							// The description becomes the picture's alternative text after the
							// loop, if a picture object exists by then.
							if ( (rc = ReadRtfShapeParam(rtf, out PictDefObjAltName)) > 0 )
								return  rc ;

							continue ;
							}

						// Unknown property names are ignored. Their value text is passed over,
						// because the loop acts only on control words.
						continue ;
						} // else if 



					//  ----------------------------------------------------------
					//  picture data
					if ( strcmpi(rtf.CurWord, "pict") == 0 )
						{
						// With a fill blip, the current object is set aside so that a new picture
						// is read, and it is put back afterwards.
						int savedObject = e.CurObject;

						if (bFillBlip)
							e.CurObject = -1;
							
						// A picture is skipped when an object already exists, when bit 16384 of
						// rtf.flags is clear, or when a fill blip belongs to a line.
						if (e.CurObject >= 0 || False(rtf.flags & 16384) )
							SkipRtfGroup(rtf) ;
						else if (bFillBlip && shape_type == 20)
							SkipRtfGroup(rtf) ;
						else
							{
							if ( grp[idx].shape.width > 0 )
								{
								// The shape size covers only the visible part, so it is enlarged
								// to the full picture and the crop fractions become lengths. For
								// width 1000 and cropFromLeft 6553, MulDiv(1000, 65536, 58983)
								// gives about 1111, and the left crop becomes about 111.
								grp[idx].shape.width = MulDiv(grp[idx].shape.width, 65536, 65536 - HSizeCropLeft - HSizeCropRight) ;
								HSizeCropLeft = MulDiv(HSizeCropLeft, grp[idx].shape.width, 65536);
								HSizeCropRight = MulDiv(HSizeCropRight, grp[idx].shape.width, 65536) ;
								}
							else
								HSizeCropLeft = HSizeCropRight = 0 ;

							// A shape without a positive height reads the picture with no vertical
							// crop; the width above behaves the same way.
							if ( grp[idx].shape.height > 0 )
								{
								grp[idx].shape.height = MulDiv(grp[idx].shape.height, 65536, 65536 - HSizeCropTop - HSizeCropBottom) ;
								HSizeCropTop = MulDiv(HSizeCropTop, grp[idx].shape.height, 65536);
								HSizeCropBottom = MulDiv(HSizeCropBottom, grp[idx].shape.height, 65536) ;
								}
							else
								HSizeCropTop = HSizeCropBottom = 0 ;



							// Reads the picture with the full size and the crop lengths. Any
							// nonzero code ends the shape read.
							rc = ReadRtfPicture2(rtf, grp[idx].shape.width, grp[idx].shape.height,
									HSizeCropLeft, HSizeCropRight, HSizeCropTop,
									HSizeCropBottom);

							if ( True(rc) )
								return  rc ;

							// If the picture was stored as a fill on the current level, its
							// FillPict is copied to each level from idx up to, but not including,
							// the current one. It is also copied to the frame of a line or
							// rectangle, which gets bit 8388608.
							if ( True(grp[rtf.GroupLevel].shape.FrmFlags & 8388608) &&
								grp[rtf.GroupLevel].shape.FillPict > 0 )
								{
								for ( i = idx; i < rtf.GroupLevel; i++ )
									grp[i].shape.FillPict = grp[rtf.GroupLevel].shape.FillPict ;

								if ( (shape_type == 20 || shape_type == 1) && e.RtfParaFID > 0 )
									{
									e.ParaFrame[e.RtfParaFID].flags |= 8388608;
									e.ParaFrame[e.RtfParaFID].FillPict = grp[idx].shape.FillPict ;
									} // if 
								}
							else if ( False(rtf.flags & 16384) &&
									True(rtf.flags & 32768) && !bHPageCols )
								{
								// Otherwise, when bit 16384 is clear, bit 32768 is set and
								// bHPageCols is false, a paragraph character is sent after the
								// picture.
								rtf.OutBuf = rtf.OutBuf + e.ParaChar ;
								rtf.OutBufLen++ ;

								SendRtfText(rtf) ;
								} // else if 

							// bFillBlip lasts for one picture only.
							if ( bFillBlip )
								e.CurObject = savedObject ;
							bFillBlip = false ;
							}

						continue ;
						}



					//  ----------------------------------------------------------
					// object data
					if ( strcmpi(rtf.CurWord, "objemb") == 0 )
						objKind = 1 ;
					else if ( strcmpi(rtf.CurWord, "objocx") == 0 )
						objKind = 5 ;
					else if ( strcmpi(rtf.CurWord, "objautlink") == 0 )
						objKind = 2 ;
					else if ( strcmpi(rtf.CurWord, "objupdate") == 0 )
						bObjUpdate = true ;
					else if ( strcmpi(rtf.CurWord, "sscontent") == 0 )
						rdwSize = 1 ;
					else if ( strcmpi(rtf.CurWord, "ssicon") == 0 )
						rdwSize = 2 ;
					else if ( strcmpi(rtf.CurWord, "objdata") == 0 )
						{
						// The object bytes and their count are kept until after the loop. There,
						// MakeRtfObject runs only when bytes were read, e.CurObject is above 0,
						// the count is positive and an object kind word (objemb, objocx or
						// objautlink) was seen.
						objdata = ReadRtfObjBytes(rtf, out rdwIdx) ;
						continue ;
						} // if


					//  ----------------------------------------------------------
					// if shape, skip it
					if ( strcmpi(rtf.CurWord, "shp") == 0 )
						{
						// Shapes and shape groups nested inside this shape are skipped whole.
						SkipRtfGroup(rtf);
						continue;
						}

					//  ----------------------------------------------------------
					// if shapegrp, skip it
					if ( strcmpi(rtf.CurWord, "shpgrp") == 0 )
						{
						SkipRtfGroup(rtf);
						continue;
						}
					//  ----------------------------------------------------------
					//  start of shape text
					if ( strcmpi(rtf.CurWord, "shptxt") == 0 )
						{
						int linenr;
						int f;
						ushort[] cbp;

						// A line with a frame only sets bit 16384. Rectangles and types 2 and 3
						// are turned into text boxes, provided at least one text line exists.
						if (e.RtfParaFID > 0 && shape_type == 20)
							rtf.flags |= 16384 ;
						else if ( shape_type == 1 || shape_type == 2 || shape_type == 3 )
							{
							if (shape_type == 2)
								{
								// Type 2 is shrunk by 5% in each direction before conversion; a
								// width of 1000 becomes 950.
								grp[idx].shape.width = grp[idx].shape.width -
									MulDiv(grp[idx].shape.width, 5, 100);
								grp[idx].shape.height = grp[idx].shape.height -
									MulDiv(grp[idx].shape.height, 5, 100);
								}

							if (e.CurLine > 0 )
								{
								if ( bFirstPict )
									{
									// When this shape created its own frame, the search looks for
									// the nearest earlier one-character line whose character entry
									// has style bit 128 and belongs to that frame. That line, the
									// object and the frame are removed, and the frame id becomes
									// 0.
									for (linenr = e.CurLine - 1; linenr >= 0; linenr--)
										{
										if (e.text[linenr].len == 1)	           //line contains only 1 char
											{
											cbp = OpenCfmt(linenr) ;
											f = cbp[0] ;
											CloseCfmt(linenr);
											if (True(e.TerFont[f].style & 128) && e.TerFont[f].ParaFID == e.RtfParaFID)
												{
												// delete line in front of data area, that holds picture
												// only if its empty except the picture shape object
												MoveLineData(linenr, 0, 1, 'D');
												DeleteTerObject(f);
												e.ParaFrame[e.RtfParaFID].InUse = false ;
												e.RtfParaFID = 0 ;
												break;
												}
											}
										}
									}
								else
									{
									// Otherwise the nearest earlier line carrying the frame id is
									// removed, and both its fid and the current frame id are set
									// to 0.
									for (linenr = e.CurLine - 1; linenr >= 0; linenr--)	// search for paraframe
										{
										if ( e.text[linenr].fid == e.RtfParaFID )
											break ;
										} // for 

									if ( linenr >= 0 && e.text[linenr].fid > 0 )
										{
										//delete line in front of, that holds textbox
										MoveLineData(linenr, 0, 1, 'D');
										e.ParaFrame[e.RtfParaFID].InUse = false ;
										e.text[linenr].fid = e.RtfParaFID = 0 ;
										} // if 

									} // else



								// The shape becomes type 202: the drawing bit 512 and gflags2 bit
								// 1 are dropped, and the text-box bits are set.
								grp[idx].shape.type = shape_type = 202 ;

								tc.ResetUintFlag(ref grp[idx].FrmFlags, 512) ;
								tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 512) ;
								tc.ResetUintFlag(ref grp[idx].gflags2, 1) ;

								grp[idx].FrmFlags |= 130;
								grp[idx].shape.FrmFlags |= 128 ;
								grp[idx].FrmFlags |= grp[idx].shape.FrmFlags ;
								grp[idx].gflags |= 8388608 ;
								grp[idx].HPageGroup = idx ;

								// The margin goes back to 144 unless dxTextLeft was read. Without
								// a fillColor, the box is always white with pattern 1.
								if ( ! bWrapSame )
									grp[idx].TextBoxMargin = 144 ;

								if ( ! bFillColor )
									bFilled = false ;

								if ( ! bFilled )
									{
									grp[idx].shape.BackColor = tc.CLR_WHITE;
									grp[idx].shape.FillPattern = 1 ;
									} // if 

								// Nested levels below idx copy the converted shape and group
								// settings, so text read inside them uses the text-box layout.
								for ( i = idx + 1; i <= rtf.GroupLevel; i++ )
									{
									grp[i].shape = grp[idx].shape ;
									grp[i].FrmFlags = grp[idx].FrmFlags ;
									grp[i].gflags = grp[idx].gflags ;
									grp[i].gflags2 = grp[idx].gflags2 ;
									grp[i].HPageGroup = grp[idx].HPageGroup ;
									grp[i].TextBoxMargin =
										grp[idx].TextBoxMargin ;
									grp[i].TextBoxTopMarg =
										grp[idx].TextBoxTopMarg ;
									grp[i].TextBoxBotMarg =
										grp[idx].TextBoxBotMarg ;
									grp[i].shape.BackColor =
										grp[idx].shape.BackColor ;
									grp[i].shape.FillPattern =
										grp[idx].shape.FillPattern ;
									} // for 

								// Bits 32768, 64 and 16384 stay set while the text is read; bit
								// 16384 is cleared again once the box has been handled.
								rtf.flags |= 32768 ;
								rtf.flags |= 64 ;
								rtf.flags |= 16384 ;
								} // if 
							} // else if 



						// The box text is read only when the width or the height is at least 40. A
						// box smaller than 40 in both directions is skipped along with its text.
						if ( shape_type == 202 )    //its a text box object
							{
							/* if object has zero width and height than
							** ignore the shptxt information
							*/
							if ( grp[idx].shape.width < 40 && grp[idx].shape.height < 40 )
								SkipRtfGroup(rtf);
							else
								{
								/* RtfCurCellId and RtfCurRowId are modified during read of textbox
								** this can lead into unterminated shape inbetween tables
								*/
								int icellid = e.RtfCurCellId ;
								int irowid = e.RtfCurRowId ;
								int iLastCellX = e.RtfLastCellX ;
								int openrowid = rtf.OpenRowId ;
								int opencellid = rtf.OpenCellId ;
								int openLastCellX = rtf.OpenLastCellX;
								int savedTblLevel = rtf.CurTblLevel;
								bool savedInTextBox = rtf.InTextBox ;
								bool savedFirstTbLine = rtf.FirstTbLine ;

								// The parent's table position is published for the text reader,
								// and all table ids and levels are zeroed so the box text starts
								// outside any table. Bit 256 of rtf.flags2 is set while a box
								// inside a table is read.
								rtf.TextBoxParentInTable = grp[idx].InTable ;
								rtf.TextBoxParentCellId = e.RtfCurCellId ;
								rtf.TextBoxParentRowId = e.RtfCurRowId ;

								if ( e.RtfCurCellId > 0 )
									{
									if ( grp[idx].InTable )
										{
										rtf.flags2 |= 256 ;
										} // if

									e.RtfCurCellId = e.RtfCurRowId = e.RtfLastCellX = 0 ;
									} // if 

								rtf.CurTblLevel = 0 ;
								rtf.OpenRowId = rtf.OpenCellId = rtf.OpenLastCellX = 0 ;

								for ( i = idx; i <= rtf.GroupLevel; i++ )
									grp[i].InTable = false ;

								// InstGroup, the parent frame and the text-box flags tell
								// ReadRtfShapeText where the box belongs. Afterwards every saved
								// value is written back and the parent fields are cleared.
								rtf.InstGroup = idx ;
								rtf.TextBoxParentFID = grp[idx].ParaFID ;
								rtf.InTextBox = true ;
								rtf.FirstTbLine = true ;

								rc = ReadRtfShapeText(rtf);

								if ( rc != 0 )
									return  rc ;

								tc.ResetUintFlag(ref rtf.flags2, 256) ;
								rtf.InTextBox = savedInTextBox ;
								rtf.FirstTbLine = savedFirstTbLine ;
								e.RtfCurCellId = icellid ;
								e.RtfCurRowId = irowid ;
								e.RtfLastCellX = iLastCellX ;
								rtf.OpenRowId = openrowid ;
								rtf.OpenCellId = opencellid ;
								rtf.OpenLastCellX = openLastCellX;
								rtf.CurTblLevel = savedTblLevel;
								rtf.TextBoxParentInTable = false ;
								rtf.TextBoxParentCellId = 0 ;
								rtf.TextBoxParentRowId = 0 ;
								} // else

							// Clearing bit 16384 marks the box as handled, so the check after the
							// loop does not build a second frame for it.
							tc.ResetUintFlag(ref rtf.flags, 16384) ;
							} // if 


						continue ;
						}
					} // else if 
				} // forever


			

			//  ----------------------------------------------------------
			//  any text in shape?
			if ( shape_type == 202 && True(rtf.flags & 16384) )
				{
				// A type 202 shape whose text was never handled is imported as a plain rectangle
				// frame: type 1, with bit 512 and FrmFlags2 bit 2097152, and an empty picture
				// record. GroupLevel is again pointed at idx for the call.
				pc = rtf.GroupLevel ;
				pv = default(tc.StrRtfPict);
				tc.ResetUintFlag(ref rtf.flags, 32768) ;
				tc.ResetUintFlag(ref rtf.flags2, 256) ;

				grp[idx].shape.type = 1 ;
				tc.ResetUintFlag(ref grp[idx].FrmFlags, 128) ;
				tc.ResetUintFlag(ref grp[idx].shape.FrmFlags, 128) ;
				grp[idx].FrmFlags |= 512 ;
				grp[idx].shape.FrmFlags |= 512 ;
				grp[idx].FrmFlags2 |= 2097152 ;
				grp[idx].shape.FrmFlags2 |= 2097152;


				pv.type = 11;// OLE_NONE ;
				rtf.group[idx].gflags2 |= 1 ;

				rtf.InstGroup = idx ;
				rtf.TextBoxParentFID = grp[idx].ParaFID ;
				rtf.TextBoxParaFID = 0 ;
				// The parent frame id becomes current so that the import attaches to it, and
				// rtf.TextBoxParaFID is reset.
				e.RtfParaFID = rtf.TextBoxParentFID ;

				rtf.GroupLevel = idx;

				ImportRtfData(6, ref rtf.group[rtf.GroupLevel], null, pv,
				rtfObject) ;

				rtf.GroupLevel = pc ;
				tc.ResetUintFlag(ref rtf.flags, 16384) ;
				} // if 


			//  ----------------------------------------------------------
			//  object data?
			if ( objdata != null && e.CurObject > 0 && rdwIdx > 0 && objKind != 0 )
				MakeRtfObject(rtf, objdata, objKind, rdwIdx, rdwSize,
					bObjUpdate) ;

			// Bit 32768 of rtf.flags goes back to its state on entry, undoing the changes made
			// while frames and text boxes were built.
			if ( bSavedObj )
				rtf.flags |= 32768 ;
			else
				tc.ResetUintFlag(ref rtf.flags, 32768) ;

			// overwrite data from first shape inside a group
			if ( True(rtf.flags & 16384) && True(rtf.flags1 & 4) )
				grp[firstshpgrp].shape = grp[idx].shape;

			// The alternative text and the transparent color apply to whichever picture object
			// this shape left current. PictXparent stays false unless pictureTransparent was read.
			if ( e.CurObject >= 0 )
				{
				if ( PictDefObjAltName.Length > 0)
					e.TerPictAltInfo(e.CurObject, false, ref PictDefObjAltName) ;

				e.TerFont[e.CurObject].PictXparentColor = tcpColor ;	// set transparent colour for the picture
				e.TerFont[e.CurObject].PictXparent = bTransparentColorLinked ;		// picture is drawn with the transparent colour
				} // if

			// The previous frame id comes back unless the shape was a picture fill or rtf.flags2
			// bit 128 is set. It also comes back for a text box that did not get its own frame
			// through gflags2 bit 1.
			if ( ! bFillPicture && False(rtf.flags2 & 128) )
				e.RtfParaFID = wPrevPFID ;

			if (shape_type == 202 && False(rtf.group[idx].gflags2 & 1))
				e.RtfParaFID = wPrevPFID ;

			// For shapes other than text boxes, if exactly one line was added since entry, that
			// line is tied to the previous frame.
			if ( wPrevPFID > 0 && shape_type != 202 )
				{
				//check for missing crs
				if ( rtf.TextLine == StartLine + 1 )
					e.text[rtf.TextLine].fid = wPrevPFID ;
				} // if 

			// Cleared so that no later fillColor or fFilled reaches this shape's text-box frame.
			rtf.TextBoxParaFID = 0 ;

			return 0;
			} // ReadRtfShape 
		} // CRTFR

	#endregion
	}
