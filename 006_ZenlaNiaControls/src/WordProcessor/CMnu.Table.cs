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

		/// <summary>
		/// For a table command: whether it can run now, and true; false for other ids. The commands on
		/// cells need the cursor in a table; 697 tells just that, the control routes Tab to the cells by it.
		/// </summary>
		internal bool TableMenuEnable(int id, out bool enabled)
		{
			bool inTable = e.tbl.CurCell() > 0;
			switch (id)
			{
				case (int)MenuCommand.TableInsertTable: enabled = !e.TerArg.ReadOnly; return true;
				case (int)MenuCommand.TableShowGridLines: enabled = true; return true;
				case ID_NEXT_CELL: case ID_PREV_CELL: case (int)MenuCommand.TableMergeCells: enabled = inTable; return true;
				case (int)MenuCommand.TableInsertRowAbove: case (int)MenuCommand.TableInsertColumnToTheLeft: case (int)MenuCommand.TableSplitCells:
					enabled = inTable && !e.TerArg.ReadOnly;
					return true;
			}
			enabled = false;
			return false;
		}

		/// <summary>For the grid lines command: whether they are shown; false for other ids.</summary>
		internal bool TableMenuSelect(int id, out bool selected)
		{
			selected = id == (int)MenuCommand.TableShowGridLines && e.ShowTableGrid;
			return id == (int)MenuCommand.TableShowGridLines;
		}
	}
}
