using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The control's table commands (the table menu and the insert table dialog) and the table settings it keeps.</summary>
	public partial class WordProcessorControl
	{
		/// <summary>The border width (twips, 0 for none) and colour the cells of new tables get.</summary>
		internal int DefCellBorderWidth;
		internal Color DefCellBorderColor = tc.CLR_AUTO;
		/// <summary>Table grid lines are shown where cells have no border (command 699).</summary>
		internal bool ShowTableGrid = true;

		/// <summary>Fits the tables whose width is a percentage to the window's new width.</summary>
		internal void TerAdjustHtmlTable() { tbl.AdjustHtmlTables(); }

		/// <summary>Puts a table of rows by columns empty cells at the cursor; the cells share the width of the text.</summary>
		internal void TerCreateTable(int rows, int columns, bool repaint) { tbl.CreateTable(rows, columns, false, repaint); }

		/// <summary>Puts an empty column left (or right) of the cursor's cell, in every row of its table (or in its row only).</summary>
		internal void TerInsertTableCol(bool left, bool allRows, bool repaint) { tbl.InsertCol(left, allRows, repaint); }

		/// <summary>Puts an empty row like the cursor's above (or below) it.</summary>
		internal void TerInsertTableRow(bool above, bool repaint) { tbl.InsertRow(above, repaint); }

		/// <summary>Selects the column of the cursor's cell.</summary>
		internal void TerSelectCol(bool repaint) { tbl.SelectCol(repaint); }
	}
}
