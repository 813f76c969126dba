/*
 * Reads RTF with a frame placed by paragraph and column, and checks that the framed text is
 * painted inside the frame's on-screen box.
 */
using System;
using System.Text;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Where a paragraph frame's text stands, as the print form shows it.</summary>
	public partial class WordProcessorReadTests
	{
		[Fact]
		public void AFramesTextsPosition_IsInTheFramesBox()
		{
			string rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\pard First paragraph.\par\pard\pvpara\phcol\posx2880\posy0\absw2880 Framed text\par"
				+ @"\pard The long paragraph beside the frame: alpha bravo charlie delta echo foxtrot golf hotel india juliet kilo lima mike.\par}";
			OpenInPrintForm(Encoding.ASCII.GetBytes(rtf), ".rtf", wp =>
			{
				int frame = -1;
				// Waits until one of the first TotalFrames frames belongs to a paragraph frame and
				// has a first screen line, and keeps that frame's index.
				Assert.True(UI.PumpUntil(() => (frame = Array.FindIndex(wp.frame, 0, wp.TotalFrames, f => f.ParaFrameId != 0 && f.ScrFirstLine >= 0)) >= 0));
				Assert.True(wp.TerTextPosToPix(2, UI.LineOf(wp, "Framed"), 0, out int x, out int y));
				// The pixel of "Framed" at column 0 must lie within the frame's x span and y span
				// on screen.
				Assert.InRange(x, wp.frame[frame].ScrX, wp.frame[frame].ScrX + wp.frame[frame].width);
				Assert.InRange(y, wp.frame[frame].ScrY, wp.frame[frame].ScrY + wp.frame[frame].height);
			});
		}
	}
}
