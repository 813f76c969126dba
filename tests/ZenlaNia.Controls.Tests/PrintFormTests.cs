/*
 * Opens the print form over an owner form with an RTF text and runs each test only once that text
 * has loaded. WithPrintForm is the entry point the print tests share: it finds the form's single
 * WordProcessorControl, shows the form and pumps messages until the expected text appears. The
 * other helpers walk child controls and find toolbar items by their tool key. Printed output goes
 * through a PreviewPrintController set on editor.prt, so pages can be checked as images.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The print form as a host opens it: an RTF text shown in page mode with its toolbar.</summary>
	public class PrintFormTests
	{
		private const string ThreePages = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs24 Page one\\page Page two\\page Page three\\par}";

		/// <summary>The print form shown with the RTF, once its editor shows the text shown: the RTF is loaded then.</summary>
		internal static void WithPrintForm(string rtf, Action<PrintForm, WordProcessorControl> test, string shown = "Page three")
		{
			// The owner and the print form are disposed when the test returns, even when it
			// throws.
			using (var owner = new Form())
			using (var form = new PrintForm(owner, rtf))
			{
				var editor = Descendants(form).OfType<WordProcessorControl>().Single();
				editor.TerSetFlags6(true, 512); // the evaluation copy's message box stays hidden
				Assert.DoesNotContain(shown, editor.Text); // a text the empty editor shows would not wait for the load, which comes on the start timer's tick
				form.Show();
				// The test fails here when PumpUntil returns false, instead of running on an
				// editor that never got the text.
				Assert.True(UI.PumpUntil(() => editor.Text.Contains(shown)));
				test(form, editor);
			}
		}

		/// <summary>
		/// Depth first, each parent before its children; the walk is lazy, so a caller taking the
		/// first match stops it early.
		/// </summary>
		internal static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
		{
			foreach (Control child in control.Controls)
			{
				yield return child;
				foreach (var grandChild in Descendants(child)) yield return grandChild;
			}
		}

		internal static ToolStripItem ToolbarButton(PrintForm form, string key)
		{
			// Each ToolStripItem's Tag holds its toolbar tool; First throws when no item has that
			// key.
			return Descendants(form).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => (item.Tag as ToolBase)?.Key == key);
		}

		/// <summary>
		/// Samples every second pixel in both directions; one darker than 0.4 brightness counts as
		/// ink, so a blank white page returns false.
		/// </summary>
		private static bool HasInk(Bitmap page)
		{
			for (int y = 0; y < page.Height; y += 2)
				for (int x = 0; x < page.Width; x += 2)
					if (page.GetPixel(x, y).GetBrightness() < 0.4) return true;
			return false;
		}

		[Fact]
		public void TheFormShowsTheTextAndItsPrintButtonPrintsEachPage()
		{
			WithPrintForm(ThreePages, (form, editor) =>
			{
				Assert.True(form.Visible && editor.TerArg.PageMode);
				var preview = new PreviewPrintController();
				editor.prt.PrintController = preview;
				// The Print button prints straight through the preview controller, with no dialog
				// to answer.
				ToolbarButton(form, "Print").PerformClick();
				var pages = preview.GetPreviewPageInfo();
				Assert.Equal(3, pages.Length);
				// Every page image must carry dark pixels, so a page rendered blank fails.
				Assert.All(pages, page => Assert.True(HasInk((Bitmap)page.Image)));
			});
		}

		[Fact]
		public void TheToolbarsBoldButtonTogglesBoldOnTheSelection()
		{
			WithPrintForm(ThreePages, (form, editor) =>
			{
				var bold = ToolbarButton(form, "FormatBold");
				editor.Select(0, 4);
				bold.PerformClick();
				// The selection is set again before reading, so Bold is read over exactly the four
				// letters of 'Page'.
				editor.Select(0, 4);
				Assert.True(editor.Selection.Bold);
				bold.PerformClick();
				editor.Select(0, 4);
				Assert.False(editor.Selection.Bold);
			});
		}

		[Fact]
		public void TheViewAndInsertCommandsShowMarksHiddenTextAndTheRulerAndAddAPageAndItsNumber()
		{
			WithPrintForm(ThreePages, (form, editor) =>
			{
				foreach (var key in new[] { "ViewShowParagraphMarker", "ViewShowHiddenText", "ViewRuler" })
					form.PerformCommand(key);
				Assert.True(editor.TerMenuSelect2(692) && editor.TerMenuSelect2(686) && editor.TerMenuSelect2(680));
				form.PerformCommand("ViewShowParagraphMarker");
				Assert.False(editor.TerMenuSelect2(692));

				// An empty selection before 'one' puts the break inside the first page, so three
				// pages become four.
				editor.Select(editor.Text.IndexOf("one"), 0);
				form.PerformCommand("InsertPageBreak");
				form.PerformCommand("InsertPageNumber");
				int pages, current;
				editor.TerGetPageCount(out pages, out current);
				Assert.Equal(4, pages);
				// \chpgn is the RTF page-number field, so the inserted number is kept in the saved
				// RTF.
				Assert.Contains("\\chpgn", editor.Rtf);
			});
		}
	}
}
