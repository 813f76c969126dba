using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>A section's line between columns as the print form opens a file, saved.</summary>
	public class WordProcessorSectionSaveTests
	{
		[Fact]
		public void TheLineBetweenColumnsIsSavedAndReadBack()
		{
			WordProcessorHeaderRowTests.WithPrintFormFile(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\cols2\colsx720\linebetcol\pard\fs24 Left\column Right\par}", editor =>
			{
				editor.Rtf = editor.Rtf;
				Assert.Equal(0x800, editor.TerGetSectParam(0, 5) & 0x800);
			});
		}
	}
}
