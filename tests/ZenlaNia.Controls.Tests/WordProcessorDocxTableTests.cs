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
		/// <summary>The print form showing the DOCX given, written to a file of the name given, which the form deletes once it has read it.</summary>
		private static void WithDocxInPrintForm(byte[] docx, string name, Action<PrintForm, WordProcessorControl> test)
		{
			string file = Path.Combine(Path.GetTempPath(), name);
			File.WriteAllBytes(file, docx);
			using (var owner = new Form())
			using (var form = new PrintForm(owner, new FileInfo(file)))
			{
				var editor = PrintFormTests.Descendants(form).OfType<WordProcessorControl>().Single();
				editor.TerSetFlags6(true, 512); // the evaluation copy's message box stays hidden
				form.Show();
				Assert.True(UI.PumpUntil(() => !File.Exists(file)));
				test(form, editor);
			}
		}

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
			string table = "<w:tbl>" + Grid + "<w:tr><w:tc><w:tcPr><w:tcW w:w=\"3000\" w:type=\"dxa\"/><w:shd w:val=\"clear\" w:color=\"auto\" w:fill=\"D9E2F3\"/></w:tcPr><w:p><w:r><w:t>Head</w:t></w:r></w:p></w:tc>"
				+ "<w:tc><w:p><w:r><w:t>Plain</w:t></w:r></w:p></w:tc></w:tr></w:tbl><w:p/>";
			WithDocxInPrintForm(Docx(table), "wpdocx-shading.docx", (form, editor) =>
			{
				using (Bitmap shot = UI.Screenshot(editor))
					Assert.True(HasColor(shot, Color.FromArgb(0xD9, 0xE2, 0xF3)));
				Assert.Contains(@"\clcbpat", editor.Rtf);
			});
		}
	}
}
