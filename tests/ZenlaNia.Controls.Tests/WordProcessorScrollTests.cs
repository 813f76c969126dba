using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	// The scroll bars, the page box and spelling while typing, through the messages the windows get.
	public partial class WordProcessorInputTests
	{
		/// <summary>A mouse message as the window under the pointer gets it (x, y in its client pixels; the left button held but on release); with pump, the messages it leads to are handled.</summary>
		private static void Mouse(Control window, int msg, int x, int y, bool pump = true)
		{
			object[] args = { Message.Create(window.Handle, msg, (IntPtr)(msg == 0x202 ? 0 : 1), (IntPtr)((y << 16) | (x & 0xFFFF))) };
			typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(window, args);
			if (pump) UI.Pump(20);
		}

		/// <summary>
		/// A click of the left button at x, y of the window: its press and at once its release, so that a scroll bar's
		/// press is not held while messages are handled (on a busy machine, past the 200 ms after which the bar steps again).
		/// </summary>
		private static void ClickAt(Control window, int x, int y)
		{
			Mouse(window, 0x201, x, y, false);
			Mouse(window, 0x202, x, y);
		}

		/// <summary>Presses the vertical bar's thumb (at the top of its track), drags it to the middle of the bar and, with release, lets it go there.</summary>
		private static void DragThumb(Wp wp, bool release)
		{
			var bar = wp.Controls.OfType<VScrollBar>().Single();
			int x = bar.Width / 2, y = SystemInformation.VerticalScrollBarArrowHeight + 3;
			Mouse(bar, 0x201, x, y);
			Mouse(bar, 0x200, x, y + 5);
			Mouse(bar, 0x200, x, bar.Height / 2);
			if (release) Mouse(bar, 0x202, x, bar.Height / 2);
		}

		private static string Lines(int count, string separator)
		{
			var text = new StringBuilder();
			for (int i = 0; i < count; i++) text.Append("Line " + i + separator);
			return text.ToString();
		}

		[Fact]
		public void TheThumbDraggedToTheMiddleScrollsThereAndAnArrowClickMovesOnce()
		{
			var (form, wp) = Show(Lines(100, "\n"));
			using (form)
			{
				DragThumb(wp, true);
				Assert.InRange(wp.BeginLine, 30, 70);

				wp.Text = new string('x', 400);
				wp.Select(40, 0);
				wp.HorzScrollBar = true;
				UI.Pump(50);
				var bar = wp.Controls.OfType<HScrollBar>().Single();
				int left = wp.TerWinOrgX;
				ClickAt(bar, bar.Width - 5, bar.Height / 2);
				Assert.Equal(left + wp.ScrResX / 4, wp.TerWinOrgX);
			}
		}

		[Fact]
		public void WhileTheThumbIsDraggedInPageModeTheBoxShowsThePage()
		{
			var (form, wp) = Show("", true);
			using (form)
			{
				wp.Rtf = @"{\rtf1 " + Lines(20, @"\par\page ") + "}";
				UI.Pump(50);
				DragThumb(wp, false);
				Assert.True(wp.PageBoxShowing);
				Assert.InRange(wp.BoxPage, 5, 15);
			}
		}

		[Fact]
		public void SpellingWhileTypingLeavesTheWordBeingTypedAloneAndDrawsTheMarkOnceItIsLeft()
		{
			UI.WithSpellEngine(engine =>
			{
				var (form, wp) = Show("");
				using (form)
				{
					Assert.True(wp.TerInitSpellTime(engine));
					wp.Selection.Culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
					Func<bool> marked = () => Enumerable.Range(0, wp.text[0].len).Any(col => (wp.TerFont[wp.fnt.GetCurCfmt(0, col)].flags & 1024) != 0);
					foreach (char c in "extraordinary")
					{
						wp.Type(c.ToString());
						wp.Refresh();
						Assert.False(marked(), "marked while typed");
					}
					wp.Type(" ");
					using (var shot = UI.Screenshot(wp))
						Assert.True(marked() && Enumerable.Range(0, shot.Width * shot.Height / 2).Any(i => shot.GetPixel(i % shot.Width, i / shot.Width) == Color.FromArgb(255, 0, 0)), "no red mark");
				}
			});
		}
	}
}
