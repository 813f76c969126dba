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
		/// <summary>A comment on word of the paragraph text, by the initials, with note as its text.</summary>
		private static string Comment(int id, string initials, string word, string note)
		{
			return @"{\*\atrfstart " + id + "}" + word + @"{\*\atrfend " + id + @"}{\*\atnid " + initials + @"}\chatn{\*\annotation{\*\atnref " + id + @"}\pard " + note + @"\par}";
		}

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

		[Fact]
		public void TheFirstPrintAfterALoadDrawsOnThePageOnlyItsOwnCommentBoxes()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard The " + Comment(1, "AB", "baker", "Bread") + " and the " + Comment(2, "CD", "miller", "Flour")
					+ @".\par\page The " + Comment(3, "EF", "smith", "Iron") + @".\par\page The " + Comment(4, "GH", "weaver", "Wool") + @".\par}";

				// Page 1 as the second print has it: the boxes [AB1] and [CD2] beside their line, none of the later pages' comments.
				Bitmap first = PrintedFirstPage(wp), second = PrintedFirstPage(wp);
				Assert.True(SameRows(first, second, first.Height));
			}
		}

		[Fact]
		public void ACommentInANarrowRightMarginIsWrittenDownItsBox()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr1440\pard The " + Comment(1, "AB", "baker", "The bread comes before the market opens in the valley.") + @" bakes.\par}";

				// The box's outline (in CommentBorderColor) and the comment's words inside it, none of them right of it.
				Bitmap page = PrintedFirstPage(wp);
				int right = Enumerable.Range(0, page.Width).Reverse().First(x => Enumerable.Range(0, page.Height / 2).Any(y => page.GetPixel(x, y).ToArgb() == Color.FromArgb(255, 200, 0).ToArgb()));
				Assert.DoesNotContain(Enumerable.Range(0, page.Height / 2), y => Enumerable.Range(right + 1, page.Width - right - 1).Any(x => page.GetPixel(x, y).GetBrightness() < 0.4));
			}
		}
	}
}
