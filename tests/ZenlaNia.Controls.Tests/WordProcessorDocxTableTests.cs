/*
 * Opens DOCX packages through OpenInPrintForm and checks that table cell shading and borders reach
 * both the painted screen and the RTF the editor saves. It also checks that Export proposes the
 * opened file's name with the saved format's extension. HasColor scans a screenshot for an exact
 * pixel colour, and Grid gives every table two columns of 3000 twips.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>A DOCX opened in the print form, as a host hands it a file: its table's shading and lines, the name Export proposes.</summary>
	public partial class WordProcessorReadTests
	{
		/// <summary>
		/// Scans row by row and returns at the first exact ARGB match, so a colour blended by
		/// antialiasing does not count.
		/// </summary>
		private static bool HasColor(Bitmap shot, Color color)
		{
			for (int y = 0; y < shot.Height; y++)
				for (int x = 0; x < shot.Width; x++)
					if (shot.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
			return false;
		}

		private const string Grid = "<w:tblGrid><w:gridCol w:w=\"3000\"/><w:gridCol w:w=\"3000\"/></w:tblGrid>";

		[Fact]
		public void ADocxCellsShading_IsShownAndSaved()
		{
			// Only the first cell has clear shading with fill D9E2F3. That exact colour must
			// appear on screen, and a cell background control word must appear in the saved RTF.
			string table = "<w:tbl>" + Grid + "<w:tr><w:tc><w:tcPr><w:tcW w:w=\"3000\" w:type=\"dxa\"/><w:shd w:val=\"clear\" w:color=\"auto\" w:fill=\"D9E2F3\"/></w:tcPr><w:p><w:r><w:t>Head</w:t></w:r></w:p></w:tc>"
				+ "<w:tc><w:p><w:r><w:t>Plain</w:t></w:r></w:p></w:tc></w:tr></w:tbl><w:p/>";
			OpenInPrintForm(Docx(table), "shaded.docx", (form, editor) =>
			{
				using (Bitmap shot = UI.Screenshot(editor))
					Assert.True(HasColor(shot, Color.FromArgb(0xD9, 0xE2, 0xF3)));
				Assert.Contains(@"\clcbpat", editor.Rtf);
			});
		}

		[Fact]
		public void ADocxTablesLinesFromItsStyle_AndACellsOwn_AreShownAndSaved()
		{
			// Every side of the style's borders is single with w:sz 4, in eighths of a point,
			// which is half a point.
			string side = "w:val=\"single\" w:sz=\"4\" w:space=\"0\" w:color=\"auto\"/>";
			string styles = "<?xml version=\"1.0\"?><w:styles xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:style w:type=\"table\" w:styleId=\"TableGrid\"><w:name w:val=\"Table Grid\"/><w:tblPr><w:tblBorders>"
				+ string.Concat(new[] { "top", "left", "bottom", "right", "insideH", "insideV" }.Select(s => "<w:" + s + " " + side)) + "</w:tblBorders></w:tblPr></w:style></w:styles>";
			string table = "<w:tbl><w:tblPr><w:tblStyle w:val=\"TableGrid\"/></w:tblPr>" + Grid + "<w:tr><w:tc><w:p><w:r><w:t>A1</w:t></w:r></w:p></w:tc>"
				+ "<w:tc><w:tcPr><w:tcBorders><w:top w:val=\"single\" w:sz=\"24\" w:color=\"FF0000\"/></w:tcBorders></w:tcPr><w:p><w:r><w:t>B1</w:t></w:r></w:p></w:tc></w:tr></w:tbl><w:p/>";
			OpenInPrintForm(Docx(table, "word/styles.xml", styles), "borders.docx", (form, editor) =>
			{
				tc.StrCell a1 = editor.cell[editor.text[UI.LineOf(editor, "A1")].cid], b1 = editor.cell[editor.text[UI.LineOf(editor, "B1")].cid];
				// A1 keeps the style's lines: half a point is 10 twips on each of its four sides,
				// and its border field reads 15.
				Assert.Equal(new[] { 15, 10, 10, 10, 10 }, new[] { a1.border }.Concat(a1.BorderWidth));
				// B1's own top of w:sz 24 is 3 points, or 60 twips, while its next side keeps the
				// style's 10.
				Assert.Equal(new[] { 60, 10 }, new[] { b1.BorderWidth[0], b1.BorderWidth[1] });
				using (Bitmap shot = UI.Screenshot(editor))
					Assert.True(HasColor(shot, Color.Red));
				// The style's bottom line is saved as a single 10-twip cell border.
				Assert.Contains(@"\clbrdrb\brdrs\brdrw10", editor.Rtf);
			});
		}

		[Fact]
		public void ExportOfAnOpenedDocx_ProposesItsNameWithTheExtensionOfTheFormatItSaves()
		{
			OpenInPrintForm(Docx(), "report.docx", (form, editor) =>
			{
				string proposed = null;
				using (var timer = new Timer { Interval = 100 })
				{
					// Mono's file dialog is a form of its own: the name in its file name box is read, and it is cancelled.
					timer.Tick += (s, ev) =>
					{
						// Until a form whose type is nested in CommonDialog is open, the tick does
						// nothing.
						Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(CommonDialog));
						if (dialog == null) return;
						proposed = PrintFormTests.Descendants(dialog).OfType<ComboBox>().Select(box => box.Text).FirstOrDefault(text => text.StartsWith("report"));
						// Cancelling closes the dialog, so the Export command returns and the
						// timer's using block ends.
						dialog.CancelButton.PerformClick();
					};
					timer.Start();
					form.PerformCommand("Export");
				}
				// The opened name report.docx is proposed with .rtf, the extension of the format
				// Export writes.
				Assert.Equal("report.rtf", proposed);
			});
		}
	}
}
