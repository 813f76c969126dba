/*
 * Reads pictures and manages group, table and insertion-line state while RTF is imported into the
 * editor, and adds helpers for picture brightness, byte packing, file insertion and line-frame
 * orientation. The parser state lives in a ClsRtf whose group array is indexed by nesting level.
 * Each level points through RtfGroup at the slot that owns its font, color and style tables;
 * InitRtfGroup allocates these tables and ExitRtfGroup releases them. ReadRtfPicture2 consumes one
 * picture group word by word, decodes hex or binary data into a System.Drawing image, sets its
 * size in twips, and hands it to ImportRtfData or a shape fill slot. GetRtfInsertionLine and
 * SetRtfTableInfo adjust the line, row and cell positions held on e, which later text insertion
 * depends on.
 */
namespace ZenlaNia.Controls.WordProcessor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    using static tc;

    internal partial class CRtfr : COp
    {
        #region internal bool ApplyPictureBrightnessContrast(int pict, int bright, int contrast)

        /// <summary>
        /// Rebuilds both the shared e.WmImageAttr and the picture's own ImageAttributes from one
        /// ColorMatrix, disposing of the previous objects before replacing them. The brightness is
        /// scaled so that 32768 means a full 1.0 shift: bright 16384 gives 0.5 and bright -8192
        /// gives -0.25. Always returns true.
        /// </summary>
        internal bool ApplyPictureBrightnessContrast(int pict, int bright, int contrast)
        {
            if (e.WmImageAttr != null)
                e.WmImageAttr.Dispose();

            e.WmImageAttr = new ImageAttributes();

            if (e.TerFont[pict].ImageAttr != null)
                e.TerFont[pict].ImageAttr.Dispose();

            e.TerFont[pict].ImageAttr = new ImageAttributes();

            ColorMatrix colData = new ColorMatrix();
            float bri = bright / 32768f;
            // Row 4 of a ColorMatrix is the translation added after the multiply, so red, green
            // and blue get the same offset while the identity diagonal is left as it is.
            colData[4, 0] = colData[4, 1] = colData[4, 2] = bri;

            e.WmImageAttr.SetColorMatrix(colData);
            e.TerFont[pict].ImageAttr.SetColorMatrix(colData);
            return true;
        }

        #endregion

        /// <summary>
        /// Chooses the line index where the next imported line goes, makes room for it and records
        /// it in rtf.InsLine. Returns -1, after printing an error, when one more line would exceed
        /// the line limit. Starting from e.CurLine, it may move the point backwards over lines that
        /// must stay below the new one, or jump to a requested cell, before the line is allocated.
        /// </summary>
        internal int GetRtfInsertionLine(ClsRtf rtf)
        {
            int L, K;
            StrRtfGroup CurGroup = rtf.group[rtf.GroupLevel];

            if (!CheckLineLimit(e.TotalLines + 1))
            {
                PrintError("MSG_LINE_TRUNCATED", Properties.WordProcessorResources.MSG_MAX_LINES_EXCEEDED);
                return -1;
            }

            L = e.CurLine;
            if (True(CurGroup.flags & PAGE_HDR_FTR))
            {
                if (L > 0)
                {
                    int pfmt = e.text[L - 1].pfmt;
                    if (False(e.PfmtId[pfmt].flags & PAGE_HDR_FTR) &&
                        False(e.text[L - 1].flags & 2048))
                    {
                        for (K = L - 1; K >= 0; K--)
                        {
                            if (True(e.PfmtId[e.text[K].pfmt].flags & PAGE_HDR_FTR) ||
                                True(e.text[K].flags & 2048))
                            {
                                break;
                            }
                        }
                        L = K + 1;
                    }
                }
            }

            int CID;
            int x;
            int y;
            // With rtf.flags2 bit 256, the point walks up past every line whose cid is nonzero. In
            // the 32768/16384 mode it also walks past plain lines, stopping at a line with flag
            // bits 1 or 2 or a frame id. It also stops at a line of the current text-box frame
            // once that text box's first line has been read.
            if (True(rtf.flags2 & 256))
            {
                while (L > 0)
                {
                    CID = e.text[L - 1].cid;
                    if (rtf.InTextBox && !rtf.FirstTbLine &&
                        e.RtfParaFID > 0 && e.text[L - 1].fid == e.RtfParaFID) break;
                    if (CID == 0)
                    {
                        if (True(rtf.flags & 32768) ||
                            True(CurGroup.gflags & 16384))
                        {
                            if (True(e.text[L - 1].flags & 3) ||
                                e.text[L - 1].fid > 0)
                                break;
                        }
                        else break;
                    }
                    L--;
                }
            }
            else if (True(rtf.flags & 32768) ||
                     True(CurGroup.gflags & 16384))
            {
                while (L > 0)
                {
                    if (True(e.text[L - 1].flags & 3) ||
                        e.text[L - 1].fid > 0)
                        break;
                    if ((True(CurGroup.XmgFlags & 0x40000000)) &&
                        (L - 1 <= rtf.group[CurGroup.ShapeGroup].XmlShape.LastLine))
                        break;
                    L--;
                }
            }
            else if (rtf.InsertBefCell > 0)
            {
                // Finds the first line whose cell, resolved by LevelCell to the target cell's
                // nesting level, is InsertBefCell, and inserts before it. If no line matches, L
                // stays where it was; CurLine follows L either way.
                x = e.cell[rtf.InsertBefCell].level;
                for (K = 0; K < e.TotalLines; K++)
                    if (LevelCell(x, -e.text[K].cid) == rtf.InsertBefCell)
                        break;
                if (K < e.TotalLines) L = K;
                e.CurLine = L;
            }
            else if (rtf.InsertAftCell > 0)
            {
                // Finds the first line of InsertAftCell, then skips that cell's run of lines so
                // that L lands on the first line after it. If the cell is not found, or its lines
                // run to the end of the text, L is unchanged.
                y = e.cell[rtf.InsertAftCell].level;
                for (K = 0; K < e.TotalLines; K++)
                    if (LevelCell(y, -e.text[K].cid) == rtf.InsertAftCell)
                        break;
                if (K < e.TotalLines)
                {
                    for (; K < e.TotalLines; K++)
                        if (LevelCell(y, -e.text[K].cid) != rtf.InsertAftCell)
                            break;
                    if (K < e.TotalLines) L = K;
                }
                e.CurLine = L;
            }

            // Both cell targets are cleared here, so they steer only this one insertion.
            rtf.InsertAftCell = rtf.InsertBefCell = 0;

            // In RtfInput modes below 2 or equal to 5, when L equals CurLine, the line count grows
            // and the new line is the last one, with CurLine and L both set to it. Example:
            // TotalLines 10 and CurLine 4 give L = 10 and TotalLines 11. All other cases ask
            // MoveLineArrays to make room for one line at L.
            if ((e.RtfInput < 2 || e.RtfInput == 5) &&
                L == e.CurLine)
            {
                e.TotalLines++;
                e.CurLine = L = e.TotalLines - 1;
                InitLine(L);
            }
            else
            {
                MoveLineArrays(L, 1, 'B');
            }

            rtf.InsLine = L;
            return L;

        }

        /// <summary>
        /// Prepares slot RtfGroup as the owner of fresh tables. A slot deeper than 1 inherits the
        /// typeface, family and charset of the default font of the slot that owns the enclosing
        /// level; this must happen before the slot's own font array is replaced. The font and style
        /// maps get 200 entries each, with style map entries starting at -1 for "not mapped yet".
        /// Every document style's RtfIndex is reset, so styles read in this group are recognised
        /// afresh. Always returns true.
        /// </summary>
        internal bool InitRtfGroup(ClsRtf rtf, int RtfGroup)
        {
            StrRtfGroup[] grp = rtf.group;

            grp[RtfGroup].RtfGroup = RtfGroup;

            if (RtfGroup > 1)
            {
                int G = grp[RtfGroup - 1].RtfGroup;
                int F = grp[G].DefFont;
                grp[RtfGroup].TypeFace = grp[G].font[F].name;
                grp[RtfGroup].FontFamily = grp[G].font[F].family;
                grp[RtfGroup].CharSet = grp[G].font[F].CharSet;
            }
            grp[RtfGroup].DefFont = 0;

            ResetUintFlag(ref grp[RtfGroup].gflags2, 2);

            grp[RtfGroup].MaxRtfFonts = 200;
            grp[RtfGroup].font = new StrRtfFont[grp[RtfGroup].MaxRtfFonts];
            for (int i = 0; i < grp[RtfGroup].MaxRtfFonts; i++)
                grp[RtfGroup].font[i] = new StrRtfFont().init();

            // The top color group always starts a new color table. A new table is all black with a
            // count of 0. When the slot is deeper than the top color group, the same array and its
            // count are also assigned to slots 1 through RtfGroup-1, so all of them share one
            // table.
            if (RtfGroup == rtf.TopColorGroup)
                grp[RtfGroup].color = null;
            if (grp[RtfGroup].color == null)
            {
                grp[RtfGroup].color = new StrRtfColor[e.MaxRtfColors];
                for (int i = 0; i < e.MaxRtfColors; i++)
                    grp[RtfGroup].color[i].color = Color.Black;
                grp[RtfGroup].TotalRtfColors = 0;
                if (RtfGroup > rtf.TopColorGroup)
                {
                    for (int i = 1; i < RtfGroup; i++)
                    {
                        grp[i].color = grp[RtfGroup].color;
                        grp[i].TotalRtfColors = grp[RtfGroup].TotalRtfColors;
                    }
                }
            }

            grp[RtfGroup].MaxRtfSID = 200;
            grp[RtfGroup].RtfSID = new int[grp[RtfGroup].MaxRtfSID];
            for (int i = 0; i < grp[RtfGroup].MaxRtfSID; i++)
                grp[RtfGroup].RtfSID[i] = -1;
            for (int i = 0; i < e.TotalSID; i++)
                e.StyleId[i].RtfIndex = -1;
            return true;
        }

        /// <summary>
        /// Ends a table-owning group; a level that only points at another owner returns true
        /// without doing anything. The translation must run before RtfSID is dropped. Each style
        /// read in this group (RtfIndex not -1) with a nonzero next style has next converted from
        /// the RTF style number to the internal id through RtfSID. Example: next 3 with RtfSID[3] =
        /// 7 becomes 7, an unmapped entry gives -1, and a number outside 0..MaxRtfSID-1 gives 0.
        /// </summary>
        internal bool ExitRtfGroup(ClsRtf rtf, int CurGroup)
        {

            if (rtf.group[CurGroup].RtfGroup != CurGroup)
            {
                return true;
            }
            StrRtfGroup[] grp = rtf.group;

            for (int i = 0; i < e.TotalSID; i++)
            {
                if (e.StyleId[i].RtfIndex == -1) continue;
                if (e.StyleId[i].next == 0) continue;

                int sid = e.StyleId[i].next;
                if (sid < 0 || (sid >= grp[CurGroup].MaxRtfSID))
                    e.StyleId[i].next = 0;
                else
                    e.StyleId[i].next = grp[CurGroup].RtfSID[sid];
            }

            // Font and style maps are always released. The color table is released only for slots
            // no deeper than the top color group; deeper slots keep the reference that
            // InitRtfGroup may have shared with outer slots.
            grp[CurGroup].font = null;
            grp[CurGroup].RtfSID = null;

            if (CurGroup <= rtf.TopColorGroup)
            {
                grp[CurGroup].color = null;
                grp[CurGroup].TotalRtfColors = 0;
            }
            return true;
        }

        /// <summary>
        /// Returns the slot that owns the current nesting level's tables, discarding its index.
        /// </summary>
        internal StrRtfGroup GetRtfGroup(ClsRtf rtf)
        {
            int not_RtfGroup;
            return GetRtfGroup(rtf, out not_RtfGroup);
        }

        /// <summary>
        /// Goes through one level of indirection: the current level stores its owner slot in
        /// RtfGroup, and that slot is returned along with its index.
        /// </summary>
        internal StrRtfGroup GetRtfGroup(ClsRtf rtf, out int RtfGroup)
        {
            int g = rtf.GroupLevel;
            RtfGroup = rtf.group[g].RtfGroup;
            return rtf.group[RtfGroup];
        }

        /// <summary>
        /// Syncs the editor's current table row and cell with the group that is about to receive
        /// text. Returns false only when a needed cell cannot be created; otherwise returns true,
        /// and does so at once while reading XML.
        /// </summary>
        internal bool SetRtfTableInfo(ref StrRtfGroup CurGroup)
        {
            ClsRtf rtf = CurGroup.rtf;

            if (rtf.InXml) return true;

            // A change in nesting depth is applied unless rtf.flags1 bit 128 is set.
            if (rtf.CurTblLevel != CurGroup.level &&
                (False(rtf.flags1 & 128)))
            {
                SetRtfTblLevel(rtf, rtf.GroupLevel, CurGroup.level, rtf.CurTblLevel);
            }

            // Table text arriving with no current row resumes the row, cell and last cell position
            // that were parked when text left the table.
            if (CurGroup.InTable && e.RtfCurRowId <= 0 && rtf.OpenRowId > 0)
            {
                e.RtfCurRowId = rtf.OpenRowId;
                e.RtfCurCellId = rtf.OpenCellId;
                e.RtfLastCellX = rtf.OpenLastCellX;
            }

            // Leaving the table parks any open row state on rtf and clears the current row, cell
            // and cell position, so that non-table text is not placed in a cell.
            if (!CurGroup.InTable)
            {
                int t = e.RtfCurRowId;
                if (t > 0)
                {
                    rtf.OpenRowId = e.RtfCurRowId;
                    rtf.OpenCellId = e.RtfCurCellId;
                    rtf.OpenLastCellX = e.RtfLastCellX;
                }
                e.RtfCurRowId = 0;
                e.RtfCurCellId = 0;
                e.RtfLastCellX = 0;
            }

            int cb;
            // The first pending output character decides whether cells are advanced; a code of 18
            // skips both cell steps below, and an empty buffer counts as 0.
            if (True(rtf.OutBuf) && rtf.OutBuf.Length > 0)
                cb = rtf.OutBuf[0];
            else
                cb = 0;

            int OutChar = cb;

            // When the current cell has CellAux flag 8, reading moves on to the following cell,
            // creating it first if the cell has no NextCell.
            if (CurGroup.InTable && e.RtfCurCellId > 0 &&
                True(e.CellAux[e.RtfCurCellId].flags & 8) &&
                OutChar != 18)
            {
                if (e.cell[e.RtfCurCellId].NextCell <= 0 &&
                    !CreateRtfCell(rtf, rtf.group, rtf.GroupLevel))
                    return false;

                e.RtfCurCellId = e.cell[e.RtfCurCellId].NextCell;
            }

            // At table level 1, table text with no cell yet gets a default row if none is open,
            // and then a new cell.
            if (rtf.CurTblLevel == 1 && CurGroup.InTable &&
                e.RtfCurCellId == 0 && OutChar != 18)
            {
                if (e.RtfCurRowId == 0)
                    SetRtfRowDefault(rtf, rtf.group, rtf.GroupLevel);
                if (!CreateRtfCell(rtf, rtf.group, rtf.GroupLevel))
                    return false;
            }

            // The open row gets TableAux flag 16 and has flag 4 cleared.
            if (e.RtfCurRowId > 0)
            {
                ResetUintFlag(ref e.TableAux[e.RtfCurRowId].flags, 4);
                e.TableAux[e.RtfCurRowId].flags |= 16;
            }

            // The insert-before target applies only while a table is being read. It is dropped
            // once reading has entered a cell nested deeper than the target.
            if (False(rtf.TableRead))
                rtf.InsertBefCell = 0;
            else if (rtf.InsertBefCell > 0 && e.RtfCurCellId > 0 &&
                     e.cell[rtf.InsertBefCell].level < e.cell[e.RtfCurCellId].level)
            {
                rtf.InsertBefCell = 0;
            }

            return true;
        }

        /// <summary>
        /// Reads a picture group with all four crop values set to 0, by calling ReadRtfPicture2.
        /// </summary>
        internal int ReadRtfPicture(ClsRtf rtf, int DefWidth, int DefHeight)
        {
            return ReadRtfPicture2(rtf, DefWidth, DefHeight,
                0, 0, 0, 0);
        }

        /// <summary>
        /// Parses one picture group from the current read position until the group closes below the
        /// level at entry, then inserts the picture. Returns 1 when the RTF stream ends, or a
        /// positive code passed up from ReadRtfShapeParam. Returns 0 in every other case, including
        /// when the picture is dropped because its data cannot be decoded or it has no size.
        /// DefWidth and DefHeight supply a size when no goal size is given, and the crop arguments
        /// set the starting crop values.
        /// </summary>
        internal int ReadRtfPicture2(ClsRtf rtf, int DefWidth, int DefHeight,
                                     int DefCropLeft, int DefCropRight,
                                     int DefCropTop, int DefCropBot)
        {
            int i,j;
            int L = 0;
            int netsize,size,bytes;
            bool InBinary = false;

            bool EndPicture  = false;
            bool IgnorePict  = false;

            bool ImgLoadErr = false;
            int BinLength = 0;
            string AltText = "";
            string Pname    = "";
            char[] s = new char[6];
            char TypeBuf0,TypeBuf1,TypeBuf2;
            StrRtfObject obj  = default(StrRtfObject);
            int GradShade = 0;

            // L is the nesting level of the picture group, and the loop ends when a group end
            // brings the level below it. A nested group start only raises the level and is
            // otherwise ignored.
            L = rtf.GroupLevel;

            StrRtfPict pict = new StrRtfPict();

            pict.type = -1;
            pict.CropLeft = DefCropLeft;
            pict.CropRight = DefCropRight;
            pict.CropTop = DefCropTop;
            pict.CropBot = DefCropBot;

            bool IgnoreSetting = false;

            while (true)
            {
                if (!GetRtfWord(rtf)) return 1;

                if (rtf.GroupBegin)
                {
                    continue;
                }
                else if (rtf.GroupEnd)
                {
                    if (rtf.GroupLevel < L)
                    {
                        break;
                    }
                }
                else
                {
                    // Once the data has been consumed, or was found empty, the remaining words are
                    // skipped until the group closes.
                    if (IgnorePict || EndPicture) continue;
                    if (rtf.IsControlWord)
                    {
                        // Set on every control word, but true only right after picwset or pichset;
                        // the text word that follows is then discarded.
                        IgnoreSetting =  strcmpi(rtf.CurWord, "picwset") == 0 ||
                                         strcmpi(rtf.CurWord, "pichset") == 0;

                        if (strcmpi(rtf.CurWord,"wmetafile")  == 0)
                        {
                            pict.MetaType = rtf.IntParam;
                            pict.type = 1;
                        }
                        else if (strcmpi(rtf.CurWord,"emfblip") == 0)
                            pict.type = 9;
                        else if (strcmpi(rtf.CurWord,"dibitmap") == 0)
                            pict.type = 0;
                        else if (strcmpi(rtf.CurWord,"wbitmap") == 0)
                            pict.type = 4;
                        else if (strcmpi(rtf.CurWord,"jpegblip") == 0)
                            pict.type = 5;
                        else if (strcmpi(rtf.CurWord,"pngblip") == 0)
                        {
                            // PNG data is taken only when TerFlags3 bit 0x10000000 is set.
                            // Otherwise rtf.flags1 bit 4 is set and pict.type is not changed.
                            if (True(e.TerFlags3 & 0x10000000))
                                pict.type = 10;
                            else
                                rtf.flags1 |= 4;
                        }
                        else if (strcmpi(rtf.CurWord,"ssctl") == 0)
                            pict.type = 2;
                        else if (strcmpi(rtf.CurWord,"picw")  == 0)
                            pict.OrigWidth = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"pich")  == 0)
                            pict.OrigHeight = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"picwgoal") == 0)
                            pict.width = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"piccropl") == 0)
                            pict.CropLeft = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"piccropr") == 0)
                            pict.CropRight = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"pichgoal") == 0)
                            pict.height = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"piccropt") == 0)
                            pict.CropTop = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"piccropb") == 0)
                            pict.CropBot = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"picscalex") == 0)
                            pict.ScaleX = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"picscaley") == 0)
                            pict.ScaleY = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"blipupi") == 0)
                            continue;
                        else if (strcmpi(rtf.CurWord,"wbmbitspixel") == 0)
                            pict.BitsPerPixel = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"wbmplanes") == 0)
                            pict.planes = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"wbmwidthbytes") == 0)
                            pict.WidthBytes = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord,"sspicalign") == 0)
                            pict.align = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord, "sn") == 0)
                            ReadRtfShapeParam(rtf,out Pname);
                        else if (strcmpi(rtf.CurWord, "sv") == 0)
                        {
                            // Shape properties arrive as an sn name followed by an sv value. Only
                            // four names are read, and any other value group is skipped. A
                            // positive return from ReadRtfShapeParam aborts the picture with that
                            // code.
                            if (strcmpi(Pname,"wzDescription") == 0)
                            {
                                if ((i = ReadRtfShapeParam(rtf,out AltText)) > 0)
                                    return i;
                            }
                            else if (strcmpi(Pname,"fHorizRule") == 0)
                            {
                                if ((i = ReadRtfShapeParam(rtf,out string Data)) > 0)
                                    return i;
                                if (strcmpi(Data,"1") == 0)pict.IsHRule = true;
                            }
                            else if (strcmpi(Pname,"ssctlclass") == 0)
                            {
                                if (pict.form == null) pict.form = new ClsForm();
                                if ((i = ReadRtfShapeParam(rtf,out pict.form.CtlClass)) > 0)
                                    return i;
                                // TextBox controls get a border, and the control id comes from the
                                // current group's AuxId.
                                if (pict.form.CtlClass == "TextBox") pict.form.border = true;
                                pict.form.id = rtf.group[rtf.GroupLevel].AuxId;
                            }
                            else if (strcmpi(Pname,"pictureBrightness") == 0)
                            {
                                if ((i = ReadRtfShapeParam(rtf,out string data)) > 0)
                                    return i;
                                GradShade = ToInt(data);
                            }
                            else
                                SkipRtfGroup(rtf);
                        }
                        else if (strcmpi(rtf.CurWord,"bin") == 0)
                        {
                            // A \bin word with a parameter switches to raw bytes, with BinLength
                            // as the byte count. Setting WordLen to 0 keeps the control word
                            // itself from being pushed back as data. A zero length ends the outer
                            // loop at once with no data, so the fallback after the loop applies.
                            if (rtf.param != null && rtf.param.Length > 0)
                            {
                                BinLength = (int)rtf.DoubleParam;
                                InBinary = true;
                                rtf.WordLen = 0;

                                if (BinLength == 0)
                                {
                                    pict.width = pict.height = 0;
                                    break;
                                }
                            }
                        }
                        else if (strcmpi(rtf.CurWord,"picprop") == 0)
                            continue;
                        else if (strcmpi(rtf.CurWord,"sp") == 0)
                            continue;
                        else if (rtf.IgnoreText)
                            SkipRtfGroup(rtf);
                        // Other control words end here. After \bin, control falls through so the
                        // raw data is read immediately.
                        if (!InBinary) continue;
                    }

                    // Skips the text word that follows picwset or pichset; the flag stays set
                    // until a word ending in a space is seen.
                    if (IgnoreSetting)
                    {
                        if (rtf.WordLen > 0 &&
                            rtf.CurWord[rtf.WordLen-1] == ' ')
                            IgnoreSetting =  false;
                        continue;
                    }

                    if (rtf.WordLen == 1 && rtf.CurWord[0] == ' ')
                    {
                        continue;
                    }

                    // The current word is pushed back character by character in reverse, so the
                    // following reads return it from its first character onward. The picture data
                    // is then reread one character at a time.
                    j = rtf.WordLen - 1;
                    for (; j >= 0; j--)
                    {
                        rtf.CurChar = rtf.CurWord[j];
                        PushRtfChar(rtf);
                    }

                    // Peeks at the first three data bytes: three raw characters in binary mode, or
                    // six hex digits decoded in pairs as high*16+low (digits 4 and 1 give 65). The
                    // characters are then pushed back so the data loop still sees them.
                    netsize = InBinary ? 3 : 6;
                    for (i = 0; i < netsize; i++)
                    {
                        if (!GetRtfChar(rtf)) return 1;
                        s[i] = rtf.CurChar;
                    }
                    if (InBinary)
                    {
                        TypeBuf0 = s[0];
                        TypeBuf1 = s[1];
                        TypeBuf2 = s[2];
                    }
                    else
                    {
                        TypeBuf0 = (char)(HexCharToInt(s[0])*16 + HexCharToInt(s[1]));
                        TypeBuf1 = (char)(HexCharToInt(s[2])*16 + HexCharToInt(s[3]));
                        TypeBuf2 = (char)(HexCharToInt(s[4])*16 + HexCharToInt(s[5]));
                    }
                    i = netsize - 1;
                    for (; i >= 0; i--)
                    {
                        rtf.CurChar = s[i];
                        PushRtfChar(rtf);
                    }

                    // Data starting with BM carries a bitmap file header. Its 14 bytes are read
                    // and discarded so the data becomes a bare DIB (type 0), and in binary mode
                    // BinLength shrinks by the same 14. A GIF signature sets type 7.
                    if (TypeBuf0 == 'B' && TypeBuf1 == 'M')
                    {
                        pict.type = 0;
                        netsize = 14;
                        for (i=0; i<netsize; i++)
                        {
                            if (InBinary && !GetRtfChar(rtf)) break;
                            if (!InBinary && !GetRtfHexChar(rtf)) break;
                        }
                        if (InBinary && BinLength > 0) BinLength -= netsize;
                    }
                    else
                    if (TypeBuf0 == 'G' &&
                        TypeBuf1 == 'I' &&
                        TypeBuf2 == 'F')
                        pict.type = 7;

                    // Collects the data into a buffer that grows in 8192-byte blocks. Reading
                    // stops when the read call fails, or, when a \bin length is known, once that
                    // many bytes are read. Example: 10000 bytes use two blocks, and the array is
                    // then trimmed to 10000.
                    size = 0;
                    int blksize = 8192;
                    bytes = 0;
                    pict.data = null;

                    while (true)
                    {
                        if (InBinary && !GetRtfChar(rtf)) break;
                        if (!InBinary && !GetRtfHexChar(rtf)) break;

                        if (bytes >= size)
                        {
                            if (pict.data != null)
                                pict.data =
                                    ReAlloc(pict.data,size + blksize);
                            else
                                pict.data =
                                    new byte[blksize];
                            size += blksize;
                        }
                        pict.data[bytes] = (byte)(rtf.CurChar);
                        bytes++;

                        if (BinLength > 0 && bytes >= BinLength)
                        {
                            break;
                        }
                    }

                    pict.DataSize = bytes;

                    // Empty data marks the picture as ignored, so the rest of the group is skipped
                    // and the fallback after the loop applies.
                    if (bytes == 0) IgnorePict = true;
                    else pict.data = ReAlloc(pict.data,bytes);
                    if (IgnorePict) continue;
                    // In hex mode the character that stopped the loop is pushed back so the word
                    // reader still sees it.
                    if (!InBinary) PushRtfChar(rtf);


                    // Without a goal width, the default width is scaled back by picscalex:
                    // DefWidth 1440 at scale 50 gives 2880. A zero scale counts as 100, and a
                    // negative one leaves the width unset. Height is handled the same way with
                    // picscaley.
                    if (pict.width == 0 && DefWidth != 0)
                    {
                        int x = pict.ScaleX == 0 ? 100 : pict.ScaleX;
                        if (x > 0) pict.width = MulDiv(DefWidth,100,x);
                    }

                    if (pict.height == 0 && DefHeight != 0)
                    {
                        int y = pict.ScaleY == 0 ? 100 : pict.ScaleY;
                        if (y > 0) pict.height = MulDiv(DefHeight,100,y);
                    }

                    if (pict.type != 2)
                    {
                        // A Windows bitmap is accepted only as a single plane at one bit per
                        // pixel. Other forms drop the picture with 0, as does a row stride or
                        // height that the data cannot cover. Example: a width of 100 needs at
                        // least 13 bytes per row, and 13 bytes for 40 rows needs 520 bytes of
                        // data.
                        if (pict.type == 4)
                        {
                            System.Drawing.Imaging.PixelFormat pixformat =
                                                System.Drawing.Imaging.PixelFormat.Undefined;

                            if (pict.planes != 1)
                                return 0;

                            if (pict.BitsPerPixel == 1)
                                pixformat =
                                    System.Drawing.Imaging.PixelFormat.Format1bppIndexed;

                            else
                                return 0;

                            if (pict.OrigWidth <= 0 || pict.OrigHeight <= 0 ||
                                pict.WidthBytes < ((long)pict.OrigWidth + 7) / 8 ||
                                (long)pict.WidthBytes * pict.OrigHeight > bytes)
                                return 0;

                            // The bits are copied into CoTaskMem, and the Bitmap is built over
                            // that block with the given stride. The block is kept in pict.pMem
                            // together with the image.
                            try
                            {
                                IntPtr q =
                                    Marshal.AllocCoTaskMem(bytes);

                                Marshal.Copy(pict.data,0,q,bytes);

                                Bitmap Image = new
                                    Bitmap(pict.OrigWidth,
                                        pict.OrigHeight,pict.WidthBytes,
                                        pixformat,
                                        (IntPtr)q);

                                pict.image = Image;
                                pict.pMem = q;
                            }
                            catch (Exception )
                            {
                                return 0;
                            }
                        }
                        else
                        {
                            System.IO.MemoryStream mStream = null;

                            // A bare DIB gets a 14-byte file header so Image.FromStream can read
                            // it. The info header is read through unmanaged memory to find the
                            // palette size, which determines bfOffBits.
                            if (pict.type == 0)
                            {
                                int k;
                                int cs;
                                BITMAPINFOHEADER header = new BITMAPINFOHEADER();

                                try
                                {
                                    IntPtr pmem =
                                        Marshal.AllocCoTaskMem(Marshal.SizeOf(header));
                                    Marshal.Copy(pict.data, 0, pmem,
                                        Marshal.SizeOf(header));
                                    header = (BITMAPINFOHEADER)Marshal.PtrToStructure(pmem,
                                        header.GetType());
                                    Marshal.FreeCoTaskMem(pmem);

                                }
                                catch (Exception)
                                {
                                    return 0;
                                }


                                // Palette entries are 4 bytes each. Below 24 bits per pixel with
                                // biClrUsed set, there are biClrUsed entries; otherwise there are
                                // 2, 16 or 256 for 1, 4 or 8 bits, and none for other depths.
                                // Example: biSize 40, 8 bits and biClrUsed 0 give k = 1064 and
                                // bfOffBits 1078.
                                cs=4;
                                netsize = header.biSize;
                                if (header.biClrUsed > 0 && header.biBitCount < 24)
                                {
                                    k=netsize + header.biClrUsed *cs;
                                }
                                else
                                {
                                    if      (header.biBitCount == 1) k=netsize + 2 *cs;
                                    else if (header.biBitCount == 4) k=netsize + 16*cs;
                                    else if (header.biBitCount == 8) k=netsize + 256*cs;
                                    else k= netsize;
                                }

                                int ss = 14;

                                BITMAPFILEHEADER tmp;
                                tmp = new BITMAPFILEHEADER();
                                // bfType holds the BM signature in little-endian order, and bfSize
                                // covers the header plus the data.
                                tmp.bfType = 0x4D42;
                                tmp.bfSize = (uint)(pict.data.Length +ss);
                                tmp.bfReserved1 = 0;
                                tmp.bfReserved2 = 0;
                                tmp.bfOffBits   = (uint)(k + ss);
                                byte[] bytehdr = tmp.GetBytes();

                                int length = pict.data.Length;
                                byte[] bytes_with_header =
                                    new byte[ss + length];
                                for (i=0; i<ss; i++)
                                    bytes_with_header[i] = bytehdr[i];
                                for (i=0; i<length; i++)
                                    bytes_with_header[ss+i] = pict.data[i];

                                mStream = new System.IO.MemoryStream(bytes_with_header);
                            }
                            else
                                mStream = new System.IO.MemoryStream(pict.data);

                            // Metafile types load as Metafile and all others through
                            // Image.FromStream. A WMF that fails to load is replaced by a
                            // placeholder from CreateFakeMetafile and flagged; any other failure
                            // drops the picture.
                            try
                            {
                                if (pict.type == 1 || pict.type == 9)
                                {
                                    pict.image = new Metafile(mStream);
                                }
                                else
                                {
                                    pict.image = Image.FromStream(mStream);
                                }
                            }
                            catch(Exception)
                            {
                                if (pict.type == 1)
                                {
                                    CreateFakeMetafile(ref pict);
                                    ImgLoadErr = true;
                                }
                                else
                                {
                                    return 0;
                                }

                            }
                        }

                        // Records the screen resolution as the image density for the sizing steps
                        // below.
                        e.ImgDenX = e.ScrResX;
                        e.ImgDenY = e.ScrResY;
                        Image IMG = pict.image;
                        // The format comes from the loaded image unless the placeholder was used,
                        // and the WMF and EMF types override it.
                        if (!ImgLoadErr) pict.ImageType = IMG.RawFormat.Guid;
                        if (pict.type == 1) pict.ImageType = ImageFormat.Wmf.Guid;
                        if (pict.type == 9) pict.ImageType = ImageFormat.Emf.Guid;

                        if (pict.ImageType == ImageFormat.Wmf.Guid ||
                            pict.ImageType == ImageFormat.Emf.Guid)
                        {
                            // For WMF, a metafile handle is created from the raw bits, and missing
                            // goal sizes come from picw and pich converted by 1440/2540 (2540
                            // becomes 1440). When there is no handle, the original size comes from
                            // the image's Width and Height using the same factor.
                            if (pict.type == 1)
                            {
                                pict.hMeta =
                                    Win32.SetMetaFileBitsEx(pict.data.Length, pict.data);

                                if (pict.width  == 0) pict.width  = MulDiv(pict.OrigWidth,1440,2540);
                                if (pict.height == 0) pict.height = MulDiv(pict.OrigHeight,1440,2540);
                            }
                            if (pict.hMeta == (IntPtr)0)
                            {
                                pict.OrigWidth  = (int)((float)IMG.Width *1440.0F / 2540.0F);
                                pict.OrigHeight = (int)((float)IMG.Height*1440.0F / 2540.0F);
                            }
                        }

                        else
                        {
                            // Raster sizes are converted from pixels to twips, at 1440 per inch.
                            // The image's own DPI is used, or the original screen DPI when the
                            // image reports none. Example: 300 pixels at 96 DPI give 4500.
                            int hres = (int)(IMG.HorizontalResolution > 0 ? IMG.HorizontalResolution : e.OrigScrResX);
                            int wres = (int)(IMG.VerticalResolution   > 0 ? IMG.VerticalResolution   : e.OrigScrResY);

                            pict.OrigHeight = MulDiv(IMG.Height,1440,wres);
                            pict.OrigWidth  = MulDiv(IMG.Width,1440,hres);
                        }
                        // Every loaded picture is stored as type 0 from here on; ImageType keeps
                        // the decoded format.
                        pict.type = 0;

                        // A missing display size falls back to the original size. A size that is
                        // still zero is taken from the enclosing shape when its group has gflags
                        // bit 0x2000000; otherwise the picture is dropped.
                        if (pict.width == 0)
                        {
                            pict.width = pict.OrigWidth;
                            if (e.ImgDenX != e.ScrResX)
                                pict.width = MulDiv(pict.width,e.ScrResX,e.ImgDenX);
                        }
                        if (pict.height == 0)
                        {
                            pict.height = pict.OrigHeight;
                            if (e.ImgDenY != e.ScrResY)
                                pict.height = MulDiv(pict.height,e.ScrResY,e.ImgDenY);
                        }
                        if (pict.width == 0 || pict.height == 0)
                        {
                            StrRtfGroup CurGroup = rtf.group[L];
                            if (True(CurGroup.gflags & 0x2000000))
                            {
                                pict.width = CurGroup.shape.width;
                                pict.height = CurGroup.shape.height;
                            }
                            if (pict.width == 0 || pict.height == 0)
                                return 0;
                        }
                    }

                    else
                    {
                        // Data for an embedded control holds a zero-terminated class name. Unless
                        // TerFlags7 bit 4096 is set, the name becomes a form descriptor, with Edit
                        // renamed to TextBox.
                        if (False(e.TerFlags7 & 4096) )
                        {
                            pict.form = new ClsForm();

                            pict.form.CtlClass = "";
                            for (i = 0; i < bytes; i++)
                            {
                                char cc = (char)pict.data[i];
                                if (cc == 0) break;
                                pict.form.CtlClass += new string(cc, 1);
                            }
                            if (strcmpi(pict.form.CtlClass, "Edit") == 0)
                                pict.form.CtlClass = "TextBox";
                        }
                    }
                    // Marks the picture as complete, so later words are skipped until the group
                    // closes.
                    EndPicture = true;
                }
            }

            // Controls are dropped when TerFlags7 bit 4096 is set, and a group without usable data
            // is dropped when TerFlags8 bit 32768 is set. Otherwise a missing picture becomes a
            // placeholder metafile.
            if (pict.type == 2 && True(e.TerFlags7 & 4096))
                return 0;
            else
            if (!EndPicture && True(e.TerFlags8 & 32768))
                return 0;
            else
            {

                if (!EndPicture)
                    CreateFakeMetafile(ref pict);

                // When the shape's FrmFlags bit 0x800000 is set, the picture becomes the shape's
                // fill. It is built into a free font slot whose index goes to shape.FillPict, and
                // inside a paragraph frame it is sized to that frame. If there is no free slot or
                // the build fails, 0 is returned. Otherwise the picture is imported as ordinary
                // content with kind 6.
                if (True(rtf.group[rtf.GroupLevel].shape.FrmFlags & 0x800000))
                {
                    int open;
                    if ((open = FindOpenSlot()) == -1) return 0;
                    if (!BuildRtfPicture(ref rtf.group[rtf.GroupLevel],
                                         pict,
                                         open))
                        return 0;

                    rtf.group[rtf.GroupLevel].shape.FillPict = open;
                    if (e.RtfParaFID > 0)
                    {
                        e.TerFont[open].PictWidth =  e.ParaFrame[e.RtfParaFID].width;
                        e.TerFont[open].PictHeight = e.ParaFrame[e.RtfParaFID].height;
                        SetPictSize(open,e.TerFont[open].PictHeight,
                            e.TerFont[open].PictWidth,false);
                    }
                }
                else
                    ImportRtfData(6,
                                  ref rtf.group[rtf.GroupLevel],
                                  null ,pict,obj);
                // Alt text and brightness are applied to e.CurObject after import, with contrast
                // passed as 65536.
                if (e.CurObject >= 0 && AltText.Length > 0)
                    e.TerPictAltInfo(e.CurObject,false,ref AltText);

                if (e.CurObject >= 0 && GradShade != 0)
                    ApplyPictureBrightnessContrast(e.CurObject,GradShade,65536);
                // Clears rtf.flags bit 16384 once the picture has been handled.
                rtf.flags = ResetUintFlag(ref rtf.flags,16384);
                return 0;
            }
        }

        // stuff unsigned 16 bit value into a memory array. 
        internal int StuffRtfWord(byte[] mem, int idx, ushort val)
        {
            // Writes the low byte first: 0x1234 at idx 5 writes 0x34 then 0x12 and returns 7, the
            // index just after the value.
            mem[idx] = (byte)(val & 0xff);
            val >>= 8;
            ++idx;
            mem[idx] = (byte)(val & 0xff);
            val >>= 8;
            ++idx;
            return idx;
        }

        // stuff 32 bit value into a memory array. 
        internal int StuffRtfInt(byte[] mem, int idx, int val)
        {
            // Writes four bytes, low byte first: 0x01020304 at idx 0 writes 04, 03, 02, 01 and
            // returns 4. A negative value is stored as its two's complement bytes.
            mem[idx] = (byte)(val & 0xff);
            val >>= 8;
            ++idx;
            mem[idx] = (byte)(val & 0xff);
            val >>= 8;
            ++idx;
            mem[idx] = (byte)(val & 0xff);
            val >>= 8;
            ++idx;
            mem[idx] = (byte)(val & 0xff);
            val >>= 8;
            ++idx;
            return idx;
        }

        /// <summary>
        /// Resets the formatting of the current nesting level so a style definition starts from
        /// defaults. The level is addressed directly by GroupLevel rather than through its owner
        /// slot. Defaults are paragraph style 0, character style 1, no typeface or size, font 0's
        /// text color, white backgrounds, automatic underline and border colors, zero indents and
        /// spacing, and no tabs. Always returns true.
        /// </summary>
        internal bool InitGroupForStyle(ClsRtf rtf)
        {
            StrRtfGroup[] grp;

            int RtfGroup = rtf.GroupLevel;
            grp = rtf.group;

            grp[RtfGroup].ParaStyId             = 0;
            grp[RtfGroup].CharStyId             = 1;
            grp[RtfGroup].TypeFace              = "";
            grp[RtfGroup].PointSize2            = 0;
            grp[RtfGroup].style                 = 0;
            grp[RtfGroup].TextColor             = e.TerFont[0].TextColor;
            grp[RtfGroup].TextBkColor           = CLR_WHITE;
            grp[RtfGroup].UlineColor            = CLR_AUTO;
            grp[RtfGroup].LeftIndent            = 0;
            grp[RtfGroup].RightIndent           = 0;
            grp[RtfGroup].FirstIndent           = 0;
            grp[RtfGroup].flags                 = 0;
            grp[RtfGroup].ParShading            = 0;
            grp[RtfGroup].SpaceBefore           = 0;
            grp[RtfGroup].SpaceAfter            = 0;
            grp[RtfGroup].SpaceBetween          = 0;
            grp[RtfGroup].LineSpacing           = 0;
            grp[RtfGroup].ParaBkColor           = CLR_WHITE;
            grp[RtfGroup].ParaBorderColor       = CLR_AUTO;
            grp[RtfGroup].tab.count             = 0;

            return true;
        }

        /// <summary>
        /// Creates the control's window first if needed, loads the whole file as characters and
        /// inserts it as RTF at line and col through InsertRtfBuf, whose result is returned.
        /// Returns false if the file could not be read.
        /// </summary>
        public bool TerInsertRtfFile(string FileName,
            int line,int col, bool repaint)
        {
            if (!e.IsHandleCreated) e.TerCreateControl();

            int size;
            char[] memptr;
            if ((memptr = e.TerFileToMem(FileName, out size)) == null)
                return false;

            return e.InsertRtfBuf(new string(memptr), line, col, repaint);
        }

        /// <summary>
        /// Normalises the current RTF paragraph frame for a line: a width or height of -1, 0 or 1
        /// becomes 0. MinHeight then follows the height, and flags2 bits 0x4 and 0x8 record
        /// horizontal and vertical flipping. Always returns true.
        /// </summary>
        internal bool SetRtfLineOrient(ClsRtf rtf, bool FlipH, bool FlipV)
        {
            if (Math.Abs(e.ParaFrame[e.RtfParaFID].width) <= 1)
                e.ParaFrame[e.RtfParaFID].width = 0;
            if (Math.Abs(e.ParaFrame[e.RtfParaFID].height) <= 1)
                e.ParaFrame[e.RtfParaFID].height = 0;

            e.ParaFrame[e.RtfParaFID].MinHeight = e.ParaFrame[e.RtfParaFID].height;

            if (FlipH) e.ParaFrame[e.RtfParaFID].flags2 |= 0x4;
            else ResetUintFlag(ref e.ParaFrame[e.RtfParaFID].flags2,0x4);

            if (FlipV) e.ParaFrame[e.RtfParaFID].flags2 |= 0x8;
            else ResetUintFlag(ref e.ParaFrame[e.RtfParaFID].flags2,0x8);

            return true;
        }
    }
}
