using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	// Page mode: PageDown and PageUp, Ctrl+Home and the caret after a load, through the keys the window gets.
	public partial class WordProcessorInputTests
	{
		/// <summary>A control in page mode showing the RTF.</summary>
		private static (Form Form, Wp Wp) ShowPages(string rtf)
		{
			var (form, wp) = Show("", true);
			wp.Rtf = rtf;
			UI.Pump(50);
			return (form, wp);
		}

		[Fact]
		public void PageDownAndPageUpInPageModeMoveTheCaretAWindowAndTheViewFollows()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(110, @"\par ") + "}");
			using (form)
			{
				for (int i = 0; i < 8; i++)
				{
					int line = wp.CurLine, frame, row;
					wp.KeyMessage(i < 6 ? Keys.PageDown : Keys.PageUp);
					Assert.InRange(Math.Abs(wp.CurLine - line), 5, 30);
					Assert.True(wp.pos.PaintedRow(wp.CurLine, out frame, out row), "line " + wp.CurLine + " off the view");
				}
			}
		}

		[Fact]
		public void TypingAfterLoadingAndAfterCtrlHomeInPageModeGoesIntoTheBodyNotTheHeader()
		{
			var (form, wp) = ShowPages(@"{\rtf1{\header\pard Top header text\par}\pard Body\par}");
			using (form)
			{
				wp.Type("m");
				wp.KeyMessage(Keys.Control | Keys.Home);
				wp.Type("k");
				Assert.Equal("\u0011Top header text\n \n\u0011kmBody", wp.Text); // \u0011: the header's marks
			}
		}
	}
}
