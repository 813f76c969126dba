using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Comment boxes of the word processor: printed beside the text, and gone again when the comment is undone.</summary>
	public partial class WordProcessorInputTests
	{
		[Fact]
		public void APrintedCommentBoxStandsInTheRightMarginBesideLinesThatFillTheColumn()
		{
			var (form, wp) = Show("");
			using (form)
			{
				string line = "The miller and the baker were stacking them in rows by the door of the mill. ";
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Some {\*\atrfstart 7}noted{\*\atrfend 7} text{\*\atnid JD}{\*\atnauthor John Doe}\chatn{\*\annotation{\*\atnref 7}\pard Check this\par}. " + line + line + line + @"\par}";
				var preview = new PreviewPrintController();
				PrintDocument doc = wp.TerPrintPreviewDlg().Document;
				doc.PrintController = preview;
				doc.Print();

				// The box's pale fill behind its text (the anchor's is at the left) begins right of the ends of the body's lines below the box.
				var page = (Bitmap)preview.GetPreviewPageInfo()[0].Image;
				Func<Color, bool> fill = c => c.R > 240 && c.G > 240 && c.B > 190 && c.B < 235;
				var box = (from x in Enumerable.Range(page.Width / 3, page.Width * 2 / 3) from y in Enumerable.Range(0, page.Height / 4) where fill(page.GetPixel(x, y)) select new Point(x, y)).ToList();
				int left = box.Min(p => p.X), below = box.Max(p => p.Y) + 8;
				Assert.DoesNotContain(Enumerable.Range(below, page.Height / 4 - below), y => Enumerable.Range(left, page.Width - left).Any(x => page.GetPixel(x, y).GetBrightness() < 0.4));
			}
		}

		[Fact]
		public void AnAddedCommentUndoneWithCtrlZLeavesNoBoxOnThePage()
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
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Market day is near. The {\*\atrfstart 7}baker{\*\atrfend 7}{\*\atnid AB}{\*\atnauthor Al Bo}\chatn{\*\annotation{\*\atnref 7}\pard Bread\par} and the {\*\atrfstart 8}miller{\*\atrfend 8}{\*\atnid CD}{\*\atnauthor Cy Do}\chatn{\*\annotation{\*\atnref 8}\pard Flour\par}.\par}";
				wp.Select(0, 6);
				Bitmap before = UI.Screenshot(wp);
				wp.TerApplyComment(false, "Carl King", null, "Market day is Friday.", true);
				wp.Key(Keys.Control | Keys.Z);

				// The page shows what it showed before the comment: no box [CK1], the others [AB1] and [CD2].
				Bitmap after = UI.Screenshot(wp);
				Assert.DoesNotContain(Enumerable.Range(0, after.Height), y => Enumerable.Range(0, after.Width).Any(x => after.GetPixel(x, y) != before.GetPixel(x, y)));
			}
		}
	}
}
