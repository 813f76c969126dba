using System;
using System.Linq;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Tab stops of an RTF by their type and leader.</summary>
	public partial class WordProcessorReadTests
	{
		[Fact]
		public void TextEndsAtARightStopOrHasItsPointAtADecimalStopAndOnlyTheLeaderAskedForIsDrawn()
		{
			WordProcessorControl wp;
			using (var form = Show(out wp))
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\fs24\pard\tqr\tx4320 A\tab 1.25\par\pard\tqr\tx4320 A\tab 1234.50\par"
					+ @"\pard\tqdec\tldot\tx4320 A\tab 1.25\par\pard\tqdec\tldot\tx4320 A\tab 1234.50\par}";
				// Per row as painted: where its ink ends, and the widest blank between its first and last ink.
				int[] ends = new int[4], gaps = new int[4];
				using (var shot = UI.Screenshot(wp))
					for (int r = 0; r < 4; r++)
					{
						int top = wp.TerWinRect.top + wp.RowY[r], blank = -1;
						for (int x = wp.TerWinRect.left; x < wp.TerWinRect.left + wp.TerWinWidth; x++)
						{
							bool ink = false;
							for (int y = top; y < top + wp.RowHeight[r] && !ink; y++) ink = shot.GetPixel(x, y).GetBrightness() < 0.6;
							if (!ink && blank >= 0) blank++;
							if (!ink) continue;
							gaps[r] = Math.Max(gaps[r], blank);
							ends[r] = x;
							blank = 0;
						}
					}
				Assert.InRange(ends[1] - ends[0], -1, 1);
				Assert.True(gaps[0] > 100 && gaps[2] < 10, "blanks of " + gaps[0] + " and " + gaps[2] + " pixels beside a right stop and a dotted decimal stop");
				// The caret stands at the same x before the decimal points.
				int point1, point2, top2;
				wp.pos.TerTextPosToPix(1, 2, 3, out point1, out top2);
				wp.pos.TerTextPosToPix(1, 3, 6, out point2, out top2);
				Assert.Equal(point1, point2);
			}
		}

		[Fact]
		public void TheCommonTabStopsOfASelectionAreThoseAllItsParagraphsHave()
		{
			WordProcessorControl wp;
			using (var form = Show(out wp))
			{
				wp.Rtf = @"{\rtf1\pard\tx720\tx1440 A\par\pard\tx720 B\par\pard\tx720\tx2880 C\par}";
				wp.Select(0, wp.Text.Length);
				Assert.Equal(new[] { 720 }, wp.Selection.GetCommonTabStops().Select(stop => stop.Position));
			}
		}
	}
}
