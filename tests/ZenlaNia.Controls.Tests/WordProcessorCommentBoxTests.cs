using System.Drawing;
using System.Drawing.Printing;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorReviewTests
	{
		[Fact]
		public void ACommentIsPrintedInItsBoxBesideTheText()
		{
			WithEditor(@"{\rtf1\ansi\margr2880\pard Some {\*\atrfstart 7}noted{\*\atrfend 7} text{\*\atnid JD}{\*\atnauthor John Doe}\chatn{\*\annotation{\*\atnref 7}\pard Check this\par}.\par}", wp =>
			{
				var preview = new PreviewPrintController();
				PrintDocument doc = wp.TerPrintPreviewDlg().Document;
				doc.PrintController = preview;

				doc.Print();

				// The body's one short line ends near the left margin: ink in the top right is the comment's.
				var page = (Bitmap)preview.GetPreviewPageInfo()[0].Image;
				bool ink = false;
				for (int y = 0; y < page.Height / 8; y++)
					for (int x = page.Width * 3 / 5; x < page.Width; x++)
						ink |= page.GetPixel(x, y).GetBrightness() < 0.4;
				Assert.True(ink);
			});
		}
	}
}
