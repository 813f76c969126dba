/*
 * Drives a control in page mode with scroll bar clicks, PageDown, PageUp, Ctrl+Home and typing,
 * then checks where the caret and the view end up. Each test loads a multi-paragraph RTF through
 * ShowPages and disposes the form when it finishes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	// Page mode: the scroll bars (arrow clicks as the bars get them), PageDown and PageUp, Ctrl+Home and the caret after a load.
	public partial class WordProcessorInputTests
	{
		/// <summary>A control in page mode showing the RTF.</summary>
		private static (Form Form, Wp Wp) ShowPages(string rtf)
		{
			var (form, wp) = Show("", true);
			wp.Rtf = rtf;
			// The 50 ms pump lets the control lay out and paint the loaded document before the
			// test sends any input.
			UI.Pump(50);
			return (form, wp);
		}

		[Fact]
		public void ScrollBarArrowsMoveThePageViewAwayFromTheCaretWithTheThumbUntilATypedKeyBringsItBack()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(110, @"\par ") + "}");
			using (form)
			{
				wp.HorzScrollBar = true;
				UI.Pump(50);
				var bar = wp.Controls.OfType<VScrollBar>().Single();
				var horBar = wp.Controls.OfType<HScrollBar>().Single();
				for (int i = 0; i < 3; i++)
				{
					// Each of the three clicks near the lower arrow must move the view further
					// down, and the thumb's value must follow the control's VerScrollPos.
					int top = wp.TerWinOrgY;
					ClickAt(bar, bar.Width / 2, bar.Height - 5);
					Assert.True(wp.TerWinOrgY > top, "the view stays at " + top);
					Assert.Equal(wp.VerScrollPos, bar.Value);
				}
				ClickAt(horBar, horBar.Width - 5, horBar.Height / 2);
				Assert.Equal(new[] { 0, 0, wp.ScrResX / 4 }, new[] { wp.CurLine, wp.CurCol, wp.TerWinOrgX });
				wp.Type("x");
				// Typing at the caret brings both origins back to 0, so the view returns to the
				// caret.
				Assert.Equal(new[] { 0, 0 }, new[] { wp.TerWinOrgY, wp.TerWinOrgX });
			}
		}

		[Fact]
		public void PageDownAndPageUpInPageModeMoveTheCaretAWindowAndTheViewFollows()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(110, @"\par ") + "}");
			using (form)
			{
				for (int i = 0; i < 8; i++)
				{
					// Six PageDowns are followed by two PageUps. Each key must move the caret by 5
					// to 30 lines and leave the caret's line in a painted row.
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
				// The "m" typed right after the load and the "k" typed after Ctrl+Home both land
				// at the start of the body, so the body reads "kmBody" and the header text is
				// unchanged.
				wp.Type("m");
				wp.KeyMessage(Keys.Control | Keys.Home);
				wp.Type("k");
				Assert.Equal("\u0011Top header text\n \n\u0011kmBody", wp.Text); // \u0011: the header's marks
			}
		}
	}
}
