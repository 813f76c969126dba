/*
 * Converts an RTF file, made fresh in each test, to PDF or XPS through
 * ZenlaNia.WordProcessing.Convert and checks the output. Every failure path is checked to leave no
 * target file behind. xUnit creates one instance per test, so the constructor makes a private
 * temporary folder and Dispose deletes it with its contents.
 */
using System;
using System.IO;
using System.Linq;

using Aspose.Words;

using UglyToad.PdfPig;

using Xunit;

namespace ZenlaNia.Tests.WordProcessing
{
	public class ConvertTests : IDisposable
	{
		/// <summary>
		/// The GUID makes the folder unique per instance, so tests running in parallel never share
		/// files.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "ZenlaNiaConvertTests-" + Guid.NewGuid().ToString("N"));

		public ConvertTests()
		{
			Directory.CreateDirectory(_folder);
		}

		public void Dispose() => Directory.Delete(_folder, true);

		private string MakeRtfFile()
		{
			var document = new Document();
			new DocumentBuilder(document).Write("Quarterly report\nSecond paragraph");
			var path = Path.Combine(_folder, "source.rtf");
			// The RTF text comes from RtfUtility.DocumentToRtf and is written as a plain text
			// file.
			File.WriteAllText(path, System.RtfUtility.DocumentToRtf(document));
			return path;
		}

		[Fact]
		public void FileToPdfWritesTheTextAsPdf()
		{
			var target = Path.Combine(_folder, "target.pdf");

			ZenlaNia.WordProcessing.Convert.FileToPdf(MakeRtfFile(), target);

			// Page texts are joined and double spaces folded, so spacing from text extraction
			// cannot break the match.
			using(var pdf = PdfDocument.Open(target))
				Assert.Contains("Quarterly report", string.Join(" ", pdf.GetPages().Select(page => page.Text)).Replace("  ", " "));
		}

		[Fact]
		public void FailedConversionDeletesTheTargetAndRethrows()
		{
			var target = Path.Combine(_folder, "target.xps");
			// The target exists beforehand, so the test shows that a failed conversion deletes it
			// instead of leaving the old content.
			File.WriteAllText(target, "old content");

			// The document stand-in writes no XPS, so this conversion fails after the target was opened.
			Assert.Throws<NotSupportedException>(() => ZenlaNia.WordProcessing.Convert.FileToXps(MakeRtfFile(), target));
			Assert.False(File.Exists(target));
		}

		[Fact]
		public void MissingSourceLeavesNoTarget()
		{
			var target = Path.Combine(_folder, "missing.pdf");

			// A missing source must throw and leave no target file.
			Assert.Throws<FileNotFoundException>(() => ZenlaNia.WordProcessing.Convert.FileToPdf(Path.Combine(_folder, "none.rtf"), target));
			Assert.False(File.Exists(target));
		}
	}
}
