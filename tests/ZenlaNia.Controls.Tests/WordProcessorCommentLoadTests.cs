using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Comment boxes after a document is loaded: the first print draws them as the later ones, and the replaced document's are gone.</summary>
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void TheFirstPrintAfterALoadDrawsTheCommentBoxesAsTheNextPrintDoes()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Some {\*\atrfstart 7}noted{\*\atrfend 7} text{\*\atnid JD}{\*\atnauthor John Doe}\chatn{\*\annotation{\*\atnref 7}\pard Check this comment, which is long enough to wrap in its box\par}.\par}";
				Bitmap Print()
				{
					var preview = new PreviewPrintController();
					PrintDocument doc = wp.TerPrintPreviewDlg().Document;
					doc.PrintController = preview;
					doc.Print();
					return (Bitmap)preview.GetPreviewPageInfo()[0].Image;
				}

				// The box's outline, its small font and its wrapped lines one below the other, as the second print has them.
				Bitmap first = Print(), second = Print();
				Assert.DoesNotContain(Enumerable.Range(0, first.Height / 4), y => Enumerable.Range(0, first.Width).Any(x => first.GetPixel(x, y) != second.GetPixel(x, y)));
			}
		}
	}
}
