/*
 * Handles the editor's side of an RTF import, called with an action code as the reader moves
 * through the input. Action 1 prepares the document before reading: it either clears it for a
 * replacement or records the cursor's cell, frame, section, field and style so that inserted text
 * inherits them. Actions 4, 6 and 7 place text lines, pictures and new sections as they are read.
 * Action 2 finishes by tidying rows, frames, sections and lines, then paginates and moves the
 * cursor. State passes through the editor object e and the reader's ClsRtf, whose flags set in
 * action 1 steer action 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenlaNia.Garvetro;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Microsoft.Win32;
using System.Security;
using NHunspell;
using ZenlaNia.Controls;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CRtfr : COp
	{
		/// <summary>
		/// Returns true unless a step it returns from reports otherwise. Action codes other than 1,
		/// 2, 4, 6, 7 and 8 fall through the switch and also return true.
		/// </summary>
		internal bool ImportRtfData(int action, ref tc.StrRtfGroup CurGroup, object data, tc.StrRtfPict pic, tc.StrRtfObject obj)
		{
			bool ret = false;

			// Table info is refreshed from the current group for every action that places content;
			// the start and end actions have no group content to place.
			if (action != 1 && action != 2)
			{
				SetRtfTableInfo(ref CurGroup);
			}

			switch (action)
			{
				case 1:
					e.InRtfRead = true;
					e.RtfUsesCharFlow = false;
					tc.ClsRtf rtf = CurGroup.rtf;
					rtf.FirstLine = e.CurLine;
					CurGroup.TypeFace = e.TerArg.FontTypeFace;
					CurGroup.FontFamily = "nil";
					CurGroup.TypeFaceDB = e.TerArg.FontTypeFace;
					CurGroup.TypeFaceHi = e.TerArg.FontTypeFace;
					CurGroup.TypeFaceCs = e.TerArg.FontTypeFace;
					// The point size is stored doubled. A 12 point default becomes 24, while XML
					// input starts from a fixed 20.
					CurGroup.PointSize2 = (rtf.InXml) ? 20 : Convert.ToInt32(2.0f * e.TerArg.PointSize);
					CurGroup.TextColor = e.TerFont[0].TextColor;
					CurGroup.TextBkColor = tc.CLR_WHITE;
					CurGroup.UlineColor = tc.CLR_AUTO;
					e.RtfLastCellX = e.RtfCurRowId = e.RtfCurCellId = e.RtfInitCellId = 0;
					rtf.OpenLastCellX = rtf.OpenRowId = rtf.OpenCellId = 0;
					e.RtfInitLevel = 0;
					rtf.EmbedTable = true;
					// RtfInput 0 or 1 replaces the whole document; higher values insert at the
					// cursor.
					if (e.RtfInput == 0 || e.RtfInput == 1)
					{
						for (int idx = 0; idx < e.TotalLines; idx++)
							init.FreeLine(idx);
						e.TotalLines = 0;
						e.FileFormat = 2;
						// Plain black from the default font is kept as the automatic colour in a
						// replaced document.
						if (CurGroup.TextColor == System.Drawing.Color.Black)
						{
							CurGroup.TextColor = tc.CLR_AUTO;
						}
						e.RtfInHdrFtr = 0;
						rtf.InitSect = 0;
						e.UseW2007Features = false;
						// The frames, the watermark, the columns, the section break, the page numbering and the comments were the replaced document's.
						e.TerSect[0].columns = 1;
						e.TerSect[0].FirstPageNo = 1;
						tc.ResetUintFlag(ref e.TerSect[0].flags, 0x800 | 0x2000 | 2);
						e.TerSect[0].flags |= 1;
						e.TotalParaFrames = 1;
						e.ContainsParaFrames = false;
						e.WmParaFID = 0;
						e.TotalStories = 1;
					}

					else
					{
						// When inserting, the new text takes on the header/footer bit of the
						// paragraph at the cursor.
						e.RtfInHdrFtr = e.PfmtId[e.text[e.CurLine].pfmt].flags & PAGE_HDR_FTR;
						rtf.flags1 |= 64;
						CurGroup.flags |= e.RtfInHdrFtr;
						e.RtfInitCellId = e.RtfCurCellId = e.text[e.CurLine].cid;
						// Some undo cases treat the input as lying outside any cell, even when the
						// cursor line belongs to one.
						if (e.InUndo && e.CurUndoType == 'T') e.RtfCurCellId = 0;
						else if (e.InUndo && True(e.TerOpFlags2 & 262144)) e.RtfCurCellId = e.RtfInitCellId = 0;
						if (e.RtfCurCellId > 0)
						{
							e.RtfCurRowId = e.cell[e.RtfCurCellId].row;
							CurGroup.InTable = true;
							rtf.flags |= 4;
							rtf.InitTblCol = GetCellColumn(e.RtfCurCellId, true);
							if (!e.ClipEmbTable &&
								(e.ClipTblLevel <= 0 || e.cell[e.RtfCurCellId].level == e.ClipTblLevel - 1))
							{
								// The cursor sits on the first line of its cell here, so incoming
								// table rows are not nested into that cell. When the cell has a
								// previous cell, or TerFlags bit 536870912 is clear, the input is
								// read as a pasted column.
								if (e.CurLine == 0 || e.text[e.CurLine].cid != e.text[e.CurLine - 1].cid)
								{
									rtf.EmbedTable = false;
									if (e.cell[e.RtfCurCellId].PrevCell > 0 || False(e.TerFlags & 536870912))
										rtf.PastingColumn = true;
								}
							}
							// A negative clip level defaults to 1.
							if (e.ClipTblLevel < 0) e.ClipTblLevel = 1;
							// Cells and rows read go before the cell at the cursor; a cell's text alone (the input ends no cell) goes in at the cursor.
							if (!LineInfo(e.CurLine, 32) && System.Text.RegularExpressions.Regex.IsMatch(new string(rtf.buf), @"\\(nest)?(cell|row)(?![a-z])"))
								rtf.InsertBefCell = e.RtfCurCellId;
							// Table levels are one above the cell's own level. For a top-level
							// cell with level 0, reading starts at table level 1, and slot 0 of
							// TblLevel records that cell's parent cell.
							e.RtfInitLevel = CurGroup.level = rtf.CurTblLevel = e.cell[e.RtfCurCellId].level + 1;
							SaveRtfLevelInfo(rtf, rtf.CurTblLevel);
							if (rtf.CurTblLevel > 0)
							{
								rtf.TblLevel[rtf.CurTblLevel - 1].CurCellId = e.cell[e.RtfCurCellId].ParentCell;
							}
						}
						// Inserted paragraphs inherit the geometry of the frame holding the cursor
						// line, so they land in the same frame.
						e.RtfParaFID = e.text[e.CurLine].fid;
						if (e.RtfParaFID > 0)
						{
							e.RtfParaFrameInfo.x = e.ParaFrame[e.RtfParaFID].x;
							e.RtfParaFrameInfo.y = e.ParaFrame[e.RtfParaFID].ParaY;
							e.RtfParaFrameInfo.width = e.ParaFrame[e.RtfParaFID].width;
							e.RtfParaFrameInfo.height = e.ParaFrame[e.RtfParaFID].MinHeight;
							e.RtfParaFrameInfo.DistFromText = e.ParaFrame[e.RtfParaFID].DistFromText;
							e.RtfParaFrameInfo.ZOrder = e.ParaFrame[e.RtfParaFID].ZOrder;
							CurGroup.ParaFrameInfo = e.RtfParaFrameInfo;
							CurGroup.FrmFlags |= 2;
							rtf.flags1 |= 16384;

						}
						rtf.InitSect = GetSection(e.CurLine);
						// With TerFlags3 bit 32768 set, flag bit 4 of the target section is
						// cleared and the page is treated as portrait, whatever the section says.
						if (True(e.TerFlags3 & 32768))
							tc.ResetUintFlag(ref e.TerSect[rtf.InitSect].flags, 4);
						e.IsPortrait = e.TerSect[rtf.InitSect].IsPortrait;
						if (True(e.TerFlags3 & 32768))
							e.IsPortrait = true;
						// Flags 3200 and 24 are set on the reader unless TerFlags3 bit 32768 is
						// set and the section has no header or footer.
						if (False(e.TerFlags3 & 32768) || RtfHdrFtrExists(rtf.InitSect))
						{
							rtf.flags |= 3200;
							rtf.flags1 |= 24;
						}
						int curCfmt = GetCurCfmt(e.CurLine, e.CurCol);
						char ch = GetCurChar(e.CurLine, e.CurCol);
						// Field id 6 is carried into the import only when the cursor character
						// isn't '{'. Field id 7 is always carried.
						if ((e.TerFont[curCfmt].FieldId == 6 && ch != '{') || e.TerFont[curCfmt].FieldId == 7)
								rtf.InitFieldId = e.TerFont[curCfmt].FieldId;
						if (rtf.InitFieldId == 0 && e.TerFont[curCfmt].FieldId == 2)
						{
							// For field id 2, the field code, style and aux id are also copied so
							// that inserted text continues the same field.
							if (e.ProtectForm || e.TerFont[curCfmt].FieldId == 2)
							{
								rtf.InitFieldId = 2;
								if (e.TerFont[curCfmt].FieldCode != null)
								{
									rtf.FieldCode = e.TerFont[curCfmt].FieldCode;
									rtf.InitStyle = e.TerFont[curCfmt].style;
									rtf.InitAuxId = e.TerFont[curCfmt].AuxId;
								}
							}
						}
						CurGroup.ParaStyId = e.PfmtId[e.text[e.CurLine].pfmt].StyId;
						if (e.TrackChanges)
						{
							CurGroup.revised = true;
							CurGroup.InsRev = e.TrackRev;
							CurGroup.InsTime = e.TrackTime;
						}
						// A document holding only one line with the single character '\x15' and
						// paragraph format 0 is marked with flags2 bit 16. The end step uses that
						// bit to drop a leftover line.
						if (e.InUndo && e.TotalLines == 1 && e.text[0].len == 1 && e.text[0].txt[0] == '\x15' && e.text[0].pfmt == 0)
							rtf.flags2 |= 16;
					}
					e.RepageBeginLine = e.CurLine;
					break;

				case 2:
					dm("RTF_END");
					rtf = (tc.ClsRtf)data;
					// Rows the reader marked with TableAux bit 4 are released before any other
					// cleanup.
					for (int tr = 0; tr < e.TotalTableRows; tr++)
					{
						if (e.TableRow[tr].InUse && (True(e.TableAux[tr].flags & 4)))
						{
							DeleteRtfRow(rtf, tr);
						}
					}
					for (int i = 0; i < e.TotalParaFrames; i++)
					{
						// Frames are chained by shape id. If frame 3 has NextShapeId 7 and frame 5
						// has ShapeId 7, frame 3 gets NextId 5 and frame 5 gets PrevId 3. A frame
						// pointing at its own shape, or at a shape not found, gets NextId 0.
						if (e.ParaFrame[i].NextShapeId > 0)
						{
							int shapeId = e.ParaFrame[i].NextShapeId;
							if (shapeId == e.ParaFrame[i].ShapeId) e.ParaFrame[i].NextId = 0;
							else
							{
								int j;
								for (j = 0; j < e.TotalParaFrames; j++)
									if (e.ParaFrame[j].ShapeId == shapeId) break;
								if (j < e.TotalParaFrames)
								{
									e.ParaFrame[i].NextId = j;
									e.ParaFrame[j].PrevId = i;
								}
								else e.ParaFrame[i].NextId = 0;
							}
						}
						else e.ParaFrame[i].NextId = 0;
					}
					// The leftover line from the flagged undo case is deleted when the cursor is
					// on the last line and the line above holds text. The cursor is then pulled
					// back onto the new last line if it has fallen off the end.
					if (True(rtf.flags2 & 16) && e.CurLine + 1 == e.TotalLines
							&& e.CurLine > 0 && e.text[e.CurLine - 1].len > 0)
					{
						MoveLineArrays(e.CurLine, 1, 'D');
						if (e.CurLine >= e.TotalLines)
						{
							e.CurLine = e.TotalLines - 1;
							e.CurCol = e.text[e.CurLine].len - 1;
						}
					}
					if ((e.RtfInput == 0 || e.RtfInput == 1) && e.TotalLines > 0)
					{
						// In a replaced document, a trailing '\x14' at the end of the last line is
						// removed and bit 2048 of that line's flags is cleared.
						int bline = e.TotalLines - 1; if (e.text[bline].len > 0)
						{
							int bCol = e.text[bline].len - 1;
							if (e.text[bline].txt[bCol] == '\x14')
							{
								MoveLineData(bline, bCol, 1, 'D');
								tc.ResetUintFlag(ref e.text[bline].flags, 2048);
							}
						}
					}
					// The document always keeps at least one line, even when the input held no
					// text.
					if (e.TotalLines == 0)
					{
						e.TotalLines = 1;
						InitLine(0);
					}
					if (!e.TerArg.WordWrap && e.RtfInput < 2)
						MergeRtfLinePieces(0, e.TotalLines - 1);
					if (True(e.TerFlags4 & 4) && e.RtfInput < 2)
						HideHiddenParaMarkers();
					// On insertion, a one-character line at the cursor that carries line flag bit
					// 1 takes the paragraph format of the line above it. This applies only when
					// that line lacks bit 1, shares its cell and frame, and TerOpFlags2 bit 64 is
					// clear.
					if (e.RtfInput >= 2 && e.CurLine < e.TotalLines && e.CurLine > 0 && False(e.text[e.CurLine - 1].flags & 1) &&
						e.text[e.CurLine - 1].cid == e.text[e.CurLine].cid && e.text[e.CurLine - 1].fid == e.text[e.CurLine].fid)
					{
						if (e.text[e.CurLine].len == 1 && True(e.text[e.CurLine].flags & 1) && False(e.TerOpFlags2 & 64))
							e.text[e.CurLine].pfmt = e.text[e.CurLine - 1].pfmt;
					}
					if (e.RtfInput < 2 || True(e.TerFlags3 & 32768))
					{
						// The section properties read from the input replace the starting section.
						// Flags2 bit 4 swaps the paper sides for a non-portrait section, so a
						// width of 8.5 and a height of 11 become 11 and 8.5.
						e.TerSect[rtf.InitSect] = rtf.sect.Copy();
						if (True(rtf.flags2 & 4) && !e.TerSect[rtf.InitSect].IsPortrait)
						{
							float temp = e.TerSect[rtf.InitSect].PprWidth;
							e.TerSect[rtf.InitSect].PprWidth = e.TerSect[rtf.InitSect].PprHeight;
							e.TerSect[rtf.InitSect].PprHeight = temp;
						}
					}
					if (e.TotalSects > 1)
					{
						int i;
						// Section flag bit 4096 survives only if every section has it; one section
						// without it clears it on all of them.
						for (i = 0; i < e.TotalSects; i++)
							if (False(e.TerSect[i].flags & 4096)) break;
						if (i < e.TotalSects)
						{
							for (i = 0; i < e.TotalSects; i++)
								e.TerSect[i].flags = tc.ResetFlag(e.TerSect[i].flags, 4096);
						}
					}

					FixNegativeIndents(rtf);
					PlaceRtfFrames(rtf);

					if (e.TotalSects > 1) RecreateSections();

					SetSectPageSize();
					if (e.TerArg.PrintView) RepairTable(true);

					// Bit 64 marks rows already walked and is cleared first, so marks from an
					// earlier import can't stop the walk.
					for (int i = 0; i < e.TotalTableRows; i++) tc.ResetUintFlag(ref e.TableAux[i].flags, 64);
					for (int i = 0; i < e.TotalTableRows; i++)
					{
						if (e.TableRow[i].InUse && e.TableRow[i].PrevRow < 0
								&& e.TableRow[i].TblIndType == 3)
						{
							// The first row of a table with indent type 3 sets the indent for its
							// chain: TblInd minus the left pad, or minus the cell margin when the
							// pad is negative. With TblInd 300, a margin of 108 and a pad of -1,
							// the indent is 192. The walk follows NextRow until the index is no
							// longer positive or bit 64 is met.
							int margin = e.TableRow[i].CellMargin;
							if (e.TableRow[i].LeftPad >= 0) margin = e.TableRow[i].LeftPad;
							int indent = e.TableRow[i].TblInd - margin;
							int row = i;
							while (row > 0)
							{
								if (True(e.TableAux[row].flags & 64)) break;
								e.TableRow[row].indent = indent;
								e.TableRow[row].AddedIndent = 0;
								// In fitted view a negative indent is raised to 0.
								if (e.TerArg.FittedView && e.TableRow[row].indent < 0)
									e.TableRow[row].indent = 0;
								e.TableAux[i].flags |= 64;
								row = e.TableRow[row].NextRow;
							}
						}
					}
					if (e.RtfInput == 0 || e.RtfInput == 1)
					{
						e.IsPortrait = e.TerSect[0].IsPortrait;
						e.CurCol = e.CurRow = e.CurLine = 0;
						e.RepageBeginLine = 0;
						if (e.TotalParaFrames == 1) e.WrapAddLines = 50;
						if (e.TerArg.PageMode)
						{
							// Documents with more than 500 frames are never paginated in one batch
							// and add 2 lines per step instead of 30. Otherwise batch mode or
							// fewer than 5000 lines forces a single pass, as does any in-use font
							// with field id 9, any paragraph whose bullet entry has ls above zero,
							// TerFlags5 bit 16384, or running in a web server.
							int addLines = (e.TotalParaFrames > 500) ? 2 : 30;
							bool batch = e.BatchMode || e.TotalLines < 5000;
							if (e.TotalParaFrames > 500) batch = false;
							if (!batch)
							{
								for (int i = 0; i < e.TotalFonts; i++)
									if (e.TerFont[i].InUse && e.TerFont[i].FieldId == 9) batch = true;
							}
							if (!batch)
							{
								for (int i = 0; i < e.TotalPfmts; i++)
									if (e.TerBlt[e.PfmtId[i].BltId].ls > 0) batch = true;
							}
							if (True(e.TerFlags5 & 16384) || e.InWebServer) batch = true;
							if (batch) Repaginate(false, false, 0, true);
							else Repaginate(false, false, addLines, true);
						}
						else if (e.TerArg.WordWrap) WordWrap(0, e.TotalLines);
						// ret is only set when an in-use frame past index 0 lacks flag bit 16384.
						// It decides the extra TerRepaginate call below, and this action still
						// returns true.
						if (e.TerArg.PageMode)
						{
							for (int idx = 1; idx < e.TotalParaFrames; idx++)
							{
								if (e.ParaFrame[idx].InUse && False(e.ParaFrame[idx].flags & 16384))
								{
									ret = true;
									break;
								}
							}
						}
					}
					else
					{
						// After an insert, the cursor is clamped into 0 to TotalLines-1 and moved
						// to column 0.
						if (e.CurLine >= e.TotalLines) e.CurLine = e.TotalLines - 1;
						if (e.CurLine < 0) e.CurLine = 0;
						e.CurCol = 0;
					}
					// Header/footer view is switched with painting held off, and the earlier paint
					// setting is put back afterwards.
					if ((True(rtf.flags & 4096) || True(rtf.flags1 & 32768)) &&
						(e.ViewPageHdrFtr == false &&
						e.TerArg.PageMode && False(e.TerFlags2 & 262144) && !e.InUndo))
					{
						bool enable = e.PaintEnabled;
						e.PaintEnabled = false;
						ToggleViewHdrFtr();
						e.PaintEnabled = enable;
					}
					if (e.RtfInput == 0 || e.RtfInput == 1)
					{
						if (ret)
						{
							e.TerRepaginate(true);
						}
						// In page mode the cursor goes past the headers and footers to the body's first line.
						if (e.TerArg.PageMode)
							while (e.CurLine < e.TotalLines - 1 && IsHdrFtrLine(e.CurLine)) e.CurLine++;
						// The comments are numbered and placed by their lines from the start, not once their lines are painted.
						e.draw.SetCommentLines();
						// A freshly loaded document starts unmodified.
						e.TerArg.modified = 0;
					}
					// Tracking is turned on only for a replaced document whose input asked for it.
					if (e.RtfInput < 2 && rtf.EnableTracking) e.TerEnableTracking(true, "", true, 0, tc.CLR_AUTO, 0, tc.CLR_AUTO);
					e.ToolBarFillStyles = true;
					UpdateToolBar(true);
					RequestPagination(true);
					e.InRtfRead = false;
					dm("RTF_END - exit");
					break;

				case 7:
					rtf = (tc.ClsRtf)data;
					int section;
					// A new section reuses the first unused slot, or else is appended. When the
					// array is full it grows once, and if it is still full the error result is
					// returned and nothing is imported.
					for (section = 0; section < e.TotalSects; section++)
						if (!e.TerSect[section].InUse) break;
					if (section == e.TotalSects)
					{
						if (e.TotalSects >= e.MaxSects)
						{
							ExpandSectArray(-1);
							if (e.TotalSects >= e.MaxSects)
							{
								return PrintError("MSG_SECTION_FULL", null);
							}
						}
						e.TotalSects++;
					}
					e.TerSect[section] = rtf.sect.Copy();
					if (True(rtf.flags2 & 4) && !e.TerSect[section].IsPortrait)
					{
						float temp = e.TerSect[section].PprWidth;
						e.TerSect[section].PprWidth = e.TerSect[section].PprHeight;
						e.TerSect[section].PprHeight = temp;
					}
					// Without section flag bit 4096, the new section's header and footer first
					// lines are set to -1.
					if (False(e.TerSect[section].flags & 4096))
						e.TerSect1[section].lhdr.FirstLine = e.TerSect1[section].lftr.FirstLine = -1;
					e.WrapSect = section;
					// The pending output buffer is placed with the group at the reader's current
					// level, inside the section just created.
					return ImportRtfTextLine(ref rtf.group[rtf.GroupLevel], rtf.OutBuf);

				case 4:
					return ImportRtfTextLine(ref CurGroup, (string)data);

				case 6: return ImportRtfPicture(ref CurGroup, pic);

				case 8: break;
			}
			return true;
		}

		/// <summary>
		/// Marks a table row and each cell on its NextCell chain as unused and cuts the link from
		/// the previous row. It always returns true.
		/// </summary>
		internal bool DeleteRtfRow(tc.ClsRtf rtf, int row)
		{
			int prevRow = e.TableRow[row].PrevRow;
			int cell = e.TableRow[row].FirstCell;
			if (prevRow > 0) e.TableRow[prevRow].NextRow = -1;
			e.TableRow[row].InUse = false;
			while (cell > 0)
			{
				e.cell[cell].InUse = false;
				cell = e.cell[cell].NextCell;
			}
			return true;
		}
	}
}
