using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Text that goes round the word processor's pictures and frames in page mode.</summary>
	public partial class WordProcessorWrapTests
	{
		/// <summary>A blue picture of 96 by 72 pixels as RTF: an inch by three quarters.</summary>
		private static string Picture()
		{
			using (var bm = new Bitmap(96, 72))
			using (var png = new MemoryStream())
			{
				using (Graphics gr = Graphics.FromImage(bm)) gr.Clear(Color.Blue);
				bm.Save(png, ImageFormat.Png);
				return @"{\pict\pngblip\picw96\pich72\picwgoal1440\pichgoal1080 " + BitConverter.ToString(png.ToArray()).Replace("-", "") + "}";
			}
		}

		[Fact]
		public void TextBesideASquareWrappedPictureOrAFrameRunsOnItsFreeSide()
		{
			string words = string.Concat(Enumerable.Range(0, 60).Select(i => "word" + i + " "));
			string rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pard\fs24 {\shp{\*\shpinst\shpleft0\shptop0\shpright1440\shpbottom1080\shpbypara\shpwr2"
				+ @"{\sp{\sn shapeType}{\sv 75}}{\sp{\sn pib}{\sv " + Picture() + "}}}}" + words + @"\par"
				+ @"\pard\pvpara\posx5760\posy0\absw2880\absh1440\dxfrtext180 Frame\par\pard " + words + @"\par}";
			WordProcessorPageTests.WithPages(rtf, wp =>
			{
				UI.Screenshot(wp).Dispose();
				// The body's rows at the height of the picture (left) and of the frame (right): their text from the
				// first to the last character lies beside the frame, not under it.
				int beside = 0;
				for (int f = 0; f < wp.TotalFrames; f++)
				{
					if (wp.frame[f].ParaFrameId == 0) continue;
					var box = new Rectangle(wp.frame[f].x - wp.TerWinOrgX + wp.TerWinRect.left, wp.frame[f].y - wp.TerWinOrgY + wp.TerWinRect.top, wp.frame[f].width, wp.frame[f].height);
					for (int l = 0; l < wp.TotalLines; l++)
					{
						int left, right, y;
						if (wp.text[l].fid != 0 || !wp.pos.TerTextPosToPix(1, l, 0, out left, out y) || y >= box.Bottom || y + wp.text[l].height <= box.Top) continue;
						wp.pos.TerTextPosToPix(1, l, wp.text[l].len - 1, out right, out y);
						Assert.True(left >= box.Right || right <= box.Left, "row " + l + " from " + left + " to " + right + " runs under the frame at " + box);
						beside++;
					}
				}
				Assert.True(beside >= 8, beside + " rows beside the frames");
			});
		}
	}
}
