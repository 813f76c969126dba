using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>Files opened as the print form opens them, and what it shows, prints and saves of them.</summary>
	public partial class WordProcessorReadTests
	{
		/// <summary>The file's bytes, written to a file of the name given (in a folder of its own), opened by a print form in page mode, which deletes the file once read.</summary>
		internal static void OpenInPrintForm(byte[] content, string name, Action<PrintForm, WordProcessorControl> test)
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wpopened" + Guid.NewGuid().ToString("N"))).FullName, file = Path.Combine(folder, name);
			File.WriteAllBytes(file, content);
			using (var owner = new Form())
			using (var form = new PrintForm(owner, new FileInfo(file)) { Size = new Size(900, 600) })
			{
				var editor = PrintFormTests.Descendants(form).OfType<WordProcessorControl>().Single();
				editor.TerSetFlags6(true, 512); // the evaluation copy's message box stays hidden
				form.Show();
				Assert.True(UI.PumpUntil(() => !File.Exists(file)));
				test(form, editor);
			}
			Directory.Delete(folder, true);
		}

		/// <summary>The same for a file of the extension given, where the test reads the word processor alone.</summary>
		internal static void OpenInPrintForm(byte[] content, string extension, Action<WordProcessorControl> test)
		{
			OpenInPrintForm(content, "opened" + extension, (form, editor) => test(editor));
		}

		/// <summary>The bands of rows with ink on the page shown (between its border lines), each as top and rightmost ink.</summary>
		private static List<int[]> InkRows(Bitmap shot)
		{
			var rows = new List<int[]>();
			int border = Enumerable.Range(40, shot.Width - 40).First(x => shot.GetPixel(x, shot.Height / 2).GetBrightness() < 0.4);
			for (int y = 20; y < shot.Height - 20; y++)
			{
				int right = Enumerable.Range(40, border - 40).LastOrDefault(x => shot.GetPixel(x, y).GetBrightness() < 0.4);
				if (right == 0) continue;
				if (rows.Count > 0 && rows[rows.Count - 1][2] == y - 1) rows[rows.Count - 1] = new[] { rows[rows.Count - 1][0], Math.Max(right, rows[rows.Count - 1][1]), y };
				else rows.Add(new[] { y, right, y });
			}
			return rows;
		}

		[Fact]
		public void EvenPageFootersSavedAndOpenedAgain_StandOnPageTwo()
		{
			string rtf = @"{\rtf1\ansi\facingp{\fonttbl{\f0 Arial;}}{\footerr Odd footer\par}{\footerl Even footer\par}\pard Body one\page Body two\par}";
			OpenInPrintForm(System.Text.Encoding.ASCII.GetBytes(rtf), ".rtf", wp =>
			{
				string saved = Path.Combine(Path.GetTempPath(), "wpopened-saved" + Guid.NewGuid().ToString("N") + ".rtf");
				wp.SaveFile(false, saved);
				wp.ReadTerFile(saved);
				File.Delete(saved);
				Assert.Equal((char)8, wp.text[wp.PageInfo[1].ftr.FirstLine].txt[0]);
			});
		}

		[Fact]
		public void ADocxParagraphsExactLineSpacing_WinsOverTheDefaultsPercentage()
		{
			string styles = "<?xml version=\"1.0\"?><w:styles xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:docDefaults><w:pPrDefault><w:pPr>"
				+ "<w:spacing w:after=\"160\" w:line=\"259\" w:lineRule=\"auto\"/></w:pPr></w:pPrDefault></w:docDefaults></w:styles>";
			string body = "<w:p><w:pPr><w:spacing w:line=\"600\" w:lineRule=\"exact\"/></w:pPr><w:r><w:t>Spaced</w:t><w:br/><w:t>lines</w:t></w:r></w:p>";
			OpenInPrintForm(Docx(body, "word/styles.xml", styles), ".docx", wp =>
				Assert.Equal(wp.draw.TwipsToScrY(600), wp.draw.ScrLineHeight(UI.LineOf(wp, "Spaced"), true)));
		}

		[Fact]
		public void ACapsRun_IsShownAsWideAsTheSameWordTypedInCapitals()
		{
			string rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pard {\caps capsword}\par CAPSWORD\par}";
			OpenInPrintForm(System.Text.Encoding.ASCII.GetBytes(rtf), ".rtf", wp =>
			{
				List<int[]> rows = InkRows(UI.Screenshot(wp));
				Assert.Equal(rows[1][1], rows[0][1]);
			});
		}

		[Fact]
		public void ADocxEndnote_StandsOnceAfterTheText()
		{
			string body = "<w:p><w:r><w:t xml:space=\"preserve\">Body with a note</w:t></w:r><w:r><w:endnoteReference w:id=\"1\"/></w:r></w:p><w:p><w:r><w:t>Last line</w:t></w:r></w:p>";
			string notes = "<?xml version=\"1.0\"?><w:endnotes xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:endnote w:id=\"1\"><w:p><w:r><w:t xml:space=\"preserve\"> End text.</w:t></w:r></w:p></w:endnote></w:endnotes>";
			OpenInPrintForm(Docx(body, "word/endnotes.xml", notes), ".docx", wp =>
			{
				// The body's two lines (the first with the note's mark alone), and the note with its number below them.
				Assert.Equal(3, InkRows(UI.Screenshot(wp)).Count);
			});
		}
	}
}
