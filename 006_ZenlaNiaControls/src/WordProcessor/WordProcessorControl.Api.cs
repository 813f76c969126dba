/*
 * Gathers the control's public API in one part of the partial class. Each instance method hands
 * its arguments, unchanged and in the same order, to one of the component fields (io, prt, fnt,
 * par, draw, pos, tbl, sec, blk, fld, frm, bar, ud, page, misc, mnu, wrp, dsh, spl, trk) and
 * returns that component's answer. Three static methods go to the CPrt and CSpl classes instead,
 * and ToUint32 does its own cast. No state is kept in this part: every read and change lands in
 * the components, and repaint or refresh flags are passed on as given.
 */
#region -- Using Statements --
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
#endregion

namespace ZenlaNia.Controls.WordProcessor
{
    public partial class WordProcessorControl : Control, ISupportInitialize, ITextEditor
    {
        #region -- Methods --

        /// <summary>
        /// Every method here forwards straight to one internal component and returns its result
        /// unchanged. No argument is checked at this level, so ranges, null handling and the
        /// meaning of a false or negative result are decided by that component. Out parameters are
        /// always assigned on a normal return, including when the result is false, so test the
        /// result before trusting them.
        /// </summary>
        public bool TerInsertLine(string text, int FontId, int ParaId, int CellId, int ParaFID, bool repaint)
        {
            // All four ids are int and sit next to each other, so a swapped pair at a call site or
            // in an edit still compiles; keep the order identical to io.TerInsertLine.
            return io.TerInsertLine(text, FontId, ParaId, CellId, ParaFID, repaint);
        }

        public bool TerInsertText(string text, int FontId, int ParaId, bool repaint)
        {
            // Compared with TerInsertLine there is no CellId or ParaFID, so any value io uses for
            // them is chosen inside io rather than here.
            return io.TerInsertText(text, FontId, ParaId, repaint);
        }

        public bool TerSetLine(int LineNo, string text, int[] font)
        {
            // font is an array, so io receives the caller's own array object rather than a copy
            // made here; a null array reaches io as given.
            return io.TerSetLine(LineNo, text, font);
        }

        public bool TerIsPrinting()
        {
            // Reads through this instance's prt field, unlike the static printing calls below that
            // go through the CPrt class.
            return this.prt.TerIsPrinting();
        }

        /// <summary>
        /// Static, so it goes through the CPrt class rather than this control's prt component. It
        /// can be called before any control exists and reads no state of this instance.
        /// </summary>
        public static bool TerOverridePageSize(int width, int height)
        {
            // width and height are both int and reach CPrt in that order, so swapping them
            // compiles without warning.
            return CPrt.TerOverridePageSize(width, height);
        }

        public bool TerSelectPrint()
        {
            // Takes no argument; TerSelectPrint2 below is the variant that also passes a copies
            // count.
            return this.prt.TerSelectPrint();
        }

        public bool TerSelectPrint2(int copies)
        {
            // copies goes to prt as given; zero and negative values are handled, if at all, by
            // prt.
            return this.prt.TerSelectPrint2(copies);
        }

        /// <summary>
        /// Static like TerOverridePageSize: handled by CPrt itself, not by this instance's prt.
        /// </summary>
        public static bool TerSetDefPrinter(PrinterSettings PrtSettings, PageSettings PgSettings)
        {
            // Both settings objects are handed over by reference, and this layer keeps no
            // reference to them after the call returns.
            return CPrt.TerSetDefPrinter(PrtSettings, PgSettings);
        }

        public bool TerSetPrintPreview(bool begin)
        {
            // begin is forwarded as given, and no flag or counter is kept here between calls made
            // with true and with false.
            return this.prt.TerSetPrintPreview(begin);
        }
        
        public bool GetFontInfo(int FontId, out string TypeFace, out int PointSize, out int style)
        {
            // The bool result tells whether TypeFace, PointSize and style hold values worth
            // reading.
            return fnt.GetFontInfo(FontId, out TypeFace, out PointSize, out style);
        }

        /// <summary>
        /// Differs from GetFontInfo only in the size output, TwipsSize instead of PointSize. If the
        /// value is in twips, a twentieth of a point, a 12-point font reads 240 here against 12
        /// from GetFontInfo.
        /// </summary>
        public bool GetFontInfo2(int FontId, out string TypeFace, out int TwipsSize, out int style)
        {
            return fnt.GetFontInfo2(FontId, out TypeFace, out TwipsSize, out style);
        }

        public bool SetTerDefaultFont(string TypeFace, int PointSize, int style, Color TextColor, System.Globalization.CultureInfo culture, bool repaint)
        {
            // culture and TextColor go to fnt with the typeface and size; nothing here substitutes
            // a default for a null culture or typeface.
            return fnt.SetTerDefaultFont(TypeFace, PointSize, style, TextColor, culture, repaint);
        }

        /// <summary>
        /// TerCreateFont, TerCreateFont2 and TerCreateFont3 form a chain. Version 2 adds
        /// NewCharStyId, NewParaStyId and NewExpand, and version 3 adds NewCharSet. Each forwards
        /// to the fnt method with the same number, so the values for the omitted parameters are
        /// chosen in fnt, not here.
        /// </summary>
        public int TerCreateFont3(int ReuseId, bool shared, string NewTypeFace, int NewPointSize, int NewStyle, Color NewTextColor, Color NewTextBkColor, int NewFieldId, int NewAuxId, int NewCharStyId, int NewParaStyId, int NewExpand, int NewCharSet)
        {
            // Nine of the thirteen arguments are int, so a swapped pair such as NewCharStyId and
            // NewParaStyId compiles silently; keep the order identical to fnt.TerCreateFont3. The
            // int result is fnt's, returned unchanged.
            return fnt.TerCreateFont3(ReuseId, shared, NewTypeFace, NewPointSize, NewStyle, NewTextColor, NewTextBkColor, NewFieldId, NewAuxId, NewCharStyId, NewParaStyId, NewExpand, NewCharSet);
        }

        public int TerCreateFont2(int ReuseId, bool shared, string NewTypeFace, int NewPointSize, int NewStyle, Color NewTextColor, Color NewTextBkColor, int NewFieldId, int NewAuxId, int NewCharStyId, int NewParaStyId, int NewExpand)
        {
            // Goes to fnt.TerCreateFont2 itself, not to version 3 with a char set filled in here.
            return fnt.TerCreateFont2(ReuseId, shared, NewTypeFace, NewPointSize, NewStyle, NewTextColor, NewTextBkColor, NewFieldId, NewAuxId, NewCharStyId, NewParaStyId, NewExpand);
        }

        public int TerCreateFont(int ReuseId, bool shared, string NewTypeFace, int NewPointSize, int NewStyle, Color NewTextColor, Color NewTextBkColor, int NewFieldId, int NewAuxId)
        {
            // ReuseId and shared lead in all three versions, so callers can move between them
            // without reordering the common prefix.
            return fnt.TerCreateFont(ReuseId, shared, NewTypeFace, NewPointSize, NewStyle, NewTextColor, NewTextBkColor, NewFieldId, NewAuxId);
        }

        public bool TerSetCharAuxId(int AuxId, bool repaint)
        {
            // No line or column is passed, so the text that AuxId applies to is chosen inside fnt.
            return fnt.TerSetCharAuxId(AuxId, repaint);
        }

        public bool TerSetNextFontAux1Id(int Aux1Id)
        {
            // Takes one id and no repaint flag, unlike TerSetCharAuxId; the result is fnt's bool.
            return fnt.TerSetNextFontAux1Id(Aux1Id);
        }

        public int TerGetFontAux1Id(int CurFont)
        {
            // The int comes back from fnt unchanged; this layer adds no sentinel for an unknown
            // CurFont.
            return fnt.TerGetFontAux1Id(CurFont);
        }
        
        public int TerGetFontLang(int font)
        {
            // Same shape as TerGetFontAux1Id: one font argument in, fnt's int out, nothing checked
            // here.
            return fnt.TerGetFontLang(font);
        }
        
        public int TerGetFontFieldId(int font)
        {
            // TerGetFontFieldCode below returns the string side for the same font argument; this
            // one returns only fnt's int.
            return fnt.TerGetFontFieldId(font);
        }

        public bool TerGetFontFieldCode(int font, out string FieldCode)
        {
            // The code string comes back through FieldCode, and the bool result tells whether to
            // use it.
            return fnt.TerGetFontFieldCode(font, out FieldCode);
        }

        public bool TerSetFontField(int font, int FieldId, string FieldCode)
        {
            // font, FieldId and FieldCode go to fnt as given; a null FieldCode is not replaced
            // here.
            return fnt.TerSetFontField(font, FieldId, FieldCode);
        }

        public int TerGetFontParam(int FontId, int type)
        {
            // type selects the value inside fnt; an unknown type reaches fnt as given and its
            // answer comes back unchanged.
            return fnt.TerGetFontParam(FontId, type);
        }

        /// <summary>
        /// This overload of TerGetFontParam is picked by the out Color. The int version returns the
        /// value directly, while this one returns a bool and puts the value in color.
        /// </summary>
        public bool TerGetFontParam(int FontId, int type, out Color color)
        {
            // The two overloads share a name, so a call whose third argument is an out Color binds
            // here at compile time; the choice never depends on the value of type.
            return fnt.TerGetFontParam(FontId, type, out color);
        }

        public bool TerGetTextColor(int FontId, out Color TextColor, out Color TextBackColor)
        {
            // Both colours come from one fnt call, so they always belong to the same FontId
            // lookup.
            return fnt.TerGetTextColor(FontId, out TextColor, out TextBackColor);
        }

        public bool TerSetFontStyleId(int FontId, int CharStyId, int ParaStyId)
        {
            // CharStyId and ParaStyId are adjacent ints, so their order must match
            // fnt.TerSetFontStyleId exactly.
            return fnt.TerSetFontStyleId(FontId, CharStyId, ParaStyId);
        }

        public int TerGetFontStyleId(int FontId)
        {
            // Returns one int although TerSetFontStyleId takes two style ids; what that int holds
            // is decided in fnt.
            return fnt.TerGetFontStyleId(FontId);
        }
        
        public bool TerSetCharLang(int lang, bool repaint)
        {
            // No line or column is taken, so the text that lang applies to is chosen by fnt.
            return fnt.TerSetCharLang(lang, repaint);
        }

        public bool TerSetCharSet(byte CharSet)
        {
            // CharSet is a byte here while TerCreateFont3 takes NewCharSet as int, so a value
            // moved between them must fit in 0 to 255.
            return fnt.TerSetCharSet(CharSet);
        }

        public bool TerSetDefTextColor(Color ForeColor, bool repaint)
        {
            // Takes only a colour and a repaint flag, unlike SetTerDefaultFont, which also takes
            // typeface, size, style and culture.
            return fnt.TerSetDefTextColor(ForeColor, repaint);
        }

        public bool TerSetFontId(int FontId)
        {
            // Takes no repaint flag; any redraw after the change is left to fnt or to a later
            // call.
            return fnt.TerSetFontId(FontId);
        }

        public bool TerSetInitTypeface(string typeface)
        {
            // typeface reaches fnt as given, including null.
            return fnt.TerSetInitTypeface(typeface);
        }

        public bool TerSetTextCase(bool CaseType, bool repaint)
        {
            // CaseType is a bool, so only two choices reach fnt; which case each value stands for
            // is set in fnt.
            return fnt.TerSetTextCase(CaseType, repaint);
        }

        public bool TerSetWaveUnderline(int LineNo, int StartCol, int EndCol, bool set, bool repaint)
        {
            // Takes an explicit LineNo, StartCol and EndCol range; the three ints are adjacent, so
            // their order must match fnt's.
            return fnt.TerSetWaveUnderline(LineNo, StartCol, EndCol, set, repaint);
        }

        /// <summary>
        /// TerGetBulletInfo2 adds ListOr and TerGetBulletInfo3 adds ListText. Each calls the par
        /// method with the same number.
        /// </summary>
        public int TerGetBulletInfo(int IdType, int id, out bool IsBullet, out int start, out int level, out int symbol, out int flags)
        {
            // IdType and id are both int and reach par in that order. Unlike the TerGetParaInfo
            // calls, the result is an int rather than a bool.
            return par.TerGetBulletInfo(IdType, id, out IsBullet, out start, out level, out symbol, out flags);
        }

        public int TerGetBulletInfo2(int IdType, int id, out bool IsBullet, out int start, out int level, out int symbol, out int ListOr, out int flags)
        {
            // ListOr sits between symbol and flags, so moving from TerGetBulletInfo to this
            // version shifts the flags argument one place to the right.
            return par.TerGetBulletInfo2(IdType, id, out IsBullet, out start, out level, out symbol, out ListOr, out flags);
        }

        /// <summary>
        /// TerGetParaInfo through TerGetParaInfo4 each extend the previous outputs. Version 2 adds
        /// Aux1Id and BkColor, version 3 also takes IsStyleItem as input, and version 4 adds
        /// LineSpacing. Each calls the par method with the same number, so changing one does not
        /// change the others.
        /// </summary>
        public bool TerGetParaInfo(int LineNo, out int LeftIndent, out int RightIndent, out int FirstIndent, out int TabId, out int StyId, out int AuxId, out int shading, out int pflags, out int SpaceBefore, out int SpaceAfter, out int SpaceBetween, out int flags)
        {
            // Twelve int outputs in one call; an out argument swapped at the call site compiles
            // without warning, so match names when adding or reordering.
            return par.TerGetParaInfo(LineNo, out LeftIndent, out RightIndent, out FirstIndent, out TabId, out StyId, out AuxId, out shading, out pflags, out SpaceBefore, out SpaceAfter, out SpaceBetween, out flags);
        }

        public bool TerGetParaInfo2(int LineNo, out int LeftIndent, out int RightIndent, out int FirstIndent, out int TabId, out int StyId, out int AuxId, out int shading, out int pflags, out int SpaceBefore, out int SpaceAfter, out int SpaceBetween, out int flags, out int Aux1Id, out Color BkColor)
        {
            // The first twelve outputs keep the TerGetParaInfo order, with Aux1Id and BkColor
            // appended, so code written for version one extends by adding two arguments at the
            // end.
            return par.TerGetParaInfo2(LineNo, out LeftIndent, out RightIndent, out FirstIndent, out TabId, out StyId, out AuxId, out shading, out pflags, out SpaceBefore, out SpaceAfter, out SpaceBetween, out flags, out Aux1Id, out BkColor);
        }

        public bool TerGetParaInfo3(int LineNo, bool IsStyleItem, out int LeftIndent, out int RightIndent, out int FirstIndent, out int TabId, out int StyId, out int AuxId, out int shading, out int pflags, out int SpaceBefore, out int SpaceAfter, out int SpaceBetween, out int flags, out int Aux1Id, out Color BkColor)
        {
            // IsStyleItem is an input placed right after LineNo and before every out parameter.
            return par.TerGetParaInfo3(LineNo, IsStyleItem, out LeftIndent, out RightIndent, out FirstIndent, out TabId, out StyId, out AuxId, out shading, out pflags, out SpaceBefore, out SpaceAfter, out SpaceBetween, out flags, out Aux1Id, out BkColor);
        }

        public bool TerGetParaInfo4(int LineNo, bool IsStyleItem, out int LeftIndent, out int RightIndent, out int FirstIndent, out int TabId, out int StyId, out int AuxId, out int shading, out int pflags, out int SpaceBefore, out int SpaceAfter, out int SpaceBetween, out int flags, out int Aux1Id, out Color BkColor, out int LineSpacing)
        {
            // LineSpacing is the last output; everything before it matches TerGetParaInfo3
            // position for position.
            return par.TerGetParaInfo4(LineNo, IsStyleItem, out LeftIndent, out RightIndent, out FirstIndent, out TabId, out StyId, out AuxId, out shading, out pflags, out SpaceBefore, out SpaceAfter, out SpaceBetween, out flags, out Aux1Id, out BkColor, out LineSpacing);
        }

        public int TerSetDefTabWidth(int width, bool repaint)
        {
            // Returns an int rather than a bool; what that int holds is decided by par.
            return par.TerSetDefTabWidth(width, repaint);
        }

        public bool TerSetParaAuxId(int FirstLine, int LastLine, int AuxId)
        {
            // FirstLine and LastLine go over as given, so their order and range are checked, if at
            // all, by par.
            return par.TerSetParaAuxId(FirstLine, LastLine, AuxId);
        }

        public bool TerSetParaId(int FirstLine, int LastLine, int ParaId)
        {
            // Same range shape as TerSetParaAuxId, with ParaId in place of AuxId and no repaint
            // flag.
            return par.TerSetParaId(FirstLine, LastLine, ParaId);
        }
              
        public bool TerSetParaIndent(int left, int right, int first, bool repaint)
        {
            // left, right and first are three adjacent ints, so keep their order as par declares
            // it; no line range is taken.
            return par.TerSetParaIndent(left, right, first, repaint);
        }

        public bool DeselectTerText(bool repaint)
        {
            // Clears through draw, the same component that sets and reports the selection below.
            return draw.DeselectTerText(repaint);
        }

        public bool SelectTerText(int FirstLine, int FirstCol, int LastLine, int LastCol, bool repaint)
        {
            // Two line and column pairs in begin-then-end order; draw receives them unchanged.
            return draw.SelectTerText(FirstLine, FirstCol, LastLine, LastCol, repaint);
        }

        public bool TerGetSelection(out int BegLine, out int BegCol, out int EndLine, out int EndCol)
        {
            // BegLine, BegCol, EndLine and EndCol follow the same line-then-column order as the
            // arguments of SelectTerText.
            return draw.TerGetSelection(out BegLine, out BegCol, out EndLine, out EndCol);
        }

        /// <summary>
        /// Reads the selected text through io, while setting, clearing and reporting the selection
        /// range goes through draw.
        /// </summary>
        public string TerGetTextSel()
        {
            // io's string comes back as is; no empty string is put in for a null here.
            return io.TerGetTextSel();
        }

        public int TerGetCaretPos()
        {
            // Pairs with TerSetCaretPos: both go through pos, the getter returning an int and the
            // setter taking one.
            return pos.TerGetCaretPos();
        }

        public bool TerSetCaretPos(int NewPos)
        {
            // NewPos is passed as given and the bool result is pos's.
            return pos.TerSetCaretPos(NewPos);
        }

        public int TerGetVisibleCol(int line, int col)
        {
            // line and col go in by value and the answer comes back as the int result rather than
            // through an out parameter.
            return pos.TerGetVisibleCol(line, col);
        }

        /// <summary>
        /// line is out but col is ref. col must therefore be assigned before the call, its incoming
        /// value reaches pos, and pos may hand back a different value.
        /// </summary>
        public bool TerPixToTextPos(int rel, int x, int y, out int line, ref int col)
        {
            // rel, x and y are plain inputs; only line and col carry results back.
            return pos.TerPixToTextPos(rel, x, y, out line, ref col);
        }

        public bool TerTextPosToPix(int rel, int line, int col, out int pX, out int pY)
        {
            // Runs the other way from TerPixToTextPos: line and col are plain inputs and both
            // pixel values return through out parameters, so no ref argument is needed.
            return pos.TerTextPosToPix(rel, line, col, out pX, out pY);
        }

        public bool TerPosLineAtTop(int line, bool top)
        {
            // top is a bool passed unchanged; what false means is decided by pos.
            return pos.TerPosLineAtTop(line, top);
        }

        public bool TerPosBodyText(int sect, int PosType, bool repaint)
        {
            // sect and PosType are adjacent ints in that order, with repaint last.
            return pos.TerPosBodyText(sect, PosType, repaint);
        }

        public bool TerScrToTwipsX(int scrX, out int twipsX)
        {
            // X and Y are converted by separate calls; each returns a bool and puts the result in
            // its out parameter.
            return pos.TerScrToTwipsX(scrX, out twipsX);
        }

        public bool TerScrToTwipsY(int scrY, out int twipsY)
        {
            // Same as TerScrToTwipsX for the vertical axis, through its own pos method.
            return pos.TerScrToTwipsY(scrY, out twipsY);
        }

        /// <summary>
        /// TerSetCellInfo2 adds ParentCell over TerSetCellInfo and goes to a separate tbl method.
        /// </summary>
        public bool TerSetCellInfo2(int CellId, Color BackColor, int margin, int ParentCell)
        {
            // ParentCell is the last argument, after margin.
            return tbl.TerSetCellInfo2(CellId, BackColor, margin, ParentCell);
        }

        public bool TerSetCellInfo(int CellId, Color BackColor, int margin)
        {
            // BackColor and margin are returned by TerGetCellInfo2 below through out parameters in
            // the same order.
            return tbl.TerSetCellInfo(CellId, BackColor, margin);
        }

        public int TerCreateCellId(bool NewRow, int PrevCell, int RowAlign, int RowPos, int RowMinHeight, int CellWidth, int shading, int LeftWidth, int RightWidth, int TopWidth, int BotWidth, int RowSpan, int ColSpan, int CellFlags)
        {
            // Fourteen arguments, thirteen of them int, go to tbl in declared order; the four
            // border widths run left, right, top, bottom, the order TerGetCellBorderWidth also
            // uses.
            return tbl.TerCreateCellId(NewRow, PrevCell, RowAlign, RowPos, RowMinHeight, CellWidth, shading, LeftWidth, RightWidth, TopWidth, BotWidth, RowSpan, ColSpan, CellFlags);
        }

        public bool TerGetCellBorderColor(int CellId, out Color pLeft, out Color pRight, out Color pTop, out Color pBot)
        {
            // Outputs come in left, right, top, bottom order, matching TerGetCellBorderWidth.
            return tbl.TerGetCellBorderColor(CellId, out pLeft, out pRight, out pTop, out pBot);
        }

        public bool TerGetCellBorderWidth(int CellId, out int pLeft, out int pRight, out int pTop, out int pBot)
        {
            // Each side's width comes back separately, in the same order as LeftWidth to BotWidth
            // of TerCreateCellId.
            return tbl.TerGetCellBorderWidth(CellId, out pLeft, out pRight, out pTop, out pBot);
        }

        public bool TerGetCellInfo2(int CellId, out Color BackColor, out int margin)
        {
            // Despite the 2, this takes no extra input over TerGetCellInfo; it returns a different
            // set of values, BackColor and margin.
            return tbl.TerGetCellInfo2(CellId, out BackColor, out margin);
        }

        public bool TerGetCellInfo(int CellId, out int row, out int PrevCell, out int NextCell, out int width, out int border, out int shading, out int RowSpan, out int ColSpan, out int CellFlags)
        {
            // PrevCell and NextCell sit next to row, and RowSpan, ColSpan and CellFlags close the
            // list in the same order TerCreateCellId takes them.
            return tbl.TerGetCellInfo(CellId, out row, out PrevCell, out NextCell, out width, out border, out shading, out RowSpan, out ColSpan, out CellFlags);
        }

        public bool TerGetRowInfo(int RowId, out int height, out int MinHeight, out int FixWidth, out int PrevRow, out int NextRow, out int indent, out int flags, out int border, out int CurWidth)
        {
            // RowId goes in and nine outputs come back; PrevRow and NextRow are adjacent, as
            // PrevCell and NextCell are in TerGetCellInfo.
            return tbl.TerGetRowInfo(RowId, out height, out MinHeight, out FixWidth, out PrevRow, out NextRow, out indent, out flags, out border, out CurWidth);
        }

        /// <summary>
        /// TerPosTable4 takes both TableId and TableNo plus ParentCell. TerPosTable3 takes only
        /// TableId, TerPosTable2 takes TableNo with ParentCell, and TerPosTable takes TableNo
        /// alone. Each forwards to its own tbl method.
        /// </summary>
        public bool TerPosTable4(int TableId, int TableNo, int RowNo, int ColNo, int pos, int ParentCell, bool repaint)
        {
            // TableId and TableNo are adjacent ints, so keep their order when calling or editing.
            return tbl.TerPosTable4(TableId, TableNo, RowNo, ColNo, pos, ParentCell, repaint);
        }

        public bool TerPosTable3(int TableId, int RowNo, int ColNo, int pos, bool repaint)
        {
            // repaint comes last here, as in the other three variants.
            return tbl.TerPosTable3(TableId, RowNo, ColNo, pos, repaint);
        }

        public bool TerPosTable2(int TableNo, int RowNo, int ColNo, int pos, int ParentCell, bool repaint)
        {
            // ParentCell follows pos, as in TerPosTable4.
            return tbl.TerPosTable2(TableNo, RowNo, ColNo, pos, ParentCell, repaint);
        }

        public bool TerPosTable(int TableNo, int RowNo, int ColNo, int pos, bool repaint)
        {
            // The shortest variant: TableNo, RowNo, ColNo and pos, then repaint.
            return tbl.TerPosTable(TableNo, RowNo, ColNo, pos, repaint);
        }
        
        public bool TerSetTableId(int row, int id)
        {
            // row comes before id; TerGetTableId below reads the id back by the same row argument.
            return tbl.TerSetTableId(row, id);
        }

        public int TerGetTableId(int row)
        {
            // Returns tbl's int for row unchanged.
            return tbl.TerGetTableId(row);
        }
        
        public bool TerPosAfterTable(bool OuterMost, bool repaint)
        {
            // OuterMost and repaint are adjacent bools, so their order matters at call sites.
            return tbl.TerPosAfterTable(OuterMost, repaint);
        }

        /// <summary>
        /// Only this variant takes ParentCell; TerGetTablePos below has no such input.
        /// </summary>
        public bool TerGetTablePos2(out int pTableNo, out int pRowNo, out int pColNo, int ParentCell)
        {
            // The input ParentCell follows the three outputs, while most methods here put their
            // inputs first.
            return tbl.TerGetTablePos2(out pTableNo, out pRowNo, out pColNo, ParentCell);
        }

        public bool TerGetTablePos(out int pTableNo, out int pRowNo, out int pColNo)
        {
            // Three outputs only, in table, row, column order.
            return tbl.TerGetTablePos(out pTableNo, out pRowNo, out pColNo);
        }

        public bool TerHtmlCellWidthFlag(int select, int flag, bool repaint)
        {
            // select and flag are int inputs, with repaint last.
            return tbl.TerHtmlCellWidthFlag(select, flag, repaint);
        }

        public bool TerIsTableSelected()
        {
            // A read-only query with no arguments; the bool is tbl's.
            return tbl.TerIsTableSelected();
        }

        public bool TerSelectRow(bool repaint)
        {
            // Takes only repaint, so which row is selected is decided by tbl.
            return tbl.TerSelectRow(repaint);
        }

        public bool TerSelectTable(int level, bool repaint)
        {
            // level is an int passed as given.
            return tbl.TerSelectTable(level, repaint);
        }

        public bool TerSetTableColWidth(int width, bool repaint)
        {
            // No column index is taken, so tbl picks the column that width applies to.
            return tbl.TerSetTableColWidth(width, repaint);
        }

        public int TerGetMarginEx(int sect, out int pLeft, out int pRight, out int pTop, out int pBottom, out int pHeaderY, out int pFooterY)
        {
            // Returns an int rather than a bool and fills six outputs; TerSetMarginEx takes the
            // same six values as inputs in the same order.
            return sec.TerGetMarginEx(sect, out pLeft, out pRight, out pTop, out pBottom, out pHeaderY, out pFooterY);
        }

        /// <summary>
        /// Takes a section plus header and footer positions. TerSetMargin below omits them and
        /// calls sec's own shorter method.
        /// </summary>
        public bool TerSetMarginEx(int sect, int left, int right, int top, int bottom, int HeaderY, int FooterY, bool refresh)
        {
            // refresh takes the place that repaint holds elsewhere and is passed on unchanged.
            return sec.TerSetMarginEx(sect, left, right, top, bottom, HeaderY, FooterY, refresh);
        }

        public bool TerSetMargin(int left, int right, int top, int bottom, bool refresh)
        {
            // No sect argument, so the section affected is chosen by sec.
            return sec.TerSetMargin(left, right, top, bottom, refresh);
        }

        public bool TerCopyHeadersFooters(int SrcSect, int DestSect, bool CopyHdr, bool CopyFtr, bool CopyFirstHdr, bool CopyFirstFtr, bool repaint)
        {
            // CopyHdr, CopyFtr, CopyFirstHdr and CopyFirstFtr are four adjacent bools followed by
            // repaint, so a swapped pair compiles silently.
            return sec.TerCopyHeadersFooters(SrcSect, DestSect, CopyHdr, CopyFtr, CopyFirstHdr, CopyFirstFtr, repaint);
        }

        public int TerGetSeqSect(int sect)
        {
            // Takes a section number and returns sec's int for it.
            return sec.TerGetSeqSect(sect);
        }

        public bool TerGetSectInfo(out int NumCols, out int ColSpace, out bool StartPage, out int FirstPageNo)
        {
            // Takes no sect, unlike most section calls here, so sec decides which section is read.
            return sec.TerGetSectInfo(out NumCols, out ColSpace, out StartPage, out FirstPageNo);
        }

        public bool TerSetPaper(PaperSize size, bool IsProtrait, bool repaint)
        {
            // size is a PaperSize object passed by reference, and this layer keeps no reference to
            // it after the call.
            return sec.TerSetPaper(size, IsProtrait, repaint);
        }

        public bool TerSetSectBorder(int sect, int BorderType, int width, int space, Color color, bool repaint)
        {
            // BorderType, width and space are adjacent ints in that order, matching the outputs of
            // TerGetSectBorder.
            return sec.TerSetSectBorder(sect, BorderType, width, space, color, repaint);
        }

        public bool TerSetSectTextFlow(int sect, int flow, bool repaint)
        {
            // flow is an int passed as given.
            return sec.TerSetSectTextFlow(sect, flow, repaint);
        }

        public bool TerDeleteObject(int idx)
        {
            // Deleting objects goes through blk, the same component that handles the picture calls
            // below.
            return blk.TerDeleteObject(idx);
        }

        public int TerGetPictCropping(int pict, int type)
        {
            // type picks one cropping value per call, while TerSetPictCropping sets all four sides
            // at once.
            return blk.TerGetPictCropping(pict, type);
        }

        public bool TerSetPictCropping(int pict, int CropLeft, int CropTop, int CropRight, int CropBot, bool repaint)
        {
            // The crop values run left, top, right, bottom, which differs from the left, right,
            // top, bottom order used for cell borders.
            return blk.TerSetPictCropping(pict, CropLeft, CropTop, CropRight, CropBot, repaint);
        }

        public bool TerSetPictOffset(int pict, int offset, bool repaint)
        {
            // Pairs with TerGetPictOffset below; both go through blk.
            return blk.TerSetPictOffset(pict, offset, repaint);
        }

        public int TerGetPictOffset(int pict)
        {
            // Returns blk's int for pict unchanged.
            return blk.TerGetPictOffset(pict);
        }

        public bool TerSetPictInfo(int pict, int style, int align, int AuxId)
        {
            // Takes no repaint flag, unlike the other picture setters here.
            return blk.TerSetPictInfo(pict, style, align, AuxId);
        }

        public int TerSetPictFrame2(int pict, int FrameType, int x, int y, bool repaint)
        {
            // Adds x and y over TerSetPictFrame and goes to its own blk method; both return an
            // int.
            return blk.TerSetPictFrame2(pict, FrameType, x, y, repaint);
        }

        public int TerSetPictFrame(int pict, int FrameType, bool repaint)
        {
            // Same as TerSetPictFrame2 without a position, so any position used is chosen in blk.
            return blk.TerSetPictFrame(pict, FrameType, repaint);
        }

        public int TerGetPictFrame(int pict)
        {
            // Returns blk's int for pict.
            return blk.TerGetPictFrame(pict);
        }

        public bool TerGetPictInfo(int pict, out int style, out Rectangle OutRect, out int align, out int AuxId)
        {
            // OutRect is a Rectangle struct, so the caller gets its own value rather than a
            // reference into blk.
            return blk.TerGetPictInfo(pict, out style, out OutRect, out align, out AuxId);
        }

        public int TerXlateControlId(int id)
        {
            // id is passed to fld unchanged and the int comes back as is.
            return fld.TerXlateControlId(id);
        }

        /// <summary>
        /// Takes a picture id but is answered by fld, not by blk, which handles the other picture
        /// calls.
        /// </summary>
        public int TerGetControlId(int pict)
        {
            return fld.TerGetControlId(pict);
        }

        public int TerInsertPictureFileXY(string FileName, bool embed, int align, bool insert, int x, int y)
        {
            // embed and insert are both bool, so passing them in the wrong order compiles; x and y
            // come last.
            return blk.TerInsertPictureFileXY(FileName, embed, align, insert, x, y);
        }

        /// <summary>
        /// info is passed by ref, so it must be assigned before the call whichever value get has.
        /// </summary>
        public bool TerPictAltInfo(int pict, bool get, ref string info)
        {
            return blk.TerPictAltInfo(pict, get, ref info);
        }

        public bool TerPosHdrFtr(int sect, bool header, int pos, bool repaint)
        {
            // header is a bool; TerPosHdrFtrEx below selects by a char instead.
            return sec.TerPosHdrFtr(sect, header, pos, repaint);
        }

        /// <summary>
        /// Picks the header or footer by a char instead of the bool header used by TerPosHdrFtr.
        /// </summary>
        public bool TerPosHdrFtrEx(int sect, char HdrFtr, int pos, bool repaint)
        {
            // The char reaches sec unchanged; nothing here checks it against a set of allowed
            // values.
            return sec.TerPosHdrFtrEx(sect, HdrFtr, pos, repaint);
        }

        public bool TerPosFrame(int FrameNo, int pos, bool repaint)
        {
            // FrameNo and pos go to frm in that order.
            return frm.TerPosFrame(FrameNo, pos, repaint);
        }

        /// <summary>
        /// Tag lookups are answered by fnt, not by io or pos. TerGetTagEx adds the TagType input
        /// over TerGetTag.
        /// </summary>
        public int TerGetTagEx(int line, int col, int TagType, out string name, out string AuxText, out int AuxInt, out int flags)
        {
            // TagType sits between col and the outputs.
            return fnt.TerGetTagEx(line, col, TagType, out name, out AuxText, out AuxInt, out flags);
        }

        public int TerGetTag(int line, int col, out string name, out string AuxText, out int AuxInt, out int flags)
        {
            // The int result is fnt's, and name and AuxText are filled through out parameters.
            return fnt.TerGetTag(line, col, out name, out AuxText, out AuxInt, out flags);
        }

        public int TerSetTag(int line, int col, string name, string AuxText, int AuxInt, int flags)
        {
            // Takes as inputs, in the same order, the values TerGetTag returns, and gives back an
            // int.
            return fnt.TerSetTag(line, col, name, AuxText, AuxInt, flags);
        }

        public bool TerEditTooltip(int id, string pBalloon)
        {
            // pBalloon reaches bar unchanged, including null.
            return bar.TerEditTooltip(id, pBalloon);
        }

        public bool TerHideToolbarIcon(int id, bool hide)
        {
            // hide is passed as given.
            return bar.TerHideToolbarIcon(id, hide);
        }

        public bool TerRecreateToolbar(bool show)
        {
            // show is the only argument.
            return bar.TerRecreateToolbar(show);
        }

        public bool TerSetMaxUndo(int NewMaxUndoLimit)
        {
            // NewMaxUndoLimit goes to ud unchanged, including zero and negative values.
            return ud.TerSetMaxUndo(NewMaxUndoLimit);
        }

        public int TerLocateInputField(int loc, bool repaint)
        {
            // loc and repaint go to fld, and the int result is fld's.
            return fld.TerLocateInputField(loc, repaint);
        }

        public int TerGetPageFirstLine(int pg)
        {
            // pg in, page's int out, with no range check at this layer.
            return page.TerGetPageFirstLine(pg);
        }

        public int TerGetDispPageNo(int pg)
        {
            // Takes the same pg argument shape as TerGetPageFirstLine.
            return page.TerGetDispPageNo(pg);
        }

        public bool TerPosPage(int NewPage)
        {
            // NewPage is passed unchanged; TerSetPagePos below adds a PageY value.
            return page.TerPosPage(NewPage);
        }

        public bool TerSetPagePos(int NewPage, int PageY)
        {
            // NewPage then PageY, both int.
            return page.TerSetPagePos(NewPage, PageY);
        }

        public bool TerSetSearchString(string SearchFor, bool CaseSensitive)
        {
            // SearchFor and CaseSensitive go to misc as given, including a null or empty
            // SearchFor.
            return misc.TerSetSearchString(SearchFor, CaseSensitive);
        }
        
        public bool TerIgnoreCommand()
        {
            // No arguments; the bool comes from mnu.
            return mnu.TerIgnoreCommand();
        }

        public bool TerEnableRefresh(bool enable)
        {
            // This layer counts nothing, so calls with true and false are not balanced here.
            return draw.TerEnableRefresh(enable);
        }

        public bool TerSetStatusColor(Color TextColor, Color BkColor)
        {
            // TextColor comes before BkColor; both are Color, so their order must be kept.
            return draw.TerSetStatusColor(TextColor, BkColor);
        }

        public bool TerSetBorderColor(Color BkColor)
        {
            // Takes one colour and no repaint flag, unlike TerSetCtlColor.
            return draw.TerSetBorderColor(BkColor);
        }

        public bool TerSetFocus()
        {
            // Goes through misc rather than the Focus method this class inherits from Control.
            return misc.TerSetFocus();
        }

        public bool TerSetWrapWidth(int WidthChars, int WidthTwips, bool repaint)
        {
            // WidthChars and WidthTwips are adjacent ints and wrp receives both.
            return wrp.TerSetWrapWidth(WidthChars, WidthTwips, repaint);
        }

        public int TerAnd(int val1, int val2)
        {
            // An instance call through misc, so it needs a constructed control even though it
            // takes only two ints.
            return misc.TerAnd(val1, val2);
        }

        public int TerOr(int val1, int val2)
        {
            // Same shape as TerAnd, through its own misc method.
            return misc.TerOr(val1, val2);
        }

        public bool TerEnableSpeedKey(int cmd, bool enable)
        {
            // cmd and enable go to misc as given.
            return misc.TerEnableSpeedKey(cmd, enable);
        }

        public System.Drawing.Graphics TerGetBufferGr()
        {
            // The Graphics object comes from draw and is returned as is; this layer neither
            // creates nor disposes it.
            return this.draw.TerGetBufferGr();
        }

        public int TerGetLastMessage(out string message, out string DebugMsg)
        {
            // Both strings come back through out parameters with an int result;
            // TerResetLastMessage below also goes through misc.
            return misc.TerGetLastMessage(out message, out DebugMsg);
        }

        public bool TerResetLastMessage()
        {
            return misc.TerResetLastMessage();
        }

        public int TerGetParam(int type)
        {
            // type picks the value in misc; the overload with an out Color returns a Color
            // instead.
            return misc.TerGetParam(type);
        }

        public int TerGetWordCount(int flags)
        {
            // Word counts go through blk, not misc; flags is passed as given.
            return blk.TerGetWordCount(flags);
        }

        public bool TerSetRtfDocInfo(int InfoType, string str)
        {
            // TerGetRtfDocInfo below reads through the same InfoType argument.
            return misc.TerSetRtfDocInfo(InfoType, str);
        }

        public int TerGetRtfDocInfo(int InfoType, out string str)
        {
            // Returns an int and delivers the string through str.
            return misc.TerGetRtfDocInfo(InfoType, out str);
        }

        public bool TerSetCtlColor(Color BkColor, bool repaint)
        {
            // BkColor and repaint go to draw.
            return draw.TerSetCtlColor(BkColor, repaint);
        }

        public bool TerSetDefDir(string DefDir, int type)
        {
            // Handled by io; DefDir and type pass through unchanged.
            return io.TerSetDefDir(DefDir, type);
        }

        public bool TerSpellCheck(bool StopAfterFirst, bool msg)
        {
            // StopAfterFirst and msg are adjacent bools, so their order matters at call sites.
            return spl.TerSpellCheck(StopAfterFirst, msg);
        }

        public bool TerInitSpellTime(object st)
        {
            // st is typed object, so no type is checked at this layer and spl receives it as is.
            return spl.TerInitSpellTime(st);
        }

        /// <summary>
        /// Static: handled by CSpl itself, not by this control's spl component, so no control needs
        /// to exist first.
        /// </summary>
        public static bool TerSetStLicenseKey(string key)
        {
            // key reaches CSpl unchanged.
            return CSpl.TerSetStLicenseKey(key);
        }

        public bool TerSetSectOrient(bool IsPortrait, bool repaint)
        {
            // Takes no sect argument; the TerSetSect3 overload with IsPortrait is the call that
            // names a sect.
            return sec.TerSetSectOrient(IsPortrait, repaint);
        }

        public int TerGetHdrFtrPos(int line)
        {
            // line in, sec's int out.
            return sec.TerGetHdrFtrPos(line);
        }

        public int TerHdrFtrExists(int SectId)
        {
            // SectId in, sec's int out.
            return sec.TerHdrFtrExists(SectId);
        }

        public bool TerDeleteCellText(int select, bool repaint)
        {
            // select is an int here, not a bool, and goes to tbl as given.
            return tbl.TerDeleteCellText(select, repaint);
        }

        public bool TerSetPageNumFmt(int sect, int fmt)
        {
            // TerGetPageNumFmt below reads back by the same sect argument.
            return sec.TerSetPageNumFmt(sect, fmt);
        }

        public int TerGetPageNumFmt(int sect)
        {
            return sec.TerGetPageNumFmt(sect);
        }

        public bool TerSetUlineColor(bool dialog, Color color, bool repaint)
        {
            // dialog comes first and is passed unchanged with color and repaint.
            return fnt.TerSetUlineColor(dialog, color, repaint);
        }

        public bool TerAddToolbarIcon(int line, int id, int CmdId, string BmpFile, string pBalloon)
        {
            // line, id and CmdId are adjacent ints; BmpFile and pBalloon are strings passed as
            // given.
            return bar.TerAddToolbarIcon(line, id, CmdId, BmpFile, pBalloon);
        }

        /// <summary>
        /// This overload has no IsPortrait and calls sec's matching overload. Orientation is
        /// therefore left to that sec overload and is not taken from the overload below.
        /// </summary>
        public bool TerSetSect3(int NumCols, int ColSpace, bool StartPage, int FirstPageNo, bool SetBins, PaperSourceKind FirstPageBin, PaperSourceKind NextPageBin, int sect, PaperSize size)
        {
            // sect and size come after the bin settings.
            return sec.TerSetSect3(NumCols, ColSpace, StartPage, FirstPageNo, SetBins, FirstPageBin, NextPageBin, sect, size);
        }

        public bool TerSetSect3(int NumCols, int ColSpace, bool StartPage, int FirstPageNo, bool SetBins, PaperSourceKind FirstPageBin, PaperSourceKind NextPageBin, int sect, PaperSize size, bool IsPortrait)
        {
            // IsPortrait is appended after size.
            return sec.TerSetSect3(NumCols, ColSpace, StartPage, FirstPageNo, SetBins, FirstPageBin, NextPageBin, sect, size, IsPortrait);
        }

        public bool TerGetSectBins(int sect, out PaperSourceKind FirstPageBin, out PaperSourceKind NextPageBin)
        {
            // Both bins come back as PaperSourceKind values, the same type TerSetSect3 takes.
            return sec.TerGetSectBins(sect, out FirstPageBin, out NextPageBin);
        }

        public bool TerSetSectAlign(int sect, int align, bool repaint)
        {
            // align is an int; TerGetSectAlign reads it back by sect.
            return sec.TerSetSectAlign(sect, align, repaint);
        }

        public int TerGetSectAlign(int sect)
        {
            return sec.TerGetSectAlign(sect);
        }

        public bool TerGetSectBorder(int sect, out int BorderType, out int width, out int space, out Color color)
        {
            // Same value order as TerSetSectBorder, returned through out parameters.
            return sec.TerGetSectBorder(sect, out BorderType, out width, out space, out color);
        }

        public bool TerSetListBullet(bool set, int NumType, int level, int start, string TextBef, string TextAft, bool repaint)
        {
            // TextBef and TextAft are adjacent strings, so swapping them compiles.
            return par.TerSetListBullet(set, NumType, level, start, TextBef, TextAft, repaint);
        }

        public bool TerSetListLevel(int level, int increment, bool repaint)
        {
            // level and increment are adjacent ints.
            return par.TerSetListLevel(level, increment, repaint);
        }

        /// <summary>
        /// Differs from TerSetListBullet only by ListText, and it calls par's separate method
        /// rather than the shorter one.
        /// </summary>
        public bool TerSetListBullet2(bool set, int NumType, int level, int start, string TextBef, string TextAft, string ListText, bool repaint)
        {
            // ListText sits just before repaint.
            return par.TerSetListBullet2(set, NumType, level, start, TextBef, TextAft, ListText, repaint);
        }

        public int TerGetBulletInfo3(int IdType, int id, out bool IsBullet, out int start, out int level, out int symbol, out int ListOr, out int flags, out string ListText)
        {
            // ListText is appended after flags; the rest matches TerGetBulletInfo2.
            return par.TerGetBulletInfo3(IdType, id, out IsBullet, out start, out level, out symbol, out ListOr, out flags, out ListText);
        }

        public int TerGetTextHeight()
        {
            // page answers with an int, and no argument is taken.
            return page.TerGetTextHeight();
        }

        public int TerGetLineWidth(int LineNo)
        {
            // LineNo in, pos's int out.
            return pos.TerGetLineWidth(LineNo);
        }

        public int TerGetParaParam(int LineNo, bool IsStyleItem, int type)
        {
            // IsStyleItem sits between LineNo and type, as in TerGetParaInfo3 and TerGetParaInfo4.
            return par.TerGetParaParam(LineNo, IsStyleItem, type);
        }

        public PrintPreviewDialog TerPrintPreviewDlg()
        {
            // Returns prt's dialog object as is; this layer keeps no reference to it.
            return prt.TerPrintPreviewDlg();
        }

        public Metafile TerPageMetafile(int page)
        {
            // page is the only argument; TerPageMetafilePdf is a separate prt method with the same
            // shape.
            return prt.TerPageMetafile(page);
        }

        public bool TerSetHtnObject(object htn)
        {
            // htn is typed object and reaches misc as given.
            return misc.TerSetHtnObject(htn);
        }

        public void TerSetHtnLicenseKey(string key)
        {
            // Unlike TerSetStLicenseKey, this is an instance method that returns nothing, so there
            // is no result to test.
            misc.TerSetHtnLicenseKey(key);
        }

        /// <summary>
        /// The cast reinterprets the bits instead of converting the value, and unchecked keeps it
        /// from throwing even in a checked build. For example, -1 becomes 4294967295 and
        /// int.MinValue becomes 2147483648, while zero and positive values pass through unchanged.
        /// </summary>
        public static uint ToUint32(int x)
        {
            return unchecked((uint)x);
        }

        public bool TerSetFrameTextDist(int ParaFID, int dist)
        {
            // ParaFID and dist go to frm as given.
            return frm.TerSetFrameTextDist(ParaFID, dist);
        }

        /// <summary>
        /// Line parameters come from io, while TerGetLineWidth is answered by pos.
        /// </summary>
        public int TerGetLineParam(int LineNo, int type)
        {
            return io.TerGetLineParam(LineNo, type);
        }

        public int TerGetSectParam(int sect, int type)
        {
            // type picks the value in sec, as it does in par for TerGetParaParam.
            return sec.TerGetSectParam(sect, type);
        }

        public bool TerSetSectLineNbr2(int sect, bool set, int step, bool repaint)
        {
            // set, step and repaint follow sect.
            return sec.TerSetSectLineNbr2(sect, set, step, repaint);
        }

        public bool TerSavePict2(int pict, string FileName, ImageFormat fmt, bool OnlyFormatOnly)
        {
            // fmt is an ImageFormat passed by reference; OnlyFormatOnly is forwarded under its own
            // name.
            return blk.TerSavePict2(pict, FileName, fmt, OnlyFormatOnly);
        }

        public int TerSetFlags7(bool set, int flags)
        {
            // set and flags go to misc, and the int result is misc's.
            return misc.TerSetFlags7(set, flags);
        }

        public int TerSetFlags8(bool set, int flags)
        {
            // Same shape as TerSetFlags7, through its own misc method.
            return misc.TerSetFlags8(set, flags);
        }

        public bool TerEnableDashes(int lang, int level, bool enable)
        {
            // lang, level and enable go to dsh in that order.
            return dsh.TerEnableDashes(lang, level, enable);
        }

        public bool TerAddAutoCompWord(string ACWord, string ACPhrase)
        {
            // ACWord and ACPhrase are adjacent strings.
            return misc.TerAddAutoCompWord(ACWord, ACPhrase);
        }

        /// <summary>
        /// Same pattern as TerGetFontParam: the out Color picks this overload, which returns a bool
        /// and delivers the value in color instead of as an int.
        /// </summary>
        public bool TerGetParam(int type, out Color color)
        {
            return misc.TerGetParam(type, out color);
        }

        public bool TerEnableTracking(bool enable, string UName, bool UseDefaultClrStyle, int InsStyle, Color InsColor, int DelStyle, Color DelColor)
        {
            // Seven arguments go to trk, with each of the two styles followed by its colour.
            return trk.TerEnableTracking(enable, UName, UseDefaultClrStyle, InsStyle, InsColor, DelStyle, DelColor);
        }

        public bool TerFindNextChange(bool forward, bool repaint)
        {
            // forward and repaint are adjacent bools.
            return trk.TerFindNextChange(forward, repaint);
        }

        public bool TerSetToolbarComboWidth(int id, int width, bool recreate)
        {
            // recreate takes the place of repaint here.
            return bar.TerSetToolbarComboWidth(id, width, recreate);
        }

        public int TerGetCellParam2(int type, int CellId)
        {
            // type comes before CellId here, the reverse of TerGetFontParam and TerGetParaParam,
            // where the id comes first.
            return tbl.TerGetCellParam2(type, CellId);
        }

        public Metafile TerPageMetafilePdf(int page)
        {
            // Same argument shape as TerPageMetafile but a separate prt method.
            return prt.TerPageMetafilePdf(page);
        }

        public Image TerGetImage(int PictId)
        {
            // Returns blk's Image as is; this layer neither copies nor disposes it.
            return this.blk.TerGetImage(PictId);
        }

        #endregion
    }
}
