using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>A table's rows as the print form opens a file: each row's own properties, its header rows on each page it runs onto.</summary>
	public class WordProcessorHeaderRowTests
	{
		/// <summary>A table of a header row ("Head" in its first cell), a row of its own height and then rows with text in the second cell only.</summary>
		private static readonly string Table = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 Before\par\trowd\trhdr\cellx3000\cellx6000\pard\intbl Head\cell Title\cell\row"
			+ @"\trowd\trrh720\cellx3000\cellx6000\pard\intbl\cell Tall\cell\row"
			+ string.Concat(Enumerable.Range(1, 60).Select(k => @"\trowd\cellx3000\cellx6000\pard\intbl\cell Body " + k + @"\cell\row")) + @"\pard After\par}";

		[Fact]
		public void EachRowHasOnlyItsOwnHeaderFlagAndHeight()
		{
			WordProcessorReadTests.OpenInPrintForm(Encoding.ASCII.GetBytes(Table), ".rtf", editor =>
			{
				string rtf = editor.Rtf;
				Assert.Single(Regex.Matches(rtf, @"\\trhdr"));
				Assert.Single(Regex.Matches(rtf, @"\\trrh720"));
			});
		}

		[Fact]
		public void TheHeaderRowStandsAgainAtTheTopOfThePrintedNextPage()
		{
			WordProcessorReadTests.OpenInPrintForm(Encoding.ASCII.GetBytes(Table), ".rtf", editor =>
			{
				// Printed, page 2 has "Head" at its text's top (an inch down) in the first cell (an inch from the paper's left, 2 inches wide).
				using (Bitmap page = editor.TerPageBitmap(1))
				{
					int dpi = page.Width * 2 / 17;
					Assert.Contains(Enumerable.Range(dpi, dpi * 2), x => Enumerable.Range(dpi, dpi / 4).Any(y => page.GetPixel(x, y).GetBrightness() < 0.4));
				}
			});
		}
	}
}
