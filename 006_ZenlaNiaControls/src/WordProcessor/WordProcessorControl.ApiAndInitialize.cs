/*
 * Exposes the control's public Ter* API as thin wrappers: every method in the Methods region makes
 * exactly one call, either to a helper field of this partial class (fnt, tbl, prt, par, fld, frm,
 * blk, io, misc and others) or to a static method on CMisc, CFld or CPrt. Each wrapper passes its
 * arguments in the same order and returns that call's result. Out and ref parameters go straight
 * through, so what the caller receives is whatever the helper writes. The only state this file
 * touches itself is _initializing, which BeginInit sets and EndInit clears as the
 * ISupportInitialize pair.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace ZenlaNia.Controls.WordProcessor
{
	public partial class WordProcessorControl : Control, ISupportInitialize, ITextEditor
	{
		#region Methods

		/// <summary>
		/// Hands all six arguments to fnt in the same order and returns fnt's bool. The LineNo,
		/// StartCol and EndCol range reaches fnt exactly as the caller gave it.
		/// </summary>
		public bool TerSetWaveUnderline2(Color UlineColor, int LineNo, int StartCol, int EndCol, bool set, bool repaint)
		{
			return fnt.TerSetWaveUnderline2(UlineColor, LineNo, StartCol, EndCol, set, repaint);
		}
		public bool TerMarkCells(int select)
		{
			return tbl.TerMarkCells(select);
		}
		/// <summary>
		/// One of two TerPageMetafile overloads, both ending in prt. C# binds a call with three int
		/// arguments here, and a call with an int and a Stream to the overload further down.
		/// </summary>
		public Metafile TerPageMetafile(int page, int UnitsPerInch, int zoom)
		{
			return prt.TerPageMetafile(page, UnitsPerInch, zoom);
		}
		public bool TerReformatTable(bool repaint)
		{
			return tbl.TerReformatTable(repaint);
		}
		/// <summary>
		/// The color goes to draw, not to tbl, even though several other border setters in this
		/// file forward to tbl.
		/// </summary>
		public bool TerSetBorderLineColor(Color BorderLineColor)
		{
			return draw.TerSetBorderLineColor(BorderLineColor);
		}
		public bool TerDeleteReviewer(int RevId)
		{
			return trk.TerDeleteReviewer(RevId);
		}
		/// <summary>
		/// Reports the position as a single int. TerGetTagPos2 below takes the same TagId, name and
		/// type but returns a bool and hands back line and col through out parameters; both forward
		/// to fnt.
		/// </summary>
		public int TerGetTagPos(int TagId, string name, int type)
		{
			return fnt.TerGetTagPos(TagId, name, type);
		}
		public bool TerGetTagPos2(int TagId, string name, int type, out int line, out int col)
		{
			return fnt.TerGetTagPos2(TagId, name, type, out line, out col);
		}
		/// <summary>
		/// Static, so it is called on the class rather than on a control, and the call carries no
		/// control instance into CMisc.
		/// </summary>
		public static bool TerWrsSetLicenseKey(string key)
		{
			return CMisc.TerWrsSetLicenseKey(key);
		}
		public bool TerSetTcField(int level, bool repaint)
		{
			return fld.TerSetTcField(level, repaint);
		}
		/// <summary>
		/// All five arguments, including the styles string and the MinLevel to MaxLevel range, go
		/// to sec unchanged.
		/// </summary>
		public bool TerInsertToc2(int TocType, string styles, int MinLevel, int MaxLevel, bool repaint)
		{
			return sec.TerInsertToc2(TocType, styles, MinLevel, MaxLevel, repaint);
		}
		public int TerInsertPictureFileXY2(string FileName, bool embed, int align, bool insert, bool PageRelative, int x, int y)
		{
			return blk.TerInsertPictureFileXY2(FileName, embed, align, insert, PageRelative, x, y);
		}
		/// <summary>
		/// Takes a set/clear bool plus a flag mask and returns an int from misc. TerSetFlags6
		/// further down has the same shape and the same target.
		/// </summary>
		public int TerSetFlags9(bool set, int flags)
		{
			return misc.TerSetFlags9(set, flags);
		}
		public int TerGetListLine(int line)
		{
			return par.TerGetListLine(line);
		}
		public int TerGetFieldFont(int font, int FieldId, string FieldCode)
		{
			return fnt.TerGetFieldFont(font, FieldId, FieldCode);
		}
		public int TerCreateListBulletId2(int CurListOr, int level, int BltType)
		{
			return par.TerCreateListBulletId2(CurListOr, level, BltType);
		}
		public bool TerSetNextParaAux1Id(int Aux1Id)
		{
			return par.TerSetNextParaAux1Id(Aux1Id);
		}
		/// <summary>
		/// Six of the nine parameters are out, so C# requires link to assign each one before
		/// returning normally. The rectangle comes back as pLeft, pTop, pRight, pBottom, the same
		/// left, top, right, bottom order that TerAddImageMapRect takes.
		/// </summary>
		public bool TerGetImageMapRectInfo(int MapId, int MapRectId, out string name, out string LinkInfo, out string target, out int pLeft, out int pTop, out int pRight, out int pBottom)
		{
			return link.TerGetImageMapRectInfo(MapId, MapRectId, out name, out LinkInfo, out target, out pLeft, out pTop, out pRight, out pBottom);
		}
		/// <summary>
		/// pCount arrives through an out parameter together with the map name, and the bool result
		/// comes from link.
		/// </summary>
		public bool TerGetImageMapInfo(int MapId, out string name, out int pCount)
		{
			return link.TerGetImageMapInfo(MapId, out name, out pCount);
		}
		public bool TerSetPictMapId(int PictId, int MapId)
		{
			return link.TerSetPictMapId(PictId, MapId);
		}
		public int TerGetPictMapId(int PictId)
		{
			return link.TerGetPictMapId(PictId);
		}
		public int TerImageMapNameToId(string name)
		{
			return link.TerImageMapNameToId(name);
		}
		public bool TerSetMapRectInfo(int MapId, int RectId, string name, string LinkInfo, string target)
		{
			return link.TerSetMapRectInfo(MapId, RectId, name, LinkInfo, target);
		}
		/// <summary>
		/// Coordinates are taken in left, top, right, bottom order, after the three strings.
		/// </summary>
		public bool TerAddImageMapRect(int MapId, string name, string LinkInfo, string target, int left, int top, int right, int bottom)
		{
			return link.TerAddImageMapRect(MapId, name, LinkInfo, target, left, top, right, bottom);
		}
		/// <summary>
		/// The int that link returns is the MapId that the other image-map wrappers here take as
		/// input.
		/// </summary>
		public int TerCreateImageMap(string name)
		{
			return link.TerCreateImageMap(name);
		}
		public bool TerInternetGet(string url, string OutFile)
		{
			return io.TerInternetGet(url, OutFile);
		}
		/// <summary>
		/// Hands back two strings from misc: the return value, and ext through the out parameter.
		/// TerGetDir below has the same shape, with dir.
		/// </summary>
		public string TerGetExt(string file, out string ext)
		{
			return misc.TerGetExt(file, out ext);
		}
		public string TerGetDir(string file, out string dir)
		{
			return misc.TerGetDir(file, out dir);
		}
		public bool TerSetDefBkColor(Color BackColor, bool repaint)
		{
			return draw.TerSetDefBkColor(BackColor, repaint);
		}
		public int TerGetListId(string name)
		{
			return par.TerGetListId(name);
		}
		public bool TerEquateHtmlTable(int CellId, int TotalTableCols)
		{
			return tbl.TerEquateHtmlTable(CellId, TotalTableCols);
		}
		public bool TerSetHtmlTblWidth(int CellId, int width)
		{
			return tbl.TerSetHtmlTblWidth(CellId, width);
		}
		/// <summary>
		/// Colors are ordered top, bottom, left, right here, unlike TerAddImageMapRect's left, top,
		/// right, bottom. All four are Color, so a swapped order still compiles.
		/// </summary>
		public bool TerSetCellBorderColor(int CellId, Color top, Color bot, Color left, Color right)
		{
			return tbl.TerSetCellBorderColor(CellId, top, bot, left, right);
		}
		public bool TerSetWinBorder(int border, bool caption)
		{
			return misc.TerSetWinBorder(border, caption);
		}
		public int TerGetBkPictId()
		{
			return blk.TerGetBkPictId();
		}
		/// <summary>
		/// The byte array and the file name reach blk unchanged.
		/// </summary>
		public bool TerMemToFileBytes(string file, byte[] data)
		{
			return blk.TerMemToFileBytes(file, data);
		}
		/// <summary>
		/// ImageFormat is the System.Drawing.Imaging type, so the caller chooses the encoding, for
		/// example ImageFormat.Png, and blk receives it together with the picture id and the file
		/// name.
		/// </summary>
		public bool TerSavePict(int pict, string FileName, ImageFormat fmt)
		{
			return blk.TerSavePict(pict, FileName, fmt);
		}
		public bool TerLineInfoFlags(int LineNo, int flags)
		{
			return misc.TerLineInfoFlags(LineNo, flags);
		}
		public bool TerDifTableRows(int row1, int row2)
		{
			return tbl.TerDifTableRows(row1, row2);
		}
		/// <summary>
		/// The getter takes type before CellId and returns the value through out val with a bool
		/// result. TerSetCellParam further down takes select, then type, val and repaint.
		/// </summary>
		public bool TerGetCellParam(int type, int CellId, out int val)
		{
			return tbl.TerGetCellParam(type, CellId, out val);
		}
		public int TerGetParaAux1Id(int CurPara)
		{
			return par.TerGetParaAux1Id(CurPara);
		}
		public int TerTab2Spaces(int line, int col)
		{
			return misc.TerTab2Spaces(line, col);
		}
		public bool TerSetLinkPictDir(string PictDir)
		{
			return io.TerSetLinkPictDir(PictDir);
		}
		public bool TerSetDefTabType(int DefTab)
		{
			return misc.TerSetDefTabType(DefTab);
		}
		public int TerSetFlags6(bool set, int flags)
		{
			return misc.TerSetFlags6(set, flags);
		}
		public bool TerSetStyleParam(int id, int type, int IntParam, string TextParam, bool repaint)
		{
			return par.TerSetStyleParam(id, type, IntParam, TextParam, repaint);
		}
		public bool TerCancelEditStyle()
		{
			return par.TerCancelEditStyle();
		}
		public bool TerSetObjectWrapStyle(int FrameId, int WrapStyle)
		{
			return frm.TerSetObjectWrapStyle(FrameId, WrapStyle);
		}
		public int TerGetStyleParam(int id, int type)
		{
			return par.TerGetStyleParam(id, type);
		}
		/// <summary>
		/// Void, so mnu reports nothing back to the caller. parent is a Windows Forms MenuItem, and
		/// CmdId is forwarded as given.
		/// </summary>
		public void TerAddMenuItem(MenuItem parent, string text, int CmdId)
		{
			mnu.TerAddMenuItem(parent, text, CmdId);
		}
		/// <summary>
		/// The out values come back as PageX, PageY, PageHeight, PageWidth, with height before
		/// width, whereas TerSetPrintPreviewSize takes width before height. All are int, so a
		/// swapped order compiles silently.
		/// </summary>
		public bool TerGetPageOffset(int PageNo, int rel, out int PageX, out int PageY, out int PageHeight, out int PageWidth)
		{
			return page.TerGetPageOffset(PageNo, rel, out PageX, out PageY, out PageHeight, out PageWidth);
		}
		/// <summary>
		/// Six out parameters, one of them an object, are filled by fnt. TerSetTag below takes the
		/// same name, AuxText, AuxInt, obj and flags as inputs, addressed by line and col.
		/// </summary>
		public int TerGetTagEx(int line, int col, int TagType, out string name, out string AuxText, out int AuxInt, out object obj, out int flags)
		{
			return fnt.TerGetTagEx(line, col, TagType, out name, out AuxText, out AuxInt, out obj, out flags);
		}
		public int TerSetTag(int line, int col, string name, string AuxText, int AuxInt, object obj, int flags)
		{
			return fnt.TerSetTag(line, col, name, AuxText, AuxInt, obj, flags);
		}
		/// <summary>
		/// Takes only the page. TerPageBitmapHin further down also takes zoom and UnitsPerInch.
		/// </summary>
		public Bitmap TerPageBitmap(int page)
		{
			return prt.TerPageBitmap(page);
		}
		public int TerGetFrameParam(int FrameId, int type)
		{
			return frm.TerGetFrameParam(FrameId, type);
		}
		/// <summary>
		/// The four side widths run top, bottom, left, right, followed by the outline and repaint
		/// flags.
		/// </summary>
		public bool TerCellBorder2(int select, int TopWidth, int BotWidth, int LeftWidth, int RightWidth, bool outline, bool repaint)
		{
			return tbl.TerCellBorder2(select, TopWidth, BotWidth, LeftWidth, RightWidth, outline, repaint);
		}
		public bool TerSetWatermarkPict(int id, bool wash, bool repaint)
		{
			return blk.TerSetWatermarkPict(id, wash, repaint);
		}
		public bool TerInsertPageRef(string bookmark, bool IsHyperlink, bool IsAlphabetic, bool repaint)
		{
			return page.TerInsertPageRef(bookmark, IsHyperlink, IsAlphabetic, repaint);
		}
		public bool TerCellRotateText(int select, int direction, bool repaint)
		{
			return tbl.TerCellRotateText(select, direction, repaint);
		}
		public bool TerSetParaBorderColor(Color color, bool repaint)
		{
			return par.TerSetParaBorderColor(color, repaint);
		}
		public bool TerSetCustomMessage(int id, string message)
		{
			return misc.TerSetCustomMessage(id, message);
		}
		public bool TerSetLinkDblClick(bool DblClick)
		{
			return link.TerSetLinkDblClick(DblClick);
		}
		/// <summary>
		/// The color arrives through out color alongside the bool result from par. LineNo,
		/// IsStyleItem and type are passed through as given.
		/// </summary>
		public bool TerGetParaParam(int LineNo, bool IsStyleItem, int type, out Color color)
		{
			return par.TerGetParaParam(LineNo, IsStyleItem, type, out color);
		}
		/// <summary>
		/// StartLine and StartCol are ref, so C# requires the caller to assign them before the
		/// call. Any values fnt writes into them are visible to the caller afterwards.
		/// </summary>
		public bool TerLocateAuxIdChar(int AuxId, bool present, ref int StartLine, ref int StartCol, bool forward)
		{
			return fnt.TerLocateAuxIdChar(AuxId, present, ref StartLine, ref StartCol, forward);
		}
		/// <summary>
		/// Takes one width and one Color for the whole outline. TerTableOutlineBorder2 takes a
		/// width and a Color per side, and TerTableOutlineBorderHtml does the same with the colors
		/// as strings.
		/// </summary>
		public bool TerTableOutlineBorder(int CurCell, int width, Color color, bool repaint)
		{
			return tbl.TerTableOutlineBorder(CurCell, width, color, repaint);
		}
		public bool TerSetWebFolder(string folder)
		{
			return io.TerSetWebFolder(folder);
		}
		public bool TerSetHtmlTblCellSpacing(int CellId, int spacing)
		{
			return tbl.TerSetHtmlTblCellSpacing(CellId, spacing);
		}
		/// <summary>
		/// Ten parameters, paired per side as width then Color, in top, bottom, left, right order.
		/// </summary>
		public bool TerTableOutlineBorder2(int CurCell, int TopWidth, Color TopColor, int BotWidth, Color BotColor, int LeftWidth, Color LeftColor, int RightWidth, Color RightColor, bool repaint)
		{
			return tbl.TerTableOutlineBorder2(CurCell, TopWidth, TopColor, BotWidth, BotColor, LeftWidth, LeftColor, RightWidth, RightColor, repaint);
		}
		public bool TerSetHtmlColSpan(int FirstRow)
		{
			return tbl.TerSetHtmlColSpan(FirstRow);
		}
		public bool TerSetHtmlCellPadding(int CellId, int SpaceTop, int SpaceBot)
		{
			return tbl.TerSetHtmlCellPadding(CellId, SpaceTop, SpaceBot);
		}
		/// <summary>
		/// The argument order is select, type, val, repaint. TerSetRowParam takes type, RowId, val
		/// with no repaint flag, so the two setters do not line up position for position.
		/// </summary>
		public bool TerSetCellParam(int select, int type, int val, bool repaint)
		{
			return tbl.TerSetCellParam(select, type, val, repaint);
		}
		public int TerSetParaIdTextFlow(int ParaId, int flow)
		{
			return par.TerSetParaIdTextFlow(ParaId, flow);
		}
		public bool TerSetSectParam(int sect, int type, int val, bool repaint)
		{
			return sec.TerSetSectParam(sect, type, val, repaint);
		}
		public bool TerSetHtmlCellHeight(int CellId, int height)
		{
			return tbl.TerSetHtmlCellHeight(CellId, height);
		}
		public bool TerSetSpannedCellProp(int CellId, bool IsLastCell)
		{
			return tbl.TerSetSpannedCellProp(CellId, IsLastCell);
		}
		public bool TerSetHtmlCellPaddingH(int CellId, int SpaceLeft, int SpaceRight)
		{
			return tbl.TerSetHtmlCellPaddingH(CellId, SpaceLeft, SpaceRight);
		}
		public int TerSetParaIdBorderColor(int ParaId, Color color, int BorderSpace)
		{
			return par.TerSetParaIdBorderColor(ParaId, color, BorderSpace);
		}
		/// <summary>
		/// TerNewDivId2 further down appends ParaFlags after BkColor and otherwise matches this
		/// argument list.
		/// </summary>
		public int TerNewDivId(int parent, int height, int LeftMarg, int RightMarg, Color BkColor)
		{
			return par.TerNewDivId(parent, height, LeftMarg, RightMarg, BkColor);
		}
		public int TerSetParaIdDiv(int ParaId, int DivId)
		{
			return par.TerSetParaIdDiv(ParaId, DivId);
		}
		public int TerCreateHtmlRule(int x, int width, int thickness, Color color, int flags)
		{
			return blk.TerCreateHtmlRule(x, width, thickness, color, flags);
		}
		/// <summary>
		/// Extends TerCreateHtmlRule's argument list with insert and repaint after flags.
		/// </summary>
		public int TerCreateHtmlRule2(int x, int width, int thickness, Color color, int flags, bool insert, bool repaint)
		{
			return blk.TerCreateHtmlRule2(x, width, thickness, color, flags, insert, repaint);
		}
		public bool TerIsAvailableFont(string TypeFace)
		{
			return fnt.TerIsAvailableFont(TypeFace);
		}
		/// <summary>
		/// Thirteen parameters. ParaFID is an out value placed before repaint, so the caller
		/// receives both the int result and ParaFID from frm in one call.
		/// </summary>
		public int TerCreateShape(int ShapeId, int x, int y, int width, int height, int ParentFID, int thickness, Color color, int flags, int flags2, bool insert, out int ParaFID, bool repaint)
		{
			return frm.TerCreateShape(ShapeId, x, y, width, height, ParentFID, thickness, color, flags, flags2, insert, out ParaFID, repaint);
		}
		/// <summary>
		/// The six int ids and indexes go to io in order after the text: FontId, ParaId, CellId,
		/// ParaFID, InsertBefCell, InsertBefFrame.
		/// </summary>
		public bool TerAppendTextEx2(string text, int FontId, int ParaId, int CellId, int ParaFID, int InsertBefCell, int InsertBefFrame, bool repaint)
		{
			return io.TerAppendTextEx2(text, FontId, ParaId, CellId, ParaFID, InsertBefCell, InsertBefFrame, repaint);
		}
		/// <summary>
		/// Matches TerInsertDrawObject2 further down except for flags and flags2, which sit between
		/// height and insert.
		/// </summary>
		public int TerInsertDrawObject3(int type, int x, int y, int width, int height, int flags, int flags2, bool insert)
		{
			return frm.TerInsertDrawObject3(type, x, y, width, height, flags, flags2, insert);
		}
		/// <summary>
		/// Both pColCount and the int array pColWidths are out, so tbl supplies the array and the
		/// count in the same call.
		/// </summary>
		public bool TerSetHtmlColSpan2(int FirstRow, out int pColCount, out int[] pColWidths)
		{
			return tbl.TerSetHtmlColSpan2(FirstRow, out pColCount, out pColWidths);
		}
		public int TerHtmlNegativeIndent()
		{
			return misc.TerHtmlNegativeIndent();
		}
		public int TerGetFlowFont(int CurFont, int flow)
		{
			return fnt.TerGetFlowFont(CurFont, flow);
		}
		/// <summary>
		/// Forwards to init and returns its bool.
		/// </summary>
		public bool TerResetInitVariables()
		{
			return init.TerResetInitVariables();
		}
		public int TerNewDivId2(int parent, int height, int LeftMarg, int RightMarg, Color BkColor, int ParaFlags)
		{
			return par.TerNewDivId2(parent, height, LeftMarg, RightMarg, BkColor, ParaFlags);
		}
		public int TerSetFontStyle(int CurFont, int style, bool set)
		{
			return fnt.TerSetFontStyle(CurFont, style, set);
		}
		public bool TerIsMixPara(int line)
		{
			return fnt.TerIsMixPara(line);
		}
		public bool TerIsDeletedLine(int line)
		{
			return trk.TerIsDeletedLine(line);
		}
		public bool TerSetDefListFormat(int level, int NumType, string ListText)
		{
			return par.TerSetDefListFormat(level, NumType, ListText);
		}
		public int TerLineSpaceAfter(int lin)
		{
			return pos.TerLineSpaceAfter(lin);
		}
		/// <summary>
		/// The row getter further down has the same type, RowId order but returns the value through
		/// out val.
		/// </summary>
		public bool TerSetRowParam(int type, int RowId, int val)
		{
			return tbl.TerSetRowParam(type, RowId, val);
		}
		public bool TerMoveParaFrame2(int ParaFID, int FrameX, int FrameY, int FrmWidth, int FrmHeight, int page)
		{
			return frm.TerMoveParaFrame2(ParaFID, FrameX, FrameY, FrmWidth, FrmHeight, page);
		}
		/// <summary>
		/// The System.Reflection.Assembly reference reaches misc as is.
		/// </summary>
		public bool TerSetHtnAssembly(System.Reflection.Assembly assembly)
		{
			return misc.TerSetHtnAssembly(assembly);
		}
		/// <summary>
		/// Void, and takes no arguments; misc gives no result back.
		/// </summary>
		public void TerClassCleanup()
		{
			misc.TerClassCleanup();
		}
		public bool TerFieldToText(bool all, bool repaint)
		{
			return fld.TerFieldToText(all, repaint);
		}
		public bool TerGetOrigPictSize(int pict, out int width, out int height)
		{
			return blk.TerGetOrigPictSize(pict, out width, out height);
		}
		public bool TerSpellCheck2(bool StopAfterFirst, bool msg, out bool Cancelled)
		{
			return spl.TerSpellCheck2(StopAfterFirst, msg, out Cancelled);
		}
		public bool TerSetSectLineNbr(int sect, bool set, bool repaint)
		{
			return sec.TerSetSectLineNbr(sect, set, repaint);
		}
		/// <summary>
		/// Static, like the license and spool wrappers, so it carries no control instance into
		/// CFld.
		/// </summary>
		public static bool TerSetMergeDelim(string delim)
		{
			return CFld.TerSetMergeDelim(delim);
		}
		public bool TerSetCharOffset(int offset, bool repaint)
		{
			return fnt.TerSetCharOffset(offset, repaint);
		}
		public object TerGetSpellTimeObject()
		{
			return spl.TerGetSpellTimeObject();
		}
		public bool TerSetPageBkColor(Color BkColor)
		{
			return page.TerSetPageBkColor(BkColor);
		}
		public bool TerBulletToText(bool all, bool repaint)
		{
			return par.TerBulletToText(all, repaint);
		}
		/// <summary>
		/// TerLocateChangedChar2 further down adds FmtRev after DelRev. Both pass StartLine and
		/// StartCol by ref, so they must be assigned before the call.
		/// </summary>
		public bool TerLocateChangedChar(int InsRev, int DelRev, bool present, ref int StartLine, ref int StartCol, bool forward)
		{
			return trk.TerLocateChangedChar(InsRev, DelRev, present, ref StartLine, ref StartCol, forward);
		}
		/// <summary>
		/// Returns an int rather than a bool, the same as TerRejectChanges, and both forward to trk
		/// with all, msg and repaint.
		/// </summary>
		public int TerAcceptChanges(bool all, bool msg, bool repaint)
		{
			return trk.TerAcceptChanges(all, msg, repaint);
		}
		public int TerDeleteTag(int line, int col, int type, string name)
		{
			return fnt.TerDeleteTag(line, col, type, name);
		}
		public bool TerSetSectVertAlign(int sect, int valign, bool repaint)
		{
			return sec.TerSetSectVertAlign(sect, valign, repaint);
		}
		public bool TerClearAutoCompList()
		{
			return misc.TerClearAutoCompList();
		}
		/// <summary>
		/// The Stream overload: prt receives the page and the Stream, and no units or zoom.
		/// </summary>
		public Metafile TerPageMetafile(int page, Stream output)
		{
			return prt.TerPageMetafile(page, output);
		}
		public bool TerSetPageBorderWidth(int width, bool repaint)
		{
			return page.TerSetPageBorderWidth(width, repaint);
		}
		public bool TerSetCaretWidth(int width)
		{
			return pos.TerSetCaretWidth(width);
		}
		public bool TerGetReviewerInfo(int RevId, out string name)
		{
			return trk.TerGetReviewerInfo(RevId, out name);
		}
		public bool TerShowSubMenu(int id, int x, int y)
		{
			return mnu.TerShowSubMenu(id, x, y);
		}
		/// <summary>
		/// line and col are ref, so the caller's values go to pos and any values pos writes come
		/// back through the same variables.
		/// </summary>
		public bool TerGetLineCol(bool next, ref int line, ref int col)
		{
			return pos.TerGetLineCol(next, ref line, ref col);
		}
		public bool TerSelectFrameText(bool repaint)
		{
			return frm.TerSelectFrameText(repaint);
		}
		public bool TerSelectParaText(bool repaint)
		{
			return edit.TerSelectParaText(repaint);
		}
		public bool TerSetCharScaleX(bool dialog, int ScaleX, bool repaint)
		{
			return fnt.TerSetCharScaleX(dialog, ScaleX, repaint);
		}
		public int TerGetInputFieldId(string name)
		{
			return fld.TerGetInputFieldId(name);
		}
		public int TerRejectChanges(bool all, bool msg, bool repaint)
		{
			return trk.TerRejectChanges(all, msg, repaint);
		}
		/// <summary>
		/// Passes another WordProcessorControl instance, tern1, to this control's drg.
		/// </summary>
		public bool TerTdnActivate(WordProcessorControl tern1)
		{
			return drg.TerTdnActivate(tern1);
		}
		/// <summary>
		/// The four ints are ref, so they enter with the caller's values and return with whatever
		/// drg writes. text is input only.
		/// </summary>
		public void TerTdnMakeChanges(ref int start, ref int NumChars, string text, ref int SelStart, ref int SelNumChars)
		{
			drg.TerTdnMakeChanges(ref start, ref NumChars, text, ref SelStart, ref SelNumChars);
		}
		/// <summary>
		/// All eight parameters are out, so the call takes no input. HaveChanges and the seven
		/// other values come from drg.
		/// </summary>
		public void TerTdnGetChanges(out bool HaveChanges, out int start, out int NumChars, out string text, out int SelStart, out int SelNumChars, out int VisibleStart, out int VisibleNumChars)
		{
			drg.TerTdnGetChanges(out HaveChanges, out start, out NumChars, out text, out SelStart, out SelNumChars, out VisibleStart, out VisibleNumChars);
		}
		public bool TerInsertDynamicField(int FieldId, string FieldText, string FieldCode, bool repaint)
		{
			return fld.TerInsertDynamicField(FieldId, FieldText, FieldCode, repaint);
		}
		public int TerInsertArrowLineObject(int x1, int y1, int x2, int y2, bool start)
		{
			return frm.TerInsertArrowLineObject(x1, y1, x2, y2, start);
		}
		public bool TerUpdateStyle(bool repaint)
		{
			return par.TerUpdateStyle(repaint);
		}
		public bool TerSetHtmlAutoSpacing(bool set)
		{
			return misc.TerSetHtmlAutoSpacing(set);
		}
		public bool TerShrinkPictureToPage(int line, int pict)
		{
			return blk.TerShrinkPictureToPage(line, pict);
		}
		public int TerSetParaIdWidthHeight(int ParaId, int width, int height)
		{
			return par.TerSetParaIdWidthHeight(ParaId, width, height);
		}
		/// <summary>
		/// UnitsPerInch comes before zoom here, but TerPageBitmapHin below takes zoom before
		/// UnitsPerInch. For zoom 100 at 600 units per inch, this is (page, 600, 100) and the
		/// bitmap call is (page, 100, 600).
		/// </summary>
		public Metafile TerPageMetafileHin(int page, int UnitsPerInch, int zoom)
		{
			return prt.TerPageMetafileHin(page, UnitsPerInch, zoom);
		}
		/// <summary>
		/// Both trailing arguments are int, so passing them in the metafile order compiles and
		/// forwards the swapped values to prt.
		/// </summary>
		public Bitmap TerPageBitmapHin(int page, int zoom, int UnitsPerInch)
		{
			return prt.TerPageBitmapHin(page, zoom, UnitsPerInch);
		}
		public bool TerShrinkPageToFit(bool repaint)
		{
			return page.TerShrinkPageToFit(repaint);
		}
		public int TerInsertDrawObject2(int type, int x, int y, int width, int height, bool insert)
		{
			return frm.TerInsertDrawObject2(type, x, y, width, height, insert);
		}
		public bool TerCreateLeftRightHdrFtr(int HdrFtr)
		{
			return sec.TerCreateLeftRightHdrFtr(HdrFtr);
		}
		public int TerGetPageParam(int PageNo, int type)
		{
			return page.TerGetPageParam(PageNo, type);
		}
		public string TerStrToUnicode(string text, int CharSet)
		{
			return blk.TerStrToUnicode(text, CharSet);
		}
		public bool TerSetCharFlow(int flow, bool repaint)
		{
			return fnt.TerSetCharFlow(flow, repaint);
		}
		public bool TerInsertUserField(bool repaint)
		{
			return fld.TerInsertUserField(repaint);
		}
		public bool TerSetUserField(string FieldText)
		{
			return fld.TerSetUserField(FieldText);
		}
		/// <summary>
		/// type is a char, and the range is given as begin line and column followed by end line and
		/// column, forwarded to ud unchanged.
		/// </summary>
		public bool TerSaveUndo(int BegLine, int BegCol, int EndLine, int EndCol, char type)
		{
			return ud.TerSaveUndo(BegLine, BegCol, EndLine, EndCol, type);
		}
		/// <summary>
		/// OnStyles and OffStyles are separate masks. TextColor is forwarded along with SetColor,
		/// both unchanged, to fnt.
		/// </summary>
		public bool TerSetFontEtc(string TypeFace, int TwipsSize, int OnStyles, int OffStyles, bool SetColor, Color TextColor, bool repaint)
		{
			return fnt.TerSetFontEtc(TypeFace, TwipsSize, OnStyles, OffStyles, SetColor, TextColor, repaint);
		}
		public bool TerCreateTable2(int row, int col, bool AutoWidth, bool refresh)
		{
			return tbl.TerCreateTable2(row, col, AutoWidth, refresh);
		}
		public int TerGetRefParam(int ParamNum)
		{
			return misc.TerGetRefParam(ParamNum);
		}
		public bool TerSetRowFlags(int CurCell, int SetFlags, int ResetFlags, bool refresh)
		{
			return tbl.TerSetRowFlags(CurCell, SetFlags, ResetFlags, refresh);
		}
		public bool TerRefreshStyles(bool repaint)
		{
			return par.TerRefreshStyles(repaint);
		}
		public bool TerRecreateColSpan(int CellId)
		{
			return tbl.TerRecreateColSpan(CellId);
		}
		public bool TerGetRowParam(int type, int RowId, out int val)
		{
			return tbl.TerGetRowParam(type, RowId, out val);
		}
		/// <summary>
		/// Color-valued counterpart of TerGetFrameParam. The same FrameId and type pair goes to
		/// frm, but this variant returns a Color rather than an int.
		/// </summary>
		public Color TerGetFrameParamClr(int FrameId, int type)
		{
			return frm.TerGetFrameParamClr(FrameId, type);
		}
		public bool TerSetXparentPict(string PictFile, int ParentX, int ParentY, int ParentWidth, int ParentHeight, Color BkndColor, int flag, bool repaint)
		{
			return blk.TerSetXparentPict(PictFile, ParentX, ParentY, ParentWidth, ParentHeight, BkndColor, flag, repaint);
		}
		/// <summary>
		/// The byte array and the name go to io unchanged.
		/// </summary>
		public bool SetTerBuffer(byte[] DocxData, string name)
		{
			return io.SetTerBuffer(DocxData, name);
		}
		public bool TerIsBlankPage(int PageNo)
		{
			return page.TerIsBlankPage(PageNo);
		}
		public bool TerSetAutoWidth()
		{
			return misc.TerSetAutoWidth();
		}
		public bool TerLocateChangedChar2(int InsRev, int DelRev, int FmtRev, bool present, ref int StartLine, ref int StartCol, bool forward)
		{
			return trk.TerLocateChangedChar2(InsRev, DelRev, FmtRev, present, ref StartLine, ref StartCol, forward);
		}
		/// <summary>
		/// The color is a string here, unlike the Color-typed setters. SetTerBkColorHtml below
		/// follows the same pattern.
		/// </summary>
		public bool SetTerColorHtml(string color, bool repaint)
		{
			return fnt.SetTerColorHtml(color, repaint);
		}
		public bool SetTerBkColorHtml(string color, bool repaint)
		{
			return fnt.SetTerBkColorHtml(color, repaint);
		}
		public bool SetTerDefaultFontHtml(string TypeFace, int PointSize, int style, string TextColor, bool repaint)
		{
			return fnt.SetTerDefaultFontHtml(TypeFace, PointSize, style, TextColor, repaint);
		}
		public bool TerSetUlineColorHtml(bool dialog, string color, bool repaint)
		{
			return fnt.TerSetUlineColorHtml(dialog, color, repaint);
		}
		/// <summary>
		/// Same per-side layout as TerTableOutlineBorder2, but each color is a string.
		/// </summary>
		public bool TerTableOutlineBorderHtml(int CurCell, int TopWidth, string TopColor, int BotWidth, string BotColor, int LeftWidth, string LeftColor, int RightWidth, string RightColor, bool repaint)
		{
			return tbl.TerTableOutlineBorderHtml(CurCell, TopWidth, TopColor, BotWidth, BotColor, LeftWidth, LeftColor, RightWidth, RightColor, repaint);
		}
		public bool TerCellBorderColorHtml(int select, string TopColor, string BotColor, string LeftColor, string RightColor, bool repaint)
		{
			return tbl.TerCellBorderColorHtml(select, TopColor, BotColor, LeftColor, RightColor, repaint);
		}
		public bool TerCellColorHtml(int select, string color, bool repaint)
		{
			return tbl.TerCellColorHtml(select, color, repaint);
		}
		/// <summary>
		/// Together with TerSetFrameParamClr below, this mirrors the int and Color getter pair.
		/// Each FrameId and type goes to frm with a value of the matching type.
		/// </summary>
		public bool TerSetFrameParam(int FrameId, int type, int val)
		{
			return frm.TerSetFrameParam(FrameId, type, val);
		}
		public bool TerSetFrameParamClr(int FrameId, int type, Color clr)
		{
			return frm.TerSetFrameParamClr(FrameId, type, clr);
		}
		public bool TerExpandWidthToFit(bool repaint)
		{
			return page.TerExpandWidthToFit(repaint);
		}
		public bool TerUpdateDynField(bool repaint)
		{
			return fld.TerUpdateDynField(repaint);
		}
		public bool TerSetCustomFontList(string fonts, bool repaint)
		{
			return fnt.TerSetCustomFontList(fonts, repaint);
		}
		public bool TerSetDefaultCellBorderWidth(int BorderWidth, Color BorderColor)
		{
			return tbl.TerSetDefaultCellBorderWidth(BorderWidth, BorderColor);
		}
		public bool TerSetRepInfo(string TextBef, string TextBet, string TextAft, int DistFromEdge, int flags)
		{
			return prt.TerSetRepInfo(TextBef, TextBet, TextAft, DistFromEdge, flags);
		}
		public int TerGetTagName(int TagId, out string name, out int TagType)
		{
			return fnt.TerGetTagName(TagId, out name, out TagType);
		}
		public bool TerSetPrintPreviewSize(int width, int height)
		{
			return prt.TerSetPrintPreviewSize(width, height);
		}
		/// <summary>
		/// items and SelectedItem are plain strings here. TerSetComboboxInfo below selects by the
		/// int SelItemIdx and addresses the field by pict.
		/// </summary>
		public int TerInsertComboBoxField(string name, string items, string SelectedItem, bool insert, bool repaint)
		{
			return fld.TerInsertComboBoxField(name, items, SelectedItem, insert, repaint);
		}
		public int TerGetComboboxInfo(int pict, out string items)
		{
			return fld.TerGetComboboxInfo(pict, out items);
		}
		public bool TerSetComboboxInfo(int pict, string items, int SelItemIdx, bool repaint)
		{
			return fld.TerSetComboboxInfo(pict, items, SelItemIdx, repaint);
		}
		/// <summary>
		/// Takes a System.Drawing.Image rather than a file name. PictFile is still forwarded to blk
		/// alongside the image.
		/// </summary>
		public int TerPictFromImage(Image image, int align, bool embed, string PictFile)
		{
			return blk.TerPictFromImage(image, align, embed, PictFile);
		}
		public string TerGetLineText(int LineNo)
		{
			return io.TerGetLineText(LineNo);
		}
		public bool TerSetInitFont(string typeface, int PointSize)
		{
			return init.TerSetInitFont(typeface, PointSize);
		}
		public bool TerSelectField(bool SelectData, bool repaint)
		{
			return fld.TerSelectField(SelectData, repaint);
		}
		public bool TerConnectTextBoxes(int FromFID, int ToFID)
		{
			return frm.TerConnectTextBoxes(FromFID, ToFID);
		}
		public bool TerChangeFieldRtf(string name, string rtf, bool repaint)
		{
			return fld.TerChangeFieldRtf(name, rtf, repaint);
		}
		/// <summary>
		/// Static, and forwards only the name to CPrt. TerSpoolEnd below is the static counterpart
		/// with no arguments.
		/// </summary>
		public static bool TerSpoolBegin(string name)
		{
			return CPrt.TerSpoolBegin(name);
		}
		public static bool TerSpoolEnd()
		{
			return CPrt.TerSpoolEnd();
		}
		/// <summary>
		/// TerGetSectColWidth below takes sect and col with a bool and returns an int, while this
		/// setter adds width, ColSpace and repaint.
		/// </summary>
		public bool TerSetSectColWidth(int sect, int col, int width, int ColSpace, bool repaint)
		{
			return sec.TerSetSectColWidth(sect, col, width, ColSpace, repaint);
		}
		public int TerGetSectColWidth(int sect, int col, bool GetColWidth)
		{
			return sec.TerGetSectColWidth(sect, col, GetColWidth);
		}
		public bool TerInputFieldToTextBox(bool repaint)
		{
			return fld.TerInputFieldToTextBox(repaint);
		}
		public bool TerLoadExtFont(string typeface, string FontFile, bool UpdateToolbar)
		{
			return fnt.TerLoadExtFont(typeface, FontFile, UpdateToolbar);
		}
		public bool TerRestrictFont(int InMinSize, int InMaxSize, int InRestrictStyles, bool UpdateToolbar)
		{
			return fnt.TerRestrictFont(InMinSize, InMaxSize, InRestrictStyles, UpdateToolbar);
		}
		/// <summary>
		/// Returns an int, while TerEditComment below returns a bool and takes the comment id
		/// before the author fields.
		/// </summary>
		public int TerApplyComment(bool ShowDialog, string pAuthorName, string pAuthorInitials, string pCommentText, bool repaint)
		{
			return fnt.TerApplyComment(ShowDialog, pAuthorName, pAuthorInitials, pCommentText, repaint);
		}
		public bool TerEditComment(bool ShowDialog, int id, string pAuthorName, string pAuthorInitials, string pCommentText, bool repaint)
		{
			return fnt.TerEditComment(ShowDialog, id, pAuthorName, pAuthorInitials, pCommentText, repaint);
		}
		public bool TerSetPlaceHolderPict(string path)
		{
			return io.TerSetPlaceHolderPict(path);
		}

		#endregion Methods 

		#region ISupportInitialize Member

		/// <summary>
		/// ISupportInitialize lets a host such as the Windows Forms designer bracket a batch of
		/// property sets between BeginInit and EndInit. Here that window is recorded only in
		/// _initializing.
		/// </summary>
		public void BeginInit()
		{
			this._initializing = true;
		}

		/// <summary>
		/// Clears the flag unconditionally. Because _initializing is a bool and not a counter,
		/// nesting is not tracked: BeginInit, BeginInit, EndInit already leaves it false.
		/// </summary>
		public void EndInit()
		{
			this._initializing = false;
		}

		#endregion

	}
}
