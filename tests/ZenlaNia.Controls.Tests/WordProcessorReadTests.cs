/*
 * Hosts the control in a shown form and checks what it reads. This covers an RTF fixture's
 * character, paragraph, table and margin formats, painting checked by scanning screenshot pixels,
 * a stray closing brace, DOCX packages built in memory, and a file whose content is not RTF. Show
 * places the form at the screen's corner and pumps messages for 200 ms before a test runs. Docx
 * writes the minimal package parts around whatever body and extra parts a test gives it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The word processor hosted in a window, and what it reads: RTF, DOCX and other files.</summary>
	public partial class WordProcessorReadTests
	{
		/// <summary>An RTF with bold, italic, red 14 pt, a centred and an indented paragraph, a 2x2 table and margins.</summary>
		private const string Fixture =
			"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}{\\colortbl;\\red255\\green0\\blue0;}" +
			"\\margl1800\\margr1440\\margt1080\\margb720" +
			"\\pard\\plain Plain {\\b bold} {\\i italic} {\\cf1\\fs28 red}\\par" +
			"\\pard\\qc Centred\\par" +
			"\\pard\\li720\\ri360\\fi-360 Indented\\par" +
			"\\trowd\\cellx3000\\cellx6000\\pard\\intbl A1\\cell B1\\cell\\row" +
			"\\trowd\\cellx3000\\cellx6000\\pard\\intbl A2\\cell B2\\cell\\row" +
			"\\pard After\\par}";

		/// <summary>Shows a word processor in a form at the screen's corner; the evaluation box is kept off.</summary>
		private static Form Show(out WordProcessorControl wp)
		{
			var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(500, 360) };
			wp = new WordProcessorControl { Dock = DockStyle.Fill };
			wp.TerSetFlags6(true, 512);
			form.Controls.Add(wp);
			form.Show();
			UI.Pump(200);
			return form;
		}

		[Fact]
		public void ATextOfTwoParagraphsIsPaintedInTwoRows()
		{
			WordProcessorControl wp;
			using (Form form = Show(out wp))
			{
				Assert.True(wp.IsHandleCreated);
				wp.Text = "Hello\nWorld";
				using (Bitmap shot = UI.Screenshot(wp))
				{
					// Rows with dark pixels, grouped into bands separated by rows without any.
					int bands = 0;
					bool inBand = false;
					// The scan leaves out the bottom 20 rows and the right 30 columns. A pixel
					// with brightness below 0.4 counts as ink.
					for (int y = 0; y < shot.Height - 20; y++)
					{
						bool ink = false;
						for (int x = 0; x < shot.Width - 30 && !ink; x++) ink = shot.GetPixel(x, y).GetBrightness() < 0.4;
						// A band is counted where an inked row follows a row without ink, so
						// "Hello" and "World" on separate rows give exactly two bands.
						if (ink && !inBand) bands++;
						inBand = ink;
					}
					Assert.Equal(2, bands);
				}
				Assert.Equal("Hello\nWorld", wp.Text);
			}
		}

		[Fact]
		public void AClosingBraceLeftOverAfterTheDocumentEndsReadingWithoutAnException()
		{
			WordProcessorControl wp;
			using (Form form = Show(out wp))
			{
				// This flag is set before loading. Reading stops at the brace that closes the
				// document, so "Two" in the group after it never becomes text.
				wp.TerSetFlags3(true, 2048);
				wp.Rtf = "{\\rtf1 One\\par}}{Two\\par}";
				Assert.Equal("One", wp.Text);
			}
		}

		[Fact]
		public void AnRtfGivesItsFormatsParagraphsTableAndMargins_AndItsRedIsPainted()
		{
			WordProcessorControl wp;
			using (Form form = Show(out wp))
			{
				wp.Rtf = Fixture;
				// Table cells follow each other in Text, separated by tabs.
				Assert.StartsWith("Plain bold italic red\nCentred\nIndented\nA1\tB1\t", wp.Text);

				string face;
				int points, style;
				// In "Plain bold italic red", "bold" starts at column 6, "italic" at 11 and "red"
				// at 18. Each format is therefore read at the first character of its run.
				int line = UI.LineOf(wp, "bold");
				wp.GetFontInfo(wp.TerGetCurFont(line, 6), out face, out points, out style);
				Assert.Equal((int)CharacterStyles.Bold, style);
				wp.GetFontInfo(wp.TerGetCurFont(line, 11), out face, out points, out style);
				Assert.Equal((int)CharacterStyles.Italic, style);
				int red = wp.TerGetCurFont(line, 18);
				wp.GetFontInfo(red, out face, out points, out style);
				Color color, back;
				wp.TerGetTextColor(red, out color, out back);
				// \fs28 counts half points, which gives 14 pt.
				Assert.Equal(14, points);
				Assert.Equal(Color.Red.ToArgb(), color.ToArgb());

				int left, right, first, tab, sty, aux, shading, pflags, before, after, between, flags;
				wp.TerGetParaInfo(UI.LineOf(wp, "Centred"), out left, out right, out first, out tab, out sty, out aux, out shading, out pflags, out before, out after, out between, out flags);
				// The centred paragraph must have 1 in the low two bits of its flags.
				Assert.Equal(1, flags & 3);
				wp.TerGetParaInfo(UI.LineOf(wp, "Indented"), out left, out right, out first, out tab, out sty, out aux, out shading, out pflags, out before, out after, out between, out flags);
				// li720, ri360 and fi-360 come back unchanged, with the first-line indent
				// negative.
				Assert.Equal(new[] { 720, 360, -360 }, new[] { left, right, first });

				int a1 = UI.LineOf(wp, "A1"), b2 = UI.LineOf(wp, "B2");
				Assert.Equal(1, wp.TerGetTableLevel(a1));
				int row, prev, next, width, border, rowSpan, colSpan, cellFlags;
				// B2's cell runs from cellx3000 to cellx6000, so its width is 3000. B2 is in a
				// different \row group from A1, so its row must differ from A1's.
				wp.TerGetCellInfo(wp.text[b2].cid, out row, out prev, out next, out width, out border, out shading, out rowSpan, out colSpan, out cellFlags);
				Assert.Equal(3000, width);
				Assert.NotEqual(wp.cell[wp.text[a1].cid].row, row);

				int mLeft, mRight, mTop, mBottom, header, footer;
				wp.TerGetMarginEx(0, out mLeft, out mRight, out mTop, out mBottom, out header, out footer);
				// The margins of section 0 come back in twips as the RTF set them.
				Assert.Equal(new[] { 1800, 1440, 1080, 720 }, new[] { mLeft, mRight, mTop, mBottom });

				using (Bitmap shot = UI.Screenshot(wp))
				{
					int redPixels = 0;
					for (int y = 0; y < shot.Height; y++)
						for (int x = 0; x < shot.Width; x++)
						{
							Color c = shot.GetPixel(x, y);
							// A pixel counts as red only if it is strongly red with little green
							// or blue. More than 5 such pixels show that the red run was painted
							// in its colour.
							if (c.R > 180 && c.G < 80 && c.B < 80) redPixels++;
						}
					Assert.True(redPixels > 5, redPixels + " red pixels");
				}
			}
		}

		/// <summary>A .docx package holding one paragraph with a bold run.</summary>
		private static byte[] Docx()
		{
			// "Plain " keeps its trailing space through xml:space="preserve", so the text reads
			// "Plain Bold".
			return Docx("<w:p><w:r><w:t xml:space=\"preserve\">Plain </w:t></w:r><w:r><w:rPr><w:b/></w:rPr><w:t>Bold</w:t></w:r></w:p>");
		}

		/// <summary>A .docx package of the body given, with the other parts given (name, then content).</summary>
		private static byte[] Docx(string body, params string[] parts)
		{
			using (var stream = new MemoryStream())
			{
				// The archive leaves the stream open. Disposing the archive finishes writing it,
				// so ToArray has to come after the inner using.
				using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
				{
					Action<string, string> add = (name, xml) =>
					{
						// Each part is written as UTF-8 without a byte order mark.
						using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(xml);
					};
					add("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
					add("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
					add("word/document.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:v=\"urn:schemas-microsoft-com:vml\"><w:body>" + body + "</w:body></w:document>");
					// The extra parts are read in pairs of name and content; a trailing name
					// without content is skipped.
					for (int i = 0; i + 1 < parts.Length; i += 2) add(parts[i], parts[i + 1]);
				}
				return stream.ToArray();
			}
		}

		[Fact]
		public void ADocxControlIsShownAsTheWindowsFormsControlOfItsClass_WithItsState()
		{
			// The paragraph holds a control that document.xml.rels resolves through rId6 to a
			// control part, whose property bag gives a caption and a value of 1. The shape is 90
			// pt wide.
			byte[] docx = Docx("<w:p><w:r><w:t>Box:</w:t></w:r><w:r><w:object><v:shape id=\"s1\" style=\"width:90pt;height:18pt\"/>"
				+ "<w:control r:id=\"rId6\" w:name=\"CheckBox1\" w:shapeid=\"s1\"/></w:object></w:r></w:p>",
				"word/_rels/document.xml.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId6\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/control\" Target=\"activeX/activeX1.xml\"/></Relationships>",
				"word/activeX/activeX1.xml", "<?xml version=\"1.0\"?><ax:ocx ax:classid=\"{8BD21D40-EC42-11CE-9E0D-00AA006002F3}\" ax:persistence=\"persistPropertyBag\" xmlns:ax=\"http://schemas.microsoft.com/office/2006/activeX\">"
				+ "<ax:ocxPr ax:name=\"Caption\" ax:value=\"Agree\"/><ax:ocxPr ax:name=\"Value\" ax:value=\"1\"/></ax:ocx>");
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".docx");
			File.WriteAllBytes(file, docx);
			try
			{
				using (var wp = new WordProcessorControl())
				{
					wp.CreateControl();
					wp.ReadTerFile(file);
					// The control must appear as the only CheckBox child, with the part's caption
					// and its checked state.
					var box = wp.Controls.OfType<System.Windows.Forms.CheckBox>().Single();
					Assert.Equal("Agree", box.Text);
					Assert.True(box.Checked);
					// 90 pt at 72 points and 1440 twips per inch is 90 * 20 = 1800 twips. That is
					// the width of the object character at column 4, just after "Box:".
					Assert.Equal(1440 * 90 / 72, wp.TerFont[wp.TerGetCurFont(0, 4)].PictWidth);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ADocxLoadsWithItsTextAndBold_AndAFileThatIsNoRtfIsReadAsText()
		{
			string docx = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".docx");
			// This file has an .rtf extension and starts with a brace, but its content is not RTF.
			string other = Path.ChangeExtension(docx, ".rtf");
			File.WriteAllBytes(docx, Docx());
			File.WriteAllText(other, "{not rtf} just text");
			try
			{
				using (var wp = new WordProcessorControl())
				{
					wp.CreateControl();
					wp.ReadTerFile(docx);
					Assert.Equal("Plain Bold", wp.Text);
					string face;
					int points, style;
					// In "Plain Bold", column 7 lies inside "Bold" and column 1 inside "Plain".
					// Only the bold bit of the style is compared.
					wp.GetFontInfo(wp.TerGetCurFont(0, 7), out face, out points, out style);
					Assert.Equal((int)CharacterStyles.Bold, style & (int)CharacterStyles.Bold);
					wp.GetFontInfo(wp.TerGetCurFont(0, 1), out face, out points, out style);
					Assert.Equal(0, style & (int)CharacterStyles.Bold);

					wp.ReadTerFile(other);
					// The file is read as plain text, and its braces stay in the text.
					Assert.Equal("{not rtf} just text", wp.Text);
				}
			}
			finally
			{
				File.Delete(docx);
				File.Delete(other);
			}
		}
	}
}
