using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	// Page mode's view away from the caret, the keys after a scroll bar click, the print preview's pages by the bar and the keys.
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void InPageModeAThumbDragShowsItsPageFarFromTheCaret()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(300, @"\par ") + "}");
			using (form)
			{
				DragThumb(wp, true);
				Assert.InRange(wp.FirstFramePage, 2, 4);
				Assert.Equal(0, wp.CurLine);
				using (var shot = UI.Screenshot(wp))
					Assert.True(Enumerable.Range(0, 60 * shot.Height).Any(i => shot.GetPixel(i % 60, i / 60).R < 128), "the page's text is not painted");
			}
		}

		[Fact]
		public void AKeyTypedAfterAScrollBarClickGoesInAtTheCaret()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(110, @"\par ") + "}");
			using (form)
			{
				var bar = wp.Controls.OfType<VScrollBar>().Single();
				// The click lands 5 pixels above the bar's lower end. WndProc is protected, so
				// reflection sends the WM_CHAR straight to whichever control has the focus.
				ClickAt(bar, bar.Width / 2, bar.Height - 5);
				Control focused = form.ActiveControl; // a typed character goes to the window with the focus
				object[] args = { Message.Create(focused.Handle, 0x102 /* WM_CHAR */, (IntPtr)'k', IntPtr.Zero) };
				typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(focused, args);
				Assert.StartsWith("kLine 0", wp.Text);
				Assert.Equal(0, wp.TerWinOrgY);
			}
		}

		[Fact]
		public void InThePrintPreviewTheBarsArrowAndThePageKeysTurnThePages()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(5, @"\par\page ") + "}");
			using (form)
			{
				wp.TerSetPrintPreview(true);
				UI.Pump(50);
				var bar = wp.Controls.OfType<VScrollBar>().Single();
				ClickAt(bar, bar.Width / 2, bar.Height - 5);
				// In the preview the click moves to page 1. Since Home gives 0, page numbers here
				// start at 0.
				Assert.Equal(1, wp.PrtCurPage);
				// The Select is lazy, so ToArray sends the keys in order. PageDown gives 2, End
				// gives 4 (the last of five pages), PageUp gives 3 and Home gives 0.
				var pages = new[] { Keys.PageDown, Keys.End, Keys.PageUp, Keys.Home }.Select(key => { wp.KeyMessage(key); return wp.PrtCurPage; });
				Assert.Equal(new[] { 2, 4, 3, 0 }, pages.ToArray());
			}
		}
	}
}
