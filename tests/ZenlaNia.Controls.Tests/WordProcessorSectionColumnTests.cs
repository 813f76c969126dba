using System.Drawing;
using System.Linq;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>A section of two columns in the word processor's page mode and on its printed page.</summary>
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void TextAfterAColumnBreakHeadsTheSecondColumnOnThePageAndInThePrint()
		{
			var (form, wp) = Show("", true);
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\cols2\colsx720\linebetcol\pard\fs24 Left\column Right\par}";
				UI.Screenshot(wp).Dispose();
				int line = UI.LineOf(wp, "Right"), lx, ly, rx, ry;
				Assert.True(wp.TerTextPosToPix(1, UI.LineOf(wp, "Left"), 0, out lx, out ly));
				Assert.True(wp.TerTextPosToPix(1, line, 0, out rx, out ry));
				// The text is 6.5 inches wide: two columns of 3 inches, half an inch apart.
				Assert.Equal(ly, ry);
				Assert.InRange(rx - lx, wp.ScrResX * 7 / 2 - 2, wp.ScrResX * 7 / 2 + 2);
				wp.Click(rx + 2, ry + 5);
				Assert.Equal(line, wp.CurLine);
				// Printed: ink at the top of the second column (4.5 inches from the paper's left), the line between the columns in the middle of the space.
				using (Bitmap page = wp.TerPageBitmap(0))
				{
					int dpi = page.Width * 2 / 17, top = dpi;
					Assert.Contains(Enumerable.Range(dpi * 9 / 2, dpi / 2), x => Enumerable.Range(top, dpi / 4).Any(y => page.GetPixel(x, y).GetBrightness() < 0.4));
					Assert.Contains(Enumerable.Range(dpi * 17 / 4 - 3, 7), x => Enumerable.Range(top, dpi * 9).Count(y => page.GetPixel(x, y).GetBrightness() < 0.4) > dpi * 8);
				}
				// The next document read has one column, with no line between.
				wp.Rtf = @"{\rtf1\ansi\pard Next\par}";
				Assert.Equal(1, wp.TerGetSectParam(0, 1));
				Assert.Equal(0, wp.TerGetSectParam(0, 5) & 0x800);
			}
		}
	}
}
