using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>
	/// A document loaded after a scroll in page mode, a paint while the thumb is dragged, the comment boxes of a document just
	/// loaded, a comment laid out sideways in a narrow margin.
	/// </summary>
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void ADocumentLoadedAfterAScrollInPageModeStartsAtItsTopWithTheCaret()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(6, @"\par\page ") + "}");
			using (form)
			{
				DragThumb(wp, true);
				wp.Rtf = @"{\rtf1 " + Lines(6, @"\par\page ") + "}";
				wp.Refresh();
				Assert.Equal(new[] { 0, 0 }, new[] { wp.FirstFramePage, wp.TerWinOrgY });
				Assert.True(wp.CaretEngaged);
			}
		}

		[Fact]
		public void APaintWhileTheThumbIsDraggedInPageModeKeepsThePageBoxAndTheDrag()
		{
			var (form, wp) = ShowPages(@"{\rtf1 " + Lines(300, @"\par ") + "}");
			using (form)
			{
				var bar = wp.Controls.OfType<VScrollBar>().Single();
				DragThumb(wp, false);
				wp.Refresh(); // as a focus change (the bar's press gives the focus to the bar and back) or another window paints it
				Assert.True(wp.PageBoxShowing);
				Mouse(bar, 0x202, bar.Width / 2, bar.Height / 2);
				Assert.InRange(wp.FirstFramePage, 2, 4);
			}
		}
	}
}
