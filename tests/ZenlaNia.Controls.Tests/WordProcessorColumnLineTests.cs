using System.Linq;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void TheLineBetweenColumnsRunsPastATableInTheFirstColumn()
		{
			var (form, wp) = Show("", true);
			wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\cols2\colsx720\linebetcol\pard\fs24 Top\par\trowd\cellx1440\pard\intbl A\cell\row\pard Below\column Right\par}";
			using (form)
			using (var page = wp.TerPageBitmap(0))
			{
				// Printed, the line half way between the columns (4.25 inches from the paper's left) runs down the text's 9 inches.
				int dpi = page.Width * 2 / 17, x = dpi * 17 / 4;
				Assert.True(Enumerable.Range(dpi, dpi * 9).Count(y => Enumerable.Range(x - 3, 7).Any(c => page.GetPixel(c, y).GetBrightness() < 0.4)) > dpi * 8);
			}
		}
	}
}
