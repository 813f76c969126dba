/*
 * Opens RTF bytes through the print form's path, then checks that section settings survive the
 * writer and reader. The first test checks the line between columns. The other two check the page
 * number format and start, which the footer's PAGE field shows once TerPageBitmap paints a page.
 */
using System.Text;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>A section's line between columns and its page numbers' format and start as the print form opens a file, shown and saved.</summary>
	public class WordProcessorSectionSaveTests
	{
		[Fact]
		public void TheLineBetweenColumnsIsSavedAndReadBack()
		{
			WordProcessorReadTests.OpenInPrintForm(Encoding.ASCII.GetBytes(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\cols2\colsx720\linebetcol\pard\fs24 Left\column Right\par}"), ".rtf", editor =>
			{
				// Assigning Rtf its own output sends the section through the writer and the reader
				// before the bit is checked.
				editor.Rtf = editor.Rtf;
				Assert.Equal(0x800, editor.TerGetSectParam(0, 5) & 0x800);
			});
		}

		[Fact]
		public void TheFootersPageNumberShowsInItsSectionsFormatFromItsStartAndIsSavedSo()
		{
			WordProcessorReadTests.OpenInPrintForm(Encoding.ASCII.GetBytes(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pgnstarts5\pgnrestart\pgnlcrm{\footer Page {\field{\*\fldinst PAGE}{\fldrslt 1}}\par}\pard\fs24 Body\par}"), ".rtf", editor =>
			{
				editor.TerPageBitmap(0).Dispose(); // the field gets its text as the printed page paints it
				// Numbering starts at 5 in lower-case roman, so the first page shows "v". The
				// start is written back as \pgnstart5.
				Assert.Contains("Page v", editor.Text);
				Assert.Contains(@"\pgnstart5\pgnlcrm", editor.Rtf);
			});
		}

		[Fact]
		public void ACoverPageNumberedFromZeroShowsPageZeroThenOneAndIsSavedSo()
		{
			WordProcessorReadTests.OpenInPrintForm(Encoding.ASCII.GetBytes(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pgnrestart\pgnstarts0{\footer Page {\field{\*\fldinst PAGE}{\fldrslt 1}}\par}\pard\fs24 Cover\page Body\par}"), ".rtf", editor =>
			{
				// With numbering starting at 0, the cover page shows 0 and the next page shows 1.
				editor.TerPageBitmap(0).Dispose();
				Assert.Contains("Page 0", editor.Text);
				editor.TerPageBitmap(1).Dispose();
				Assert.Contains("Page 1", editor.Text);
				Assert.Contains(@"\pgnstart0", editor.Rtf);
				// The new RTF has no restart or start keywords and a stale result of 9. The first
				// page then shows 1, so neither the old start nor the stored result is kept.
				editor.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\footer Page {\field{\*\fldinst PAGE}{\fldrslt 9}}\par}\pard\fs24 Next\par}";
				editor.TerPageBitmap(0).Dispose();
				Assert.Contains("Page 1", editor.Text);
			});
		}
	}
}
