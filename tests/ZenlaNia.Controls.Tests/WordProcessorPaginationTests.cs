using System.Drawing;
using System.Linq;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Where the word processor's pages break: continuous section breaks and the paragraphs' page options.</summary>
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void AContinuousSectionBreakGoesOnOnThePageInItsColumnsAndIsSavedSo()
		{
			var (form, wp) = Show("", true);
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pard\fs24 Title\par\sect\sectd\sbknone\cols2\pard Left\column Right\par}";
				UI.Screenshot(wp).Dispose();
				int pages, current, tx, ty, lx, ly, rx, ry;
				Assert.True(wp.TerGetPageCount(out pages, out current));
				Assert.Equal(1, pages);
				Assert.True(wp.TerTextPosToPix(1, UI.LineOf(wp, "Title"), 0, out tx, out ty));
				Assert.True(wp.TerTextPosToPix(1, UI.LineOf(wp, "Left"), 0, out lx, out ly));
				Assert.True(wp.TerTextPosToPix(1, UI.LineOf(wp, "Right"), 0, out rx, out ry));
				Assert.True(ly > ty);
				Assert.Equal(ly, ry);
				// Printed: "Right" in the second column (4.5 inches from the paper's left), below the title near the text's top.
				using (Bitmap page = wp.TerPageBitmap(0))
				{
					int dpi = page.Width * 2 / 17;
					Assert.Contains(Enumerable.Range(dpi * 9 / 2, dpi / 2), x => Enumerable.Range(dpi, dpi / 2).Any(y => page.GetPixel(x, y).GetBrightness() < 0.4));
				}
				// Saved with \sbknone, it reads back as one page.
				string rtf = wp.Rtf;
				Assert.Contains(@"\sbknone", rtf);
				wp.Rtf = rtf;
				UI.Screenshot(wp).Dispose();
				Assert.True(wp.TerGetPageCount(out pages, out current));
				Assert.Equal(1, pages);
			}
		}

		[Fact]
		public void TheParagraphsPageOptionsMoveWhereItsPageBreaks()
		{
			var (form, wp) = Show("", true);
			using (form)
			{
				// The pages of the lines of text after fill paragraphs of one line ("0111": the first on the first page, the others on the second).
				string Pages(int fill, string tail)
				{
					wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\fs24 " + string.Concat(Enumerable.Range(1, fill).Select(k => @"\pard Line " + k + @"\par ")) + tail + "}";
					UI.Screenshot(wp).Dispose();
					return string.Concat(Enumerable.Range(fill, wp.TotalLines - fill).Where(l => wp.text[l].len > 1).Select(l => wp.text[l].page));
				}
				int fit = Pages(0, string.Concat(Enumerable.Range(1, 80).Select(k => @"\pard Line " + k + @"\par "))).IndexOf('1');
				// The lines the paragraph is laid out to, which the font that stands for Arial decides: at least four, so that its first two and its last two lines can stand on a page.
				string para = string.Join(" ", Enumerable.Repeat("a paragraph of many lines", 20));
				int lines = Pages(0, @"\pard " + para + @"\par").Length;
				Assert.True(lines >= 4);
				Assert.Equal("01", Pages(0, @"\pard First\par\pard\pagebb Second\par"));
				Assert.Equal("11", Pages(fit - 1, @"\pard\keepn Heading\par\pard Text\par"));
				Assert.Equal(new string('1', lines), Pages(fit - 2, @"\pard\keep " + para + @"\par"));
				Assert.Equal(new string('1', lines), Pages(fit - 1, @"\pard\widctlpar " + para + @"\par"));
				Assert.Equal(new string('0', lines - 2) + "11", Pages(fit - lines + 1, @"\pard\widctlpar " + para + @"\par"));
			}
		}
	}
}
