using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The table commands of the menu: moving between cells, inserting, merging, splitting, the grid lines.</summary>
	internal partial class CMnu : COp
	{
		/// <summary>Carries out a table command; false when id is none (or it could not run).</summary>
		internal bool ProcessTableCommand(int id)
		{
			switch (id)
			{
				case ID_NEXT_CELL: return e.tbl.MoveToCell(true);
				case ID_PREV_CELL: return e.tbl.MoveToCell(false);
				case (int)MenuCommand.TableInsertTable:
					e.ShowInsertTableDialog();
					return true;
				case (int)MenuCommand.TableInsertRowAbove: return e.tbl.InsertRow(true, true);
				case (int)MenuCommand.TableInsertColumnToTheLeft: return e.tbl.InsertCol(true, true, true);
				case (int)MenuCommand.TableSplitCells: return e.tbl.SplitCells(true);
				case (int)MenuCommand.TableMergeCells: return e.tbl.MergeCells(true);
				case (int)MenuCommand.TableShowGridLines:
					e.ShowTableGrid = !e.ShowTableGrid;
					e.tbl.Repaint(true);
					return true;
			}
			return false;
		}
	}
}
