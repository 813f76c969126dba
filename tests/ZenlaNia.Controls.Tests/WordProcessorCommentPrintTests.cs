using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>
	/// Comment boxes of the word processor: printed beside the text, the first print after a load as the next, gone
	/// again when the comment is undone or another document is loaded.
	/// </summary>
	public partial class WordProcessorInputTests
	{
		private const string TwoComments = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Market day is near. The {\*\atrfstart 7}baker{\*\atrfend 7}{\*\atnid AB}{\*\atnauthor Al Bo}\chatn{\*\annotation{\*\atnref 7}\pard Bread\par} and the {\*\atrfstart 8}miller{\*\atrfend 8}{\*\atnid CD}{\*\atnauthor Cy Do}\chatn{\*\annotation{\*\atnref 8}\pard Flour\par}.\par}";

		/// <summary>The first page of the document printed through the control's print document.</summary>
		private static Bitmap PrintedFirstPage(Wp wp)
		{
			var preview = new PreviewPrintController();
			PrintDocument doc = wp.TerPrintPreviewDlg().Document;
			doc.PrintController = preview;
			doc.Print();
			return (Bitmap)preview.GetPreviewPageInfo()[0].Image;
		}

		/// <summary>The control in page mode and print view, where the comment boxes stand beside the page.</summary>
		private static (Form Form, Wp Wp) ShowPrintView()
		{
			var form = new Form { Size = new Size(900, 500) };
			var wp = new Wp { Dock = DockStyle.Fill };
			wp.BeginInit();
			wp.PageMode = wp.PrintViewMode = true;
			wp.EndInit();
			wp.TerFlags6 |= 512;
			form.Controls.Add(wp);
			form.Show();
			return (form, wp);
		}

		private static bool SameRows(Bitmap a, Bitmap b, int height)
		{
			return !Enumerable.Range(0, height).Any(y => Enumerable.Range(0, a.Width).Any(x => a.GetPixel(x, y) != b.GetPixel(x, y)));
		}

		[Fact]
		public void APrintedCommentBoxStandsInTheRightMarginBesideLinesThatFillTheColumn()
		{
			var (form, wp) = Show("");
			using (form)
			{
				string line = "The miller and the baker were stacking them in rows by the door of the mill. ";
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Some {\*\atrfstart 7}noted{\*\atrfend 7} text{\*\atnid JD}{\*\atnauthor John Doe}\chatn{\*\annotation{\*\atnref 7}\pard Check this\par}. " + line + line + line + @"\par}";

				// The box's pale fill behind its text (the anchor's is at the left) begins right of the ends of the body's lines below the box.
				Bitmap page = PrintedFirstPage(wp);
				Func<Color, bool> fill = c => c.R > 240 && c.G > 240 && c.B > 190 && c.B < 235;
				var box = (from x in Enumerable.Range(page.Width / 3, page.Width * 2 / 3) from y in Enumerable.Range(0, page.Height / 4) where fill(page.GetPixel(x, y)) select new Point(x, y)).ToList();
				int left = box.Min(p => p.X), below = box.Max(p => p.Y) + 8;
				Assert.DoesNotContain(Enumerable.Range(below, page.Height / 4 - below), y => Enumerable.Range(left, page.Width - left).Any(x => page.GetPixel(x, y).GetBrightness() < 0.4));
			}
		}

		[Fact]
		public void TheFirstPrintAfterALoadDrawsTheCommentBoxesAsTheNextPrintDoes()
		{
			var (form, wp) = Show("");
			using (form)
			{
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Some {\*\atrfstart 7}noted{\*\atrfend 7} text{\*\atnid JD}{\*\atnauthor John Doe}\chatn{\*\annotation{\*\atnref 7}\pard Check this comment, which is long enough to wrap in its box\par}.\par}";

				// The box's outline, its small font and its wrapped lines one below the other, as the second print has them.
				Bitmap first = PrintedFirstPage(wp), second = PrintedFirstPage(wp);
				Assert.True(SameRows(first, second, first.Height / 4));
			}
		}

		[Fact]
		public void AnAddedCommentUndoneWithCtrlZLeavesNoBoxOnThePage()
		{
			var (form, wp) = ShowPrintView();
			using (form)
			{
				wp.Rtf = TwoComments;
				wp.Select(0, 6);
				Bitmap before = UI.Screenshot(wp);
				wp.TerApplyComment(false, "Carl King", null, "Market day is Friday.", true);
				wp.Key(Keys.Control | Keys.Z);

				// The page shows what it showed before the comment: no box [CK1], the others [AB1] and [CD2].
				Bitmap after = UI.Screenshot(wp);
				Assert.True(SameRows(before, after, after.Height));
			}
		}

		[Fact]
		public void ADocumentLoadedInPlaceOfAnotherShowsOnlyItsOwnCommentBoxes()
		{
			var (form, wp) = ShowPrintView();
			using (form)
			{
				string rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\margr2880\pard Some text.\par\pard A second {\*\atrfstart 8}line{\*\atrfend 8}{\*\atnid EF}{\*\atnauthor Ed Fo}\chatn{\*\annotation{\*\atnref 8}\pard New note\par} here.\par}";
				wp.Rtf = rtf;
				Bitmap before = UI.Screenshot(wp);
				wp.Rtf = TwoComments;
				wp.Rtf = rtf;

				// The page shows what it showed the first time: the one box [EF1] beside its line, none of the other document's.
				Bitmap after = UI.Screenshot(wp);
				Assert.True(SameRows(before, after, after.Height));
			}
		}
	}
}
