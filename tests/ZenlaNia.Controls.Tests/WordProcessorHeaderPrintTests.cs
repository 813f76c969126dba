using System.Drawing;
using System.Linq;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>A page of the word processor printed with its header.</summary>
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void APrintedPageWithAHeaderShowsItsBodyBelowTheHeader()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\header Top header text\par}Body text one\par Body text two\par}";

				// The header stands half an inch down, the body an inch down (the top margin): ink in the body's first quarter inch.
				Bitmap page = PrintedFirstPage(wp);
				int dpi = page.Width * 2 / 17;
				Assert.Contains(Enumerable.Range(dpi, dpi / 4), y => Enumerable.Range(dpi, dpi * 2).Any(x => page.GetPixel(x, y).GetBrightness() < 0.4));
			}
		}
	}
}
