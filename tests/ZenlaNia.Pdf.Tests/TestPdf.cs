using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZenlaNia.Pdf;

namespace ZenlaNia.Pdf.Tests
{
	/// <summary>Input files: the sample article, a hand-written PDF for what PdfPig's writer cannot make, fixtures.</summary>
	internal static class TestPdf
	{
		public static string Fixture(string name)
		{
			// CodeBase, not Location: the test runner may run a shadow copy that lacks the fixture files.
			return Path.Combine(Path.GetDirectoryName(new Uri(typeof(TestPdf).Assembly.CodeBase).LocalPath), "Fixtures", name);
		}

		public static Document OpenSample()
		{
			var document = new Document(new MemoryStream(PdfExample.SamplePdf.Build()));
			document.Enable();
			return document;
		}

		/// <summary>One A4 page with the lines in Helvetica 11.</summary>
		public static Document OpenText(params string[] lines)
		{
			var builder = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
			var font = builder.AddStandard14Font(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica);
			var page = builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4);
			for (int i = 0; i < lines.Length; i++)
				page.AddText(lines[i], 11, new UglyToad.PdfPig.Core.PdfPoint(60, 760 - 14 * i), font);
			var document = new Document(new MemoryStream(builder.Build()));
			document.Enable();
			return document;
		}

		/// <summary>
		/// Three empty pages, the catalog entries given (e.g. /PageLabels, /ViewerPreferences), with a correct
		/// cross-reference table.
		/// </summary>
		public static byte[] Handmade(string catalogEntries)
		{
			var objects = new List<string>
			{
				"<< /Type /Catalog /Pages 2 0 R " + catalogEntries + " >>",
				"<< /Type /Pages /Kids [3 0 R 4 0 R 5 0 R] /Count 3 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] >>",
			};

			var pdf = new StringBuilder("%PDF-1.4\n");
			var offsets = new List<int>();
			for (int i = 0; i < objects.Count; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}

			int xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
			foreach (var offset in offsets)
				pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
			pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			return Encoding.ASCII.GetBytes(pdf.ToString());
		}
	}
}
