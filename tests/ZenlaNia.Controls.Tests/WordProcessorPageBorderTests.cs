using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	public class WordProcessorPageBorderTests
	{
		[Fact]
		public void PageBorderIsDrawnRoundTheTextInPageMode()
		{
			WordProcessorPageTests.WithPages(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\margl1440\margr1440\margt1440\margb1440\pard\fs24 Bordered text\par}", editor =>
			{
				Assert.True(editor.TerSetSectBorder(-1, 0, 30, 240, Color.Red, true));
				using (Bitmap shot = UI.Screenshot(editor))
				{
					// The border's left line is the column with the most red; the text's ink begins 240 twips (a sixth of an inch) right of it.
					Func<int, int> red = x => Enumerable.Range(0, shot.Height).Count(y => shot.GetPixel(x, y).R > 200 && shot.GetPixel(x, y).G < 80);
					int line = Enumerable.Range(0, shot.Width).OrderByDescending(red).First();
					Assert.True(red(line) > shot.Height / 2, "no border line");
					int text = Enumerable.Range(line + 3, shot.Width - line - 3).FirstOrDefault(x => Enumerable.Range(shot.Height / 10, shot.Height / 2).Any(y => shot.GetPixel(x, y).GetBrightness() < 0.4));
					Assert.InRange(text - line, editor.ScrResX / 6, editor.ScrResX / 6 + 4);
				}
				// Printed, the box ends a sixth of an inch below the text's foot (10 of the page's 11 inches), not at the page's.
				using (Bitmap page = editor.TerPageBitmap(0))
				{
					int bottom = Enumerable.Range(0, page.Height).Last(y => page.GetPixel(page.Width / 2, y).R > 200 && page.GetPixel(page.Width / 2, y).G < 80);
					Assert.InRange(bottom * 110 / page.Height, 100, 102);
				}
			});
		}
	}
}
