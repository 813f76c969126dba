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

		[Fact]
		public void ADocumentLoadedInPlaceOfAnotherShowsOnlyItsOwnCommentBoxes()
		{
			using (var form = new Form { Size = new Size(900, 500) })
			{
				var wp = new Wp { Dock = DockStyle.Fill };
				wp.BeginInit();
				wp.PageMode = wp.PrintViewMode = true;
				wp.EndInit();
				wp.TerFlags6 |= 512;
				form.Controls.Add(wp);
				form.Show();
				string other = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Market day is near. The {\*\atrfstart 7}baker{\*\atrfend 7}{\*\atnid AB}{\*\atnauthor Al Bo}\chatn{\*\annotation{\*\atnref 7}\pard Bread\par} and the {\*\atrfstart 8}miller{\*\atrfend 8}{\*\atnid CD}{\*\atnauthor Cy Do}\chatn{\*\annotation{\*\atnref 8}\pard Flour\par}.\par}";
				string rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Some text.\par\pard A second {\*\atrfstart 8}line{\*\atrfend 8}{\*\atnid EF}{\*\atnauthor Ed Fo}\chatn{\*\annotation{\*\atnref 8}\pard New note\par} here.\par}";
				wp.Rtf = rtf;
				Bitmap before = UI.Screenshot(wp);
				wp.Rtf = other;
				wp.Rtf = rtf;

				// The page shows what it showed the first time: the one box [EF1] beside its line, none of the other document's.
				Bitmap after = UI.Screenshot(wp);
				Assert.DoesNotContain(Enumerable.Range(0, after.Height), y => Enumerable.Range(0, after.Width).Any(x => after.GetPixel(x, y) != before.GetPixel(x, y)));
			}
		}
	}
}
