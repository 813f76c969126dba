using System.Drawing;
using System.Drawing.Printing;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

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

	public partial class WordProcessorReadTests
	{
		[Fact]
		public void ATextBoxOfTwoParagraphsReadsBackAsItWasWritten()
		{
			using (var wp = new WordProcessorControl())
			{
				wp.CreateControl();
				// The box as the writer writes it: its last paragraph mark left out.
				wp.Rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard Before\par{\*\do\dobxcolumn\dobypara\dodhgt8192\dptxbx\dptxbxmar144{\dptxbxtext \pard First\par\pard Second}"
					+ @"\dpx0\dpy0\dpxsize2000\dpysize800\dplinehollow}\pard Anchor\par\pard Closing\par}";
				wp.Rtf = wp.Rtf;
				Assert.Equal("Before\nFirst\nSecond\nAnchor\nClosing", wp.Text);
				Assert.Equal(0, wp.text[UI.LineOf(wp, "Closing")].fid);
			}
		}
	}

	public partial class WordProcessorInputTests
	{
		[Fact]
		public void AColumnDragToTheLeftThatLeavesTheTableBelowGoesOnFromTheTopOfItsColumns()
		{
			var (form, wp) = ShowTable();
			using (form)
			{
				// From the top edge of the third column over the second, then down onto the line below the table.
				wp.Drag(CellPoint(wp, "A3", 1), CellPoint(wp, "B2", 5), new Point(CellPoint(wp, "B2", 5).X, CellPoint(wp, "After", 5).Y));

				Assert.Equal("A2\tA3\t\u0012B1\tB2\tB3\t\u0012C1\tC2\tC3\t\u0012After", wp.Selected);
			}
		}
	}
}
