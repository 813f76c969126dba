using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	// Tab as the text's key; the mouse over two cells of a table and over a frame's text; Up and Down into and out of a table, Shift+Down in it.
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void TabStaysWithTheTextAndTypesATabWhenTheFormHasOtherControls()
		{
			var (form, wp) = Show("abc");
			using (form)
			{
				form.Controls.Add(new System.Windows.Forms.Button { Dock = DockStyle.Bottom }); // as the example program's search bar
				wp.Focus();
				Assert.True(UI.PumpUntil(() => wp.Focused));

				foreach (Keys key in new[] { Keys.Tab, Keys.Shift | Keys.Tab })
				{
					var message = Message.Create(wp.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
					Assert.False(wp.PreProcessMessage(ref message)); // the key goes to the window, which then gets the character it types
					wp.Type("\t");
				}
				Assert.Equal("\t\tabc", wp.Text);
				Assert.True(wp.Focused);
			}
		}

		[Fact]
		public void ADragFromACellToTheOneBelowItSelectsThoseCellsAlone()
		{
			var (form, wp) = ShowTable();
			using (form)
			{
				var to = CellPoint(wp, "B1", 5);
				wp.Drag(CellPoint(wp, "A1", 5), new System.Drawing.Point(to.X + 10, to.Y));

				wp.Selection.Bold = true;
				var bold = Enumerable.Range(0, wp.TotalLines).Where(l => wp.text[l].len > 0 && (wp.TerFont[wp.draw.GetCurCfmt(l, 0)].style & (int)CharacterStyles.Bold) != 0);
				Assert.Equal(new[] { "A1", "B1" }, bold.Select(l => new string(wp.text[l].txt, 0, 2)));
			}
		}

		[Fact]
		public void CellsSelectedByADragAreCopiedWholeAndPasteAsThoseCells()
		{
			var (form, wp) = ShowTable();
			using (form)
			{
				var to = CellPoint(wp, "B1", 5);
				wp.Drag(CellPoint(wp, "A1", 5), new System.Drawing.Point(to.X + 10, to.Y)); // ends inside B1's text
				wp.Key(Keys.Control | Keys.C);
				wp.Select(wp.Text.IndexOf("After"), 0);
				wp.Key(Keys.Control | Keys.V);

				Assert.EndsWith("C3\t\u0012A1\t\u0012B1\t\u0012After", wp.Text);
			}
		}

		[Fact]
		public void ShiftDownFromTheStartOfACellSelectsThatCellAndTheOneBelowWhichBoldAndCutTakeWhole()
		{
			var (form, wp) = ShowTable();
			using (form)
			{
				Assert.True(UI.PumpUntil(() => wp.TerTextPosToPix(1, UI.LineOf(wp, "After"), 0, out int _, out int _))); // the table painted
				wp.Select(wp.Text.IndexOf("A1"), 0);
				wp.Key(Keys.Shift | Keys.Down); // to the start of B1
				wp.Selection.Bold = true;
				wp.Key(Keys.Control | Keys.X);
				wp.Select(wp.Text.IndexOf("After"), 0);
				wp.Key(Keys.Control | Keys.V);

				Assert.Equal("\tA2\tA3\t\u0012\tB2\tB3\t\u0012C1\tC2\tC3\t\u0012A1\t\u0012B1\t\u0012After", wp.Text);
				var bold = Enumerable.Range(0, wp.TotalLines).Where(l => wp.text[l].len > 1 && (wp.TerFont[wp.draw.GetCurCfmt(l, 0)].style & (int)CharacterStyles.Bold) != 0);
				Assert.Equal(new[] { "A1", "B1" }, bold.Select(l => new string(wp.text[l].txt, 0, 2)));
			}
		}

		[Fact]
		public void ShiftDownAndUpOverCellsInTheNormalViewTakeTheLinesDrawnAlone()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = WordProcessorColumnEditTests.Table; // the normal view: each cell on a line of its own
				wp.Select(wp.Text.IndexOf("A3"), 0);
				wp.Key(Keys.Shift | Keys.Down); // to the start of B1, the next line
				Assert.Equal("A3\t", wp.TerGetTextSel());
				wp.Select(wp.Text.IndexOf("B2"), 0);
				wp.Key(Keys.Shift | Keys.Up);
				wp.Key(Keys.Shift | Keys.Up); // to the start of A3: the A3 and B1 lines are drawn selected
				Assert.False(wp.TerLineSelected(UI.LineOf(wp, "B2"))); // the line at whose start the selection ends is not drawn
				wp.Key(Keys.Control | Keys.X);
				Assert.StartsWith("A1\tA2\t\t\u0012\tB2\tB3\t\u0012C1", wp.Text);
			}
		}

		[Fact]
		public void ShiftRightOverACellsMarkInTheNormalViewCutsTheLinesDrawnWhole()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = WordProcessorColumnEditTests.Table;
				wp.Select(0, 0);
				for (int i = 0; i < 4; i++) wp.Key(Keys.Shift | Keys.Right); // over A1 and its mark, past the A of A2
				Assert.True(wp.TerLineSelected(UI.LineOf(wp, "A2"))); // drawn whole, as A1
				wp.Key(Keys.Control | Keys.X);
				Assert.StartsWith("\t\tA3\t\u0012", wp.Text);
			}
		}

		[Fact]
		public void ATablePastedAtTheEndOfAParagraphGoesAfterIt()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = WordProcessorColumnEditTests.Table;
				wp.Key(Keys.Control | Keys.A);
				wp.Key(Keys.Control | Keys.C);
				wp.Text = "One.\nTwo.\nThree.";
				wp.Select(wp.Text.IndexOf("Three") - 1, 0);
				wp.Key(Keys.Control | Keys.V);
				Assert.StartsWith("One.\nTwo.\nA1\tA2", wp.Text);
			}
		}

		[Fact]
		public void ACopyFromAboveATableIntoItsFirstRowPastesARowWithItsEndAndACutFromThereKeepsTheTextBeforeOutOfTheTable()
		{
			var (form, wp) = Show("", true);
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi\pard Before.\par" + WordProcessorColumnEditTests.Table.Substring(11);
				Assert.True(UI.PumpUntil(() => wp.TerTextPosToPix(1, UI.LineOf(wp, "After"), 0, out int _, out int _))); // the table painted
				wp.Select(0, 0);
				wp.Key(Keys.Shift | Keys.Down);
				wp.Key(Keys.Shift | Keys.Down); // to the start of B1
				Assert.Equal(UI.LineOf(wp, "A3"), wp.HilightEndRow); // the highlight ends with the first row
				wp.Key(Keys.Control | Keys.C);
				wp.Select(wp.Text.IndexOf("After"), 0);
				wp.Key(Keys.Control | Keys.V);
				Assert.EndsWith("C3\t\u0012Before.\nA1\tA2\tA3\t\u0012After", wp.Text); // a table row, with its end
				wp.Select(0, 0);
				foreach (Keys key in new[] { Keys.Down, Keys.Down, Keys.Left, Keys.Left }) wp.Key(Keys.Shift | key); // to before the mark of A3
				wp.Key(Keys.Control | Keys.C);
				wp.Select(wp.Text.IndexOf("After"), 0);
				wp.Key(Keys.Control | Keys.V);
				Assert.EndsWith("\u0012Before.\nA1\tA2\tA3\t\u0012Before.\nA1\tA2\tA3\t\u0012After", wp.Text); // the text after the last mark as a cell
				wp.Select(3, 0);
				wp.Key(Keys.Shift | Keys.Down);
				wp.Key(Keys.Shift | Keys.Down); // into A2
				wp.Key(Keys.Control | Keys.X);
				Assert.StartsWith("Bef\n\t", wp.Text);
			}
		}

		[Fact]
		public void TextCopiedFromInsideACellPastesAsTextAndACutOfItPastedInPlaceGivesTheCellBackWhole()
		{
			var (form, wp) = Show("", true);
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi\pard Before.\par" + WordProcessorColumnEditTests.Table.Substring(11);
				Assert.True(UI.PumpUntil(() => wp.TerTextPosToPix(1, UI.LineOf(wp, "After"), 0, out int _, out int _))); // the table painted
				string text = wp.Text;
				wp.Select(0, 0);
				wp.Key(Keys.Shift | Keys.Down);
				wp.Key(Keys.Shift | Keys.Right); // past the A of A1
				wp.Key(Keys.Control | Keys.X);
				wp.Key(Keys.Control | Keys.V);
				Assert.Equal(text, wp.Text);
				wp.Select(wp.Text.IndexOf("B2"), 0);
				wp.Key(Keys.Shift | Keys.Right);
				wp.Key(Keys.Shift | Keys.Right);
				wp.Key(Keys.Control | Keys.C);
				wp.Select(wp.Text.IndexOf("After") + 2, 0);
				wp.Key(Keys.Control | Keys.V);
				Assert.EndsWith("\u0012AfB2ter", wp.Text);
			}
		}

		[Fact]
		public void TextCopiedFromACellAndPastedIntoAnotherCellsTextGoesInAtTheCaret()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = WordProcessorColumnEditTests.Table;
				wp.Select(wp.Text.IndexOf("C3"), 0);
				wp.Key(Keys.Shift | Keys.Right);
				wp.Key(Keys.Shift | Keys.Right);
				wp.Key(Keys.Control | Keys.C);
				wp.Select(wp.Text.IndexOf("A2") + 1, 0);
				wp.Key(Keys.Control | Keys.V);
				Assert.StartsWith("A1\tAC32\tA3\t\u0012", wp.Text);
			}
		}

		[Fact]
		public void DeleteOnASelectedEmptyCellsMarkRemovesNothingAndTypingGoesIntoThatCell()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi\trowd\cellx2000\cellx4000\cellx6000\pard\intbl pa1\cell\cell pc1\cell\row\pard After\par}";
				wp.Select(4, 0); // in the empty cell
				wp.Key(Keys.Shift | Keys.Right); // over its mark
				wp.Key(Keys.Delete);
				Assert.Equal("pa1\t\tpc1\t\u0012After", wp.Text);
				wp.Select(4, 0);
				wp.Key(Keys.Shift | Keys.Right);
				wp.Type("X");
				Assert.Equal("pa1\tX\tpc1\t\u0012After", wp.Text);
			}
		}

		[Fact]
		public void DownIntoATableCellAndUpOutOfItGoToTheColumnUnderTheCaretInPrintForm()
		{
			PrintFormTests.WithPrintForm(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\pard 0123456789\par\trowd\cellx4000\pard\intbl 9876543210\cell\row\pard After\par}", (form, wp) =>
			{
				wp.Focus();
				Assert.True(UI.PumpUntil(() => wp.Focused && wp.TerTextPosToPix(1, 1, 0, out int _, out int _))); // the table painted
				wp.TerTextPosToPix(1, 0, 1, out int w, out int y);
				wp.TerTextPosToPix(1, 0, 0, out int x, out y);
				w -= x; // a digit's width
				wp.Select(6, 0);
				foreach (Keys key in new[] { Keys.Down, Keys.Up })
				{
					wp.TerTextPosToPix(1, wp.CurLine, wp.CurCol, out x, out y);
					int line = wp.CurLine;
					var message = Message.Create(wp.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
					wp.PreProcessMessage(ref message);
					wp.TerTextPosToPix(1, wp.CurLine, wp.CurCol, out int to, out y);
					Assert.NotEqual(line, wp.CurLine);
					Assert.InRange(x - to, 0, w - 1); // the caret stands before the character under it
				}
			}, "After");
		}

		[Fact]
		public void UpAndDownInATableGoToTheRowBelowOrAboveAndOutOfItInPrintForm()
		{
			PrintFormTests.WithPrintForm(WordProcessorColumnEditTests.Table, (form, wp) =>
			{
				wp.Focus();
				Assert.True(UI.PumpUntil(() => wp.Focused && wp.TerTextPosToPix(1, UI.LineOf(wp, "After"), 0, out int _, out int _))); // the table painted
				wp.Select(wp.Text.IndexOf("A2"), 0);
				var reached = new[] { Keys.Down, Keys.Down, Keys.Down, Keys.Home, Keys.Up }.Select(key =>
				{
					var message = Message.Create(wp.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
					wp.PreProcessMessage(ref message);
					return wp.CurLine;
				}).ToArray();
				Assert.Equal(new[] { "B2", "C2", "After", "After", "C1" }.Select(text => UI.LineOf(wp, text)), reached); // not the row's end mark after C3
			}, "After");
		}

		[Fact]
		public void AClickOnAFramesTextPutsTheCaretInIt()
		{
			var (form, wp) = ShowPages(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\pard First paragraph.\par"
				+ @"\pard\pvpara\phcol\posx2880\posy0\absw2880 Framed text\par"
				+ @"\pard The long paragraph beside the frame: alpha bravo charlie delta echo foxtrot golf hotel india juliet kilo lima mike.\par}");
			using (form)
			{
				int frame = -1;
				Assert.True(UI.PumpUntil(() => (frame = Array.FindIndex(wp.frame, 0, wp.TotalFrames, f => f.ParaFrameId != 0 && f.ScrFirstLine >= 0)) >= 0));
				var box = wp.frame[frame]; // the frame's text, painted over the body's frame
				wp.Click(box.ScrX + 10 - wp.TerWinOrgX + wp.TerWinRect.left, box.ScrY + 5 - wp.TerWinOrgY + wp.TerWinRect.top);

				Assert.Equal(UI.LineOf(wp, "Framed"), wp.CurLine);
			}
		}
	}
}
