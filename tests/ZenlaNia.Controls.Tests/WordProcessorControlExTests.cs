/*
 * Tests WordProcessorControlEx's search and permission handling, and the host events of the
 * editor. Each test shows the control docked in a form first. The last test attaches handlers that
 * record what they see into one string and hand back replacement values, then checks both the
 * recorded order and that the engine used those values.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;
using ZenlaNia.Garvetro;
using ZenlaNia.WordProcessing;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The word processor with its search bar, as a host shows it.</summary>
	public class WordProcessorControlExTests
	{
		[Fact]
		public void SearchFindsTheFirstThenTheSecondHitAndBackwardWrapsToTheLast()
		{
			using (var form = new Form())
			{
				var wordProcessor = new WordProcessorControlEx { Dock = DockStyle.Fill };
				wordProcessor.Editor.TerSetFlags6(true, 512); // the evaluation copy's message box stays hidden
				form.Controls.Add(wordProcessor);
				form.Show();
				wordProcessor.SetText("one cat, two cat, three", ProjectPermissionResolved.Editable);
				var editor = (ITextEditor)wordProcessor;

				// In "one cat, two cat, three" the hits start at 4 and 13: forward finds 4 then
				// 13, backward from 13 finds 4, and backward again wraps past the start to 13.
				wordProcessor.Search("cat");
				Assert.Equal(4, editor.SelectionStart);
				Assert.Equal("cat", editor.SelectedText);
				wordProcessor.Search("cat");
				Assert.Equal(13, editor.SelectionStart);
				wordProcessor.Search("cat", true);
				Assert.Equal(4, editor.SelectionStart);
				wordProcessor.Search("cat", true);
				Assert.Equal(13, editor.SelectionStart);
				Assert.Equal("cat", editor.SelectedText);
			}
		}

		[Fact]
		public void EditableRtfTakesTheEditorOutOfReadOnlyMode()
		{
			using (var form = new Form())
			{
				var wordProcessor = new WordProcessorControlEx { Dock = DockStyle.Fill };
				wordProcessor.Editor.TerSetFlags6(true, 512); // the evaluation copy's message box stays hidden
				form.Controls.Add(wordProcessor);
				form.Show();
				// Read-only is set first, so the assertion shows that the Editable permission
				// clears it.
				wordProcessor.Editor.ReadOnlyMode = true;

				wordProcessor.SetRtf(@"{\rtf1\ansi one cat\par}", ComplexityLevel.SimpleFormatting, TextFormat.Rtf, ProjectPermissionResolved.Editable);

				Assert.False(wordProcessor.Editor.ReadOnlyMode);
			}
		}

		[Fact]
		public void TheHostsHandlersRunWhereTheEngineDoesWhatTheirEventsName_AndTheirResultsAreUsed()
		{
			using (var form = new Form { Width = 600, Height = 400 })
			{
				var wp = new WordProcessorRestTests.Editor { Dock = DockStyle.Fill };
				wp.TerSetFlags6(true, 512);
				form.Controls.Add(wp);
				form.Show();
				UI.PumpUntil(() => wp.IsHandleCreated);
				string seen = "";
				// Only "teh" is replaced, so typing gives "the cat".
				wp.ReplaceLastWord += (object s, string word, out bool replace, out string text) => { replace = word == "teh"; text = "the"; };
				wp.Type("teh cat");
				Assert.Equal("the cat", wp.Text);

				// The handler's None becomes what Enter reports.
				wp.TextDrag += (object s, ref DragDropEffects effects) => effects = DragDropEffects.None;
				Assert.Equal(DragDropEffects.None, wp.Enter(new DataObject("dog")));
				// The dropped text goes into the record, and returning false leaves the document's
				// text unchanged.
				wp.TextDrop += (object s, DataObject data, ref DragDropEffects effects) => { seen += data.GetText(); return false; };
				wp.Drop(new DataObject("dog"), wp.PointToScreen(new Point(1, 5)));
				Assert.Equal("the cat", wp.Text);

				// The Letter request is recorded and turned into A4, whose width of 8.27 inches
				// the section then has.
				wp.PageSizeChanging += (object s, ref int kind) => { seen += " " + (PaperKind)kind; kind = (int)PaperKind.A4; };
				Assert.True(wp.TerSetPaper(new PaperSize("Letter", 850, 1100) { RawKind = (int)PaperKind.Letter }, true, false));
				Assert.Equal(8.27f, wp.TerSect[0].PprWidth);
				wp.PageCount += s => seen += " pages " + wp.TotalPages;
				// The page break makes two pages for the repagination to report through PageCount.
				wp.PerformCommand("InsertPageBreak");
				Assert.True(wp.TerRepaginate(false));

				wp.Select(0, 0);
				// The handler records the control's type name and whether it got a graphics and a
				// positive size; returning true leaves the combo box's own control hidden.
				wp.DrawControl += (s, ctl, gr, x, y, width, height) => { seen += " " + ctl.GetType().Name + (gr != null && width > 0 && height > 0); return true; };
				int box = wp.TerInsertComboBoxField("box", "one|two", "one", true, true);
				wp.Refresh();
				Assert.False(wp.TerFont[box].ctl.Visible);
				// The record runs drop, paper kind, page count, drawn control; StartsWith lets
				// later events add to it.
				Assert.StartsWith("dog Letter pages 2 ComboBoxTrue", seen);
			}
		}
	}
}
