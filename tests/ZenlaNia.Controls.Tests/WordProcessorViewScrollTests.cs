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
	}
}
