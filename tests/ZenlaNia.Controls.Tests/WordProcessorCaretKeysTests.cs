/*
 * Checks caret moves and a column drag in page mode, and that a Special Characters menu item of
 * PrintForm inserts at the caret; the item is found by a depth-first walk over the menu strip that
 * matches each item's tool key.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	// Page mode: Ctrl+Home from a later line with a header; a column drag that leaves the table and comes back.
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void CtrlHomeFromALaterLineInPageModeWithAHeaderGoesToTheBodysStart()
		{
			var (form, wp) = ShowPages(@"{\rtf1{\header\pard Top\par}\pard B001 the quick\par B002\par B003\par}");
			using (form)
			{
				// Two Down presses leave the first body line, so Ctrl+Home has a line to come back
				// from.
				wp.KeyMessage(Keys.Down);
				wp.KeyMessage(Keys.Down);
				wp.KeyMessage(Keys.Control | Keys.Home);
				wp.Type("k");
				// The "k" lands before "B001", at the body's start rather than in the header.
				Assert.Equal("\u0011Top\n \n\u0011kB001 the quick\nB002\nB003", wp.Text); // \u0011: the header's marks
			}
		}

		[Fact]
		public void AColumnDragToTheLeftThatLeavesTheTableBelowAndComesBackSelectsItsColumnsAgain()
		{
			var (form, wp) = ShowTable();
			using (form)
			{
				Point b2 = CellPoint(wp, "B2", 5);
				// Leaving below the table and coming back must give the same selection as a drag
				// straight from A3 to B2.
				wp.Drag(CellPoint(wp, "A3", 1), b2, new Point(b2.X, CellPoint(wp, "After", 5).Y), b2);

				Assert.Equal("A2\tA3\t\u0012B2\tB3\t\u0012C2\tC3\t", wp.Selected);
			}
		}
	}

	/// <summary>PrintForm's Format > Special Characters menu on the word processor.</summary>
	public class WordProcessorCaretKeysTests
	{
		private static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string key)
		{
			foreach (var item in items.OfType<ToolStripMenuItem>())
			{
				// An item matches when its Tag is a ToolBase with the key; otherwise its drop-down
				// items are searched, and null means no match in this branch.
				var found = (item.Tag as ToolBase)?.Key == key ? item : MenuItem(item.DropDownItems, key);
				if (found != null) return found;
			}
			return null;
		}

		[Fact]
		public void ASpecialCharacterFromPrintFormsMenuGoesInAtTheCaret()
		{
			using (var owner = new Form())
			using (var form = new PrintForm(owner, @"{\rtf1 one two\par}"))
			{
				var editor = (WordProcessorControl)form.Controls.Find("rtfEditor", true).Single();
				editor.TerSetFlags6(true, 512); // the evaluation copy's message box stays hidden
				form.Show();
				Assert.True(UI.PumpUntil(() => editor.Text.Contains("two")));
				editor.Focus();
				// The caret goes after "one", so the en dash goes in before " two".
				editor.Select(3, 0);

				MenuItem(form.MainMenuStrip.Items, "SpecialCharsDash").PerformClick();

				Assert.Equal("one\u2013 two", editor.Text);
			}
		}
	}
}
