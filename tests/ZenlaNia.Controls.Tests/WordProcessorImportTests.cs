/*
 * Reads DOCX packages and RTF into the control and checks how text boxes, list levels, old-style
 * list continuations and bound content controls come out in the parsed tables and text. ReadDocx
 * writes the package to a randomly named temp file, creates the control's handle, and reads the
 * file. It deletes the file whether or not the read throws, and returns the control for the caller
 * to dispose.
 */
using System.IO;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorReadTests
	{
		/// <summary>The control with the .docx package read from a file.</summary>
		private static WordProcessorControl ReadDocx(byte[] docx)
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".docx");
			File.WriteAllBytes(file, docx);
			try
			{
				var wp = new WordProcessorControl();
				wp.CreateControl();
				wp.ReadTerFile(file);
				return wp;
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ADocxTextBox_DrawnLegacyOrBothAsAlternatives_IsReadIntoItsFrameWithItsText()
		{
			const string content = "<w:txbxContent><w:p><w:r><w:t>Box text here</w:t></w:r></w:p></w:txbxContent>";
			// The DrawingML box stands 914400 EMU, one inch, from the column and measures 1828800
			// by 457200 EMU, two inches by half an inch.
			string drawing = "<w:drawing xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\""
				+ " xmlns:wps=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\"><wp:anchor><wp:positionH relativeFrom=\"column\"><wp:posOffset>914400</wp:posOffset></wp:positionH>"
				+ "<wp:extent cx=\"1828800\" cy=\"457200\"/><a:graphic><a:graphicData><wps:wsp><wps:txbx>" + content + "</wps:txbx></wps:wsp></a:graphicData></a:graphic></wp:anchor></w:drawing>";
			// The VML box gives the same place and size in points: 72pt from the left, 144pt wide
			// and 36pt high.
			string pict = "<w:pict><v:shape style=\"position:absolute;margin-left:72pt;width:144pt;height:36pt\"><v:textbox>" + content + "</v:textbox></v:shape></w:pict>";
			string both = "<mc:AlternateContent xmlns:mc=\"http://schemas.openxmlformats.org/markup-compatibility/2006\"><mc:Choice Requires=\"wps\">" + drawing
				+ "</mc:Choice><mc:Fallback>" + pict + "</mc:Fallback></mc:AlternateContent>";
			// The drawing alone, the VML alone, and both as alternatives must each give the same
			// single frame.
			foreach (string box in new[] { drawing, pict, both })
				using (WordProcessorControl wp = ReadDocx(Docx("<w:p><w:r><w:t>Before</w:t></w:r></w:p><w:p><w:r>" + box + "</w:r></w:p><w:p><w:r><w:t>After</w:t></w:r></w:p>")))
				{
					// The box text must appear only once, so only one of the two alternatives is
					// read.
					Assert.Equal(wp.Text.IndexOf("Box text here"), wp.Text.LastIndexOf("Box text here"));
					int frame = wp.text[UI.LineOf(wp, "Box text here")].fid;
					Assert.True(frame > 0);
					// In twips the frame stands at x 1440 and measures 2880 by 720, which is one
					// inch, two inches and half an inch, with flag 128 set.
					Assert.Equal(new[] { 128, 1440, 2880, 720 }, new[] { wp.ParaFrame[frame].flags & 128, wp.ParaFrame[frame].x, wp.ParaFrame[frame].width, wp.ParaFrame[frame].height });
					// "After" follows the box and is outside any frame, so its frame id is 0.
					Assert.Equal(0, wp.text[UI.LineOf(wp, "After")].fid);
				}
		}

		[Fact]
		public void ARightOrCentredListLevel_FromRtfOrDocx_GivesItsNumbersThatPlace()
		{
			tc.StrListLevel level;
			using (var wp = new WordProcessorControl())
			{
				wp.CreateControl();
				// The \leveljc2 in the list table asks for a right-aligned number.
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\*\listtable{\list\listtemplateid1{\listlevel\levelnfc2\leveljc2\levelstartat1{\leveltext\'02\'00.;}}\listid7}}"
					+ @"{\*\listoverridetable{\listoverride\listid7\listoverridecount0\ls1}}\pard\ls1\fi-360\li720 One\par}";
				// Writing the RTF and reading it back makes the check cover the saved form as
				// well.
				wp.Rtf = wp.Rtf;
				tc.StrBlt blt = wp.TerBlt[wp.PfmtId[wp.text[0].pfmt].BltId];
				Assert.True(wp.draw.GetListLevelPtr(blt.ls, blt.lvl, out level));
				// Of the bits 128 and 64, the right-aligned RTF level sets only 128.
				Assert.Equal(128, level.flags & (128 | 64));
			}
			string numbering = Numbering("<w:start w:val=\"1\"/><w:numFmt w:val=\"lowerRoman\"/><w:lvlText w:val=\"%1.\"/><w:lvlJc w:val=\"center\"/>");
			using (WordProcessorControl wp = ReadDocx(Docx(string.Format(ListItem, "", "One"), "word/numbering.xml", numbering)))
			{
				tc.StrBlt blt = wp.TerBlt[wp.PfmtId[wp.text[0].pfmt].BltId];
				Assert.True(wp.draw.GetListLevelPtr(blt.ls, blt.lvl, out level));
				// The centred DOCX level sets only 64.
				Assert.Equal(64, level.flags & (128 | 64));
			}
		}

		[Fact]
		public void AContinuationParagraphOfAnOldStyleList_HasNoNumberAndIsNotCounted()
		{
			using (var wp = new WordProcessorControl())
			{
				wp.CreateControl();
				const string item = @"\pard{\*\pn\pnlvlbody\pndec{\pntxta .}}\fi-360\li720 ";
				// "More of one" is a \pnlvlcont paragraph between items One and Two.
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}" + item + @"One\par\pard{\*\pn\pnlvlcont}\li720 More of one\par" + item + @"Two\par" + item + @"Three\par}";
				wp.Rtf = wp.Rtf;
				// Turning the bullets into text shows the numbers: the continuation gets none, and
				// Two is still numbered 2.
				wp.TerBulletToText(true, false);
				Assert.Equal("1.\tOne\nMore of one\n2.\tTwo\n3.\tThree", wp.Text);
			}
		}

		[Fact]
		public void ADocxContentControlBoundToCustomXml_ShowsTheBoundValue()
		{
			// The content control is bound to /root/name in the namespace urn:x. The custom XML
			// part, linked from the document's relationships, holds "Bound" there.
			string body = "<w:sdt><w:sdtPr><w:dataBinding w:prefixMappings=\"xmlns:ns0='urn:x'\" w:xpath=\"/ns0:root[1]/ns0:name[1]\"/></w:sdtPr>"
				+ "<w:sdtContent><w:p><w:r><w:t>Placeholder</w:t></w:r></w:p></w:sdtContent></w:sdt>";
			byte[] docx = Docx(body,
				"word/_rels/document.xml.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId9\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/customXml\" Target=\"../customXml/item1.xml\"/></Relationships>",
				"customXml/item1.xml", "<?xml version=\"1.0\"?><root xmlns=\"urn:x\"><name>Bound</name></root>");
			// The bound value replaces the placeholder text.
			using (WordProcessorControl wp = ReadDocx(docx))
				Assert.Equal("Bound", wp.Text);
		}
	}
}
