/*
 * Builds, edits and reads tables on a control that has no window. Tests reach the engine through
 * the tbl and mnu helpers, the Ter calls and the Command property. They then check the result in
 * three ways: by counting \row and \cell in the written RTF, by the shape of each row's cells, and
 * by the cell and row arrays.
 */
using System.Drawing;
using System.Linq;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public class WordProcessorTableTests
	{
		/// <summary>A control with no window (the engine runs on its state alone) holding text.</summary>
		internal static WordProcessorControl Control(string text)
		{
			var wp = new WordProcessorControl { UseWin = false };
			wp.TerCreateControl();
			wp.Text = text;
			return wp;
		}

		/// <summary>The number of cells of each row of the table at the cursor.</summary>
		private static int[] Shape(WordProcessorControl wp)
		{
			// The current line's cid names a cell. That cell's row leads to every row of its
			// table, and each row's cells are counted.
			int cell = wp.text[wp.CurLine].cid;
			return wp.tbl.TableRows(wp.cell[cell].row).Select(row => wp.tbl.RowCells(row).Count).ToArray();
		}

		private static int Count(string text, string part)
		{
			int count = 0;
			// Each search resumes after the previous match, so matches never overlap. Searching
			// for "\\cell " with its trailing space does not count "\\cellx2000".
			for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + part.Length)) count++;
			return count;
		}

		[Fact]
		public void CreateTable_GivesRowsOfCells_InsertRowAddsOne_TabMovesToTheNextCell()
		{
			var wp = Control("Hello World");
			int line, col;
			wp.tbl.AbsToRowCol(5, out line, out col);
			wp.SetTerCursorPos(line, col, false);

			wp.TerCreateTable(2, 3, false);
			Assert.Equal(new[] { 2, 6 }, new[] { Count(wp.Rtf, "\\row"), Count(wp.Rtf, "\\cell ") });
			wp.InsertTerText("a", false);
			// The caret moves from cell 1 ("a") to cell 2 ("b"), then on through the empty cell 3
			// to the first cell of row 2 ("d"). The row then inserted makes the shape 3, 3, 3.
			wp.mnu.ProcessTableCommand(COp.ID_NEXT_CELL);
			wp.InsertTerText("b", false);
			wp.mnu.ProcessTableCommand(COp.ID_NEXT_CELL);
			wp.mnu.ProcessTableCommand(COp.ID_NEXT_CELL);
			wp.InsertTerText("d", false);
			wp.TerInsertTableRow(false, false);

			Assert.Equal(new[] { 3, 3, 3 }, Shape(wp));
			Assert.Equal(3, Count(wp.Rtf, "\\row"));
			Assert.StartsWith("Hello\na\tb\t\t", wp.Text);
			Assert.Contains("d\t", wp.Text);
			Assert.EndsWith(" World", wp.Text);
			Assert.True(wp.mnu.ProcessTableCommand(COp.ID_PREV_CELL));
		}

		[Fact]
		public void DeletingTheLastColumn_TheRowEndNamesTheNewLastCell_AndTablesInsideTheDeletedCellsGo()
		{
			var wp = Control("x");
			wp.TerCreateTable(1, 2, false);
			wp.mnu.ProcessTableCommand(COp.ID_NEXT_CELL);
			wp.TerCreateTable(1, 2, false);
			int rows = Enumerable.Range(1, wp.TotalTableRows - 1).Count(row => wp.TableRow[row].InUse);

			wp.SetTerCursorPos(wp.TotalLines - 3, 0, false);
			// The deletion removes the second column along with the nested table. Only the first
			// cell is left, its chain now ends at -1, and the row-end line names it.
			Assert.True(wp.TerDeleteCells(2, false));

			int first = wp.TableRow[1].FirstCell;
			Assert.Equal(2, rows);
			Assert.Equal(-1, wp.cell[first].NextCell);
			Assert.Equal(first, wp.text[wp.TotalLines - 2].cid);
			Assert.Equal(1, Enumerable.Range(1, wp.TotalCells - 1).Count(cell => wp.cell[cell].InUse));
			Assert.Equal(3, wp.TotalLines);
		}

		[Fact]
		public void TablePastedAtTheStartOfACell_OverwritesItsColumnsRowByRow_RowsBeyondTheTableFollowIt()
		{
			var wp = Control("");
			wp.Rtf = @"{\rtf1\ansi\pard Before\par\trowd\cellx2000\cellx4000\cellx6000\pard\intbl A1\cell A2\cell A3\cell\row"
				+ @"\trowd\cellx2000\cellx4000\cellx6000\pard\intbl B1\cell B2\cell B3\cell\row\pard After\par}";
			wp.Select(wp.Text.IndexOf("A2"), 0);
			// The pasted 3-row, 2-column table overwrites A2 and A3 with X1 and X2, and B2 and B3
			// with Y1 and Y2. Its third row has no row left to overwrite, so it follows the table
			// as a row of its own with two cells.
			wp.Selection.Rtf = @"{\rtf1\ansi\trowd\cellx1500\cellx3000\pard\intbl X1\cell X2\cell\row\trowd\cellx1500\cellx3000\pard\intbl Y1\cell Y2\cell\row"
				+ @"\trowd\cellx1500\cellx3000\pard\intbl Z1\cell Z2\cell\row}";
			Assert.Equal("Before\nA1\tX1\tX2\t\u0012B1\tY1\tY2\t\u0012Z1\tZ2\t\u0012After", wp.Text);
			wp.Select(wp.Text.IndexOf("Y1"), 0);
			Assert.Equal(new[] { 3, 3 }, Shape(wp));
			wp.Select(wp.Text.IndexOf("Z1"), 0);
			Assert.Equal(new[] { 2 }, Shape(wp));
		}

		[Fact]
		public void SelectTableThenDeleteRows_TakesTheTableAway()
		{
			var wp = Control("ab");
			wp.SetTerCursorPos(0, 1, false);
			wp.TerCreateTable(3, 2, false);

			Assert.True(wp.TerSelectTable(0, false));
			Assert.True(wp.TerDeleteCells(3, false));

			Assert.Equal("a\nb", wp.Text);
			Assert.False(wp.TerSelectTable(0, false));
		}

		[Fact]
		public void SelectColumnThenBold_ChangesThatColumnsCellsAlone_BoldAgainTakesItOff()
		{
			var wp = Control("");
			wp.Rtf = @"{\rtf1\ansi\trowd\cellx2000\cellx4000\pard\intbl A1\cell A2\cell\row\trowd\cellx2000\cellx4000\pard\intbl B1\cell B2\cell\row"
				+ @"\trowd\cellx2000\cellx4000\pard\intbl C1\cell C2\cell\row\pard After\par}";
			// The helper turns a word's offset in Text into a line and column, then tests the bold
			// bit of that character's font.
			System.Func<string, bool> bold = word =>
			{
				int line, col;
				wp.tbl.AbsToRowCol(wp.Text.IndexOf(word), out line, out col);
				return (wp.TerFont[wp.tbl.GetCurCfmt(line, col)].style & COp.FNT_BOLD) != 0;
			};
			wp.Select(wp.Text.IndexOf("A1"), 0);

			// The first column is selected, so bold reaches A1, B1 and C1 only. The second bold
			// command takes it off again. The alignment then centres B1's paragraph but not B2's,
			// because the selection is still the column.
			wp.TerSelectCol(false);
			wp.Command = (int)MenuCommand.FormatCharacterBold;
			Assert.Equal(new[] { true, false, true, false, true }, new[] { "A1", "A2", "B1", "B2", "C1" }.Select(bold).ToArray());
			wp.Command = (int)MenuCommand.FormatCharacterBold;
			Assert.False(bold("B1"));
			wp.Selection.Alignment = Alignment.Center;
			Assert.Equal(new[] { true, false }, new[] { "B1", "B2" }.Select(word =>
			{
				wp.tbl.AbsToRowCol(wp.Text.IndexOf(word), out int line, out _);
				return (wp.PfmtId[wp.text[line].pfmt].flags & (int)ParagraphInfo.Centered) != 0;
			}).ToArray());
		}

		[Fact]
		public void MergeCells_JoinsTheirTextsAndWidths_SplitGivesTwoHalves()
		{
			var wp = Control("");
			wp.TerCreateTable(1, 3, false);
			wp.InsertTerText("a", false);
			wp.mnu.ProcessTableCommand(COp.ID_NEXT_CELL);
			wp.InsertTerText("b", false);
			int width = wp.cell[wp.text[wp.CurLine].cid].width;
			wp.HilightType = 2;
			wp.HilightBegRow = 0;
			wp.HilightEndRow = wp.CurLine;
			wp.HilightEndCol = 1;

			// Merging joins the two cells' texts with a line break and their widths into one, so
			// the row has two cells and the merged one is twice as wide. Splitting restores three
			// cells and the original width.
			Assert.True(wp.mnu.ProcessTableCommand((int)MenuCommand.TableMergeCells));
			int merged = wp.text[wp.CurLine].cid;
			Assert.Equal(new[] { 2 }, Shape(wp));
			Assert.Equal(2 * width, wp.cell[merged].width);
			Assert.StartsWith("a\nb\t", wp.Text);

			Assert.True(wp.mnu.ProcessTableCommand((int)MenuCommand.TableSplitCells));
			Assert.Equal(new[] { 3 }, Shape(wp));
			Assert.Equal(width, wp.cell[merged].width);
		}

		[Fact]
		public void CellsRowsBordersAndWidths_AreSetAndReadThroughTheControl()
		{
			var wp = Control("");
			wp.TerCreateTable(2, 2, false);
			int cell = wp.text[wp.CurLine].cid, other = wp.cell[cell].NextCell;

			Assert.True(wp.TerSetTableColWidth(2000, false));
			// The outline border of 15 sets the table's outer edges. The first cell gets 15 on its
			// top and left, the second gets 15 on its top and right, the bottoms keep 30, and the
			// inner edges stay 0.
			Assert.True(wp.TerCellBorder2(3, 20, 30, 40, 50, true, false));
			Assert.True(wp.TerTableOutlineBorder(0, 15, Color.Red, false));
			wp.TerSetCellInfo(other, Color.Yellow, 100);

			int top, bot, left, right, height, min, fix, prev, next, indent, flags, border, width;
			wp.TerGetCellBorderWidth(cell, out left, out right, out top, out bot);
			Assert.Equal(new[] { 15, 30, 15, 0 }, new[] { top, bot, left, right });
			wp.TerGetCellBorderWidth(other, out left, out right, out top, out bot);
			Assert.Equal(new[] { 15, 30, 0, 15 }, new[] { top, bot, left, right });
			Assert.True(wp.TerGetRowInfo(0, out height, out min, out fix, out prev, out next, out indent, out flags, out border, out width));
			// The row's width is the 2000 just set plus the other cell's width. The next row's
			// first cell is also 2000, so the width applies to the whole column.
			Assert.Equal(2000 + wp.cell[other].width, width);
			Assert.Equal(2000, wp.TerGetCellParam2(CTbl.CP_WIDTH, wp.TableRow[next].FirstCell));
			Assert.True(height > 0);
			Color back;
			int margin;
			wp.TerGetCellInfo2(other, out back, out margin);
			Assert.Equal(new object[] { Color.Yellow, 100 }, new object[] { back, margin });
		}
	}
}
