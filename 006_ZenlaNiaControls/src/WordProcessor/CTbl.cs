using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CTbl : COp
	{
		internal CTbl(WordProcessorControl Tern) : base(Tern) { }
		internal bool TerCellBorder2(int select, int topWidth, int botWidth, int leftWidth, int rightWidth, bool outline, bool repaint) { throw new NotImplementedException(); }
		internal bool TerCellBorderColorHtml(int select, string topColor, string botColor, string leftColor, string rightColor, bool repaint) { throw new NotImplementedException(); }
		internal bool TerCellColorHtml(int select, string color, bool repaint) { throw new NotImplementedException(); }
		internal bool TerCellRotateText(int select, int direction, bool repaint) { throw new NotImplementedException(); }
		internal int TerCreateCellId(bool newRow, int prevCell, int rowAlign, int rowPos, int rowMinHeight, int cellWidth, int shading, int leftWidth, int rightWidth, int topWidth, int botWidth, int rowSpan, int colSpan, int cellFlags) { throw new NotImplementedException(); }
		internal bool TerCreateTable2(int row, int col, bool autoWidth, bool refresh) { throw new NotImplementedException(); }
		internal bool TerDeleteCells(int select, bool repaint) { throw new NotImplementedException(); }
		internal bool TerDeleteCellText(int select, bool repaint) { throw new NotImplementedException(); }
		internal bool TerDifTableRows(int row1, int row2) { throw new NotImplementedException(); }
		internal bool TerEquateHtmlTable(int cellId, int totalTableCols) { throw new NotImplementedException(); }
		internal bool TerGetCellBorderColor(int cellId, out System.Drawing.Color pLeft, out System.Drawing.Color pRight, out System.Drawing.Color pTop, out System.Drawing.Color pBot) { throw new NotImplementedException(); }
		internal bool TerGetCellBorderWidth(int cellId, out int pLeft, out int pRight, out int pTop, out int pBot) { throw new NotImplementedException(); }
		internal bool TerGetCellInfo(int cellId, out int row, out int prevCell, out int nextCell, out int width, out int border, out int shading, out int rowSpan, out int colSpan, out int cellFlags) { throw new NotImplementedException(); }
		internal bool TerGetCellInfo2(int cellId, out System.Drawing.Color backColor, out int margin) { throw new NotImplementedException(); }
		internal bool TerGetCellParam(int type, int cellId, out int val) { throw new NotImplementedException(); }
		internal int TerGetCellParam2(int type, int cellId) { throw new NotImplementedException(); }
		internal int TerGetLevelCell(int level, int lineNo) { throw new NotImplementedException(); }
		internal bool TerGetRowInfo(int rowId, out int height, out int minHeight, out int fixWidth, out int prevRow, out int nextRow, out int indent, out int flags, out int border, out int curWidth) { throw new NotImplementedException(); }
		internal bool TerGetRowParam(int type, int rowId, out int val) { throw new NotImplementedException(); }
		internal int TerGetTableId(int row) { throw new NotImplementedException(); }
		internal int TerGetTableLevel(int lineNo) { throw new NotImplementedException(); }
		internal bool TerGetTablePos(out int pTableNo, out int pRowNo, out int pColNo) { throw new NotImplementedException(); }
		internal bool TerGetTablePos2(out int pTableNo, out int pRowNo, out int pColNo, int parentCell) { throw new NotImplementedException(); }
		internal bool TerHtmlCellWidthFlag(int select, int flag, bool repaint) { throw new NotImplementedException(); }
		internal bool TerIsTableSelected() { throw new NotImplementedException(); }
		internal bool TerMarkCells(int select) { throw new NotImplementedException(); }
		internal bool TerPosAfterTable(bool outerMost, bool repaint) { throw new NotImplementedException(); }
		internal bool TerPosTable(int tableNo, int rowNo, int colNo, int pos, bool repaint) { throw new NotImplementedException(); }
		internal bool TerPosTable2(int tableNo, int rowNo, int colNo, int pos, int parentCell, bool repaint) { throw new NotImplementedException(); }
		internal bool TerPosTable3(int tableId, int rowNo, int colNo, int pos, bool repaint) { throw new NotImplementedException(); }
		internal bool TerPosTable4(int tableId, int tableNo, int rowNo, int colNo, int pos, int parentCell, bool repaint) { throw new NotImplementedException(); }
		internal bool TerRecreateColSpan(int cellId) { throw new NotImplementedException(); }
		internal bool TerReformatTable(bool repaint) { throw new NotImplementedException(); }
		internal bool TerSelectRow(bool repaint) { throw new NotImplementedException(); }
		internal bool TerSelectTable(int level, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetCellBorderColor(int cellId, System.Drawing.Color top, System.Drawing.Color bot, System.Drawing.Color left, System.Drawing.Color right) { throw new NotImplementedException(); }
		internal bool TerSetCellInfo(int cellId, System.Drawing.Color backColor, int margin) { throw new NotImplementedException(); }
		internal bool TerSetCellInfo2(int cellId, System.Drawing.Color backColor, int margin, int parentCell) { throw new NotImplementedException(); }
		internal bool TerSetCellParam(int select, int type, int val, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetDefaultCellBorderWidth(int borderWidth, System.Drawing.Color borderColor) { throw new NotImplementedException(); }
		internal bool TerSetHtmlCellHeight(int cellId, int height) { throw new NotImplementedException(); }
		internal bool TerSetHtmlCellPadding(int cellId, int spaceTop, int spaceBot) { throw new NotImplementedException(); }
		internal bool TerSetHtmlCellPaddingH(int cellId, int spaceLeft, int spaceRight) { throw new NotImplementedException(); }
		internal bool TerSetHtmlColSpan(int firstRow) { throw new NotImplementedException(); }
		internal bool TerSetHtmlColSpan2(int firstRow, out int pColCount, out int[] pColWidths) { throw new NotImplementedException(); }
		internal bool TerSetHtmlTblCellSpacing(int cellId, int spacing) { throw new NotImplementedException(); }
		internal bool TerSetHtmlTblWidth(int cellId, int width) { throw new NotImplementedException(); }
		internal bool TerSetRowFlags(int curCell, int setFlags, int resetFlags, bool refresh) { throw new NotImplementedException(); }
		internal bool TerSetRowParam(int type, int rowId, int val) { throw new NotImplementedException(); }
		internal bool TerSetSpannedCellProp(int cellId, bool isLastCell) { throw new NotImplementedException(); }
		internal bool TerSetTableColWidth(int width, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetTableId(int row, int id) { throw new NotImplementedException(); }
		internal bool TerTableOutlineBorder(int curCell, int width, System.Drawing.Color color, bool repaint) { throw new NotImplementedException(); }
		internal bool TerTableOutlineBorder2(int curCell, int topWidth, System.Drawing.Color topColor, int botWidth, System.Drawing.Color botColor, int leftWidth, System.Drawing.Color leftColor, int rightWidth, System.Drawing.Color rightColor, bool repaint) { throw new NotImplementedException(); }
		internal bool TerTableOutlineBorderHtml(int curCell, int topWidth, string topColor, int botWidth, string botColor, int leftWidth, string leftColor, int rightWidth, string rightColor, bool repaint) { throw new NotImplementedException(); }
	}
}
