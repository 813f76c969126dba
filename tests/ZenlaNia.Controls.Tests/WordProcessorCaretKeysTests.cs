using System.Drawing;
using System.Windows.Forms;
using Xunit;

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
				wp.KeyMessage(Keys.Down);
				wp.KeyMessage(Keys.Down);
				wp.KeyMessage(Keys.Control | Keys.Home);
				wp.Type("k");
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
				wp.Drag(CellPoint(wp, "A3", 1), b2, new Point(b2.X, CellPoint(wp, "After", 5).Y), b2);

				Assert.Equal("A2\tA3\t\u0012B2\tB3\t\u0012C2\tC3\t", wp.Selected);
			}
		}
	}
}
