using System.Drawing;
using System.Linq;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>A \pos frame beside the text in page mode: its own text, and the selection on the rows beside it.</summary>
	public partial class WordProcessorWrapTests
	{
		/// <summary>A frame with two lines of text (auto height) two inches wide, in the middle of a long paragraph's rows.</summary>
		private const string FrameBesideText = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs22\pard First paragraph.\par"
			+ @"\pard\pvpara\phcol\posx4320\posy0\absw2880\dxfrtext180 Frame beside the text, in a box of its own.\par"
			+ @"\pard The long paragraph that should flow beside the frame: alpha bravo charlie delta echo foxtrot golf hotel india juliet kilo lima mike.\par}";

		/// <summary>The frame's box on the screen, in the document's coordinates.</summary>
		private static Rectangle FrameBox(ZenlaNia.Controls.WordProcessor.WordProcessorControl wp)
		{
			for (int f = 0; f < wp.TotalFrames; f++)
				if (wp.frame[f].ParaFrameId != 0) return new Rectangle(wp.frame[f].x, wp.frame[f].y, wp.frame[f].width, wp.frame[f].height);
			throw new System.Exception("no frame");
		}

		[Fact]
		public void AFramesTextWrapsInTheFrameAndAllOfItShows()
		{
			WordProcessorPageTests.WithPages(FrameBesideText, wp =>
			{
				UI.Screenshot(wp).Dispose();
				Rectangle box = FrameBox(wp);
				for (int l = 0; l < wp.TotalLines; l++)
				{
					if (wp.text[l].fid == 0) continue;
					// Where the paint put the line, as the caret finds it: in the frame's screen frame.
					int f = wp.draw.GetFrame(l), row = wp.frame[f].RowOffset + l - wp.frame[f].ScrFirstLine;
					int left = wp.pos.ColX(f, row, l, 0), right = wp.pos.ColX(f, row, l, wp.text[l].len - 1), top = wp.RowY[row];
					Assert.True(left >= box.Left && right < box.Right && top >= box.Top && top + wp.text[l].height <= box.Bottom,
						"line " + l + " from " + left + "," + top + " to " + right + " lies outside the frame " + box);
				}
			});
		}

		[Fact]
		public void TheSelectionOnARowBesideAFrameIsHighlightedOnItsTextNotOnTheFramesGap()
		{
			WordProcessorPageTests.WithPages(FrameBesideText, wp =>
			{
				// "echo fox": the row's text before the frame's gap and the start of "foxtrot" after it.
				int line = UI.LineOf(wp, "foxtrot"), col = new string(wp.text[line].txt, 0, wp.text[line].len).IndexOf("echo");
				wp.Select(wp.Text.IndexOf("echo"), "echo fox".Length);
				UI.Screenshot(wp).Dispose();
				int from, to, y;
				wp.pos.TerTextPosToPix(2, line, col, out from, out y);
				wp.pos.TerTextPosToPix(2, line, col + "echo fox".Length, out to, out y);
				Rectangle box = FrameBox(wp);
				var segs = Enumerable.Range(0, wp.TotalHlSegs).Select(i => new Rectangle(wp.HlSeg[i].x, wp.HlSeg[i].y, wp.HlSeg[i].width, wp.HlSeg[i].height)).ToList();
				Assert.True(segs.Min(r => r.Left) == from + wp.TerWinOrgX && segs.Max(r => r.Right) == to + wp.TerWinOrgX && !segs.Any(r => r.IntersectsWith(box)),
					"highlight " + string.Join(" ", segs) + " for \"echo fox\" from " + (from + wp.TerWinOrgX) + " to " + (to + wp.TerWinOrgX) + ", beside the frame at " + box);
			});
		}
	}
}
