using System.IO;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using ZenlaNia.Pdf;

namespace ZenlaNia.Garvetro.Controls.Wpf.Tests
{
	/// <summary>
	/// Small PDF documents made for the tests: one line of text per entry, one page per array.
	/// </summary>
	internal static class TestPdf
	{
		public static Document Create(params string[][] pages)
		{
			var builder = new PdfDocumentBuilder();
			var font = builder.AddStandard14Font(Standard14Font.Helvetica);
			foreach (var lines in pages)
			{
				var page = builder.AddPage(PageSize.A4);
				for (var i = 0; i < lines.Length; i++)
				{
					page.AddText(lines[i], 12, new PdfPoint(72, 760 - i * 20), font);
				}
			}
			return new Document(new MemoryStream(builder.Build()));
		}
	}
}
