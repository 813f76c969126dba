using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public class WordProcessorPageTests
	{
		/// <summary>Three pages: two page breaks, a header and a footer, a table on the second page.</summary>
		private static string ThreePages()
		{
			var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\paperw12240\paperh15840\margl1440\margr1440\margt1440\margb1440");
			rtf.Append(@"{\header\pard\qc Header text\par}{\footer\pard\qr Footer text\par}");
			for (int p = 1; p <= 3; p++)
			{
				rtf.Append(@"\pard\fs24 Page " + p + @" begins here.\par ");
				if (p == 2) rtf.Append(@"\trowd\trgaph108\clbrdrb\brdrs\brdrw10\cellx3000\cellx6000\pard\intbl Cell one\cell Cell two\cell\row\pard After the table.\par ");
				if (p < 3) rtf.Append(@"\page ");
			}
			return rtf.Append("}").ToString();
		}

		/// <summary>A control made in page mode (print view: whole pages on a grey ground) with the three pages.</summary>
		private static void WithPages(Action<WordProcessorControl> test)
		{
			WithPages(ThreePages(), test);
		}

		internal static void WithPages(string rtf, Action<WordProcessorControl> test)
		{
			using (var form = new Form { Width = 900, Height = 700 })
			{
				var editor = new WordProcessorControl { Dock = DockStyle.Fill };
				editor.BeginInit();
				editor.PageMode = true;
				editor.PrintViewMode = true;
				editor.EndInit();
				editor.TerFlags6 |= 512;
				form.Controls.Add(editor);
				form.Show();
				UI.PumpUntil(() => editor.IsHandleCreated);
				editor.Rtf = rtf;
				test(editor);
			}
		}

		private static int Ink(Bitmap bmp)
		{
			int ink = 0;
			for (int y = 0; y < bmp.Height; y += 2)
				for (int x = 0; x < bmp.Width; x += 2)
					if (bmp.GetPixel(x, y).GetBrightness() < 0.4) ink++;
			return ink;
		}

		[Fact]
		public void PageBreaksMakeThreePages()
		{
			WithPages(editor =>
			{
				int pages, current;
				Assert.True(editor.TerGetPageCount(out pages, out current));
				Assert.Equal(3, pages);
				Assert.Equal(0, current);
				Assert.Equal(2, editor.TerPageFromLine(editor.TotalLines - 1));
			});
		}

		[Fact]
		public void ALineDownMovesTheViewByALineAlsoThroughManyPages()
		{
			var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}");
			for (int p = 0; p < 60; p++) rtf.Append(@"\pard Page " + p + @"\par\page ");
			WithPages(rtf.Append("}").ToString(), editor =>
			{
				int top = editor.TerWinOrgY;
				editor.ctl.OnVScroll(1);
				Assert.InRange(editor.TerWinOrgY - top, 1, 100);
			});
		}

		[Fact]
		public void PageFieldsShowTheDocumentsNumbersOnceItIsPaginated()
		{
			WithPages(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pard A {\field{\*\fldinst PAGE}{\fldrslt 7}} of {\field{\*\fldinst NUMPAGES}{\fldrslt 9}}\par\page B {\field{\*\fldinst PAGE}{\fldrslt 7}} of {\field{\*\fldinst NUMPAGES}{\fldrslt 9}}\par}", editor =>
			{
				UI.Pump(300);
				Assert.StartsWith("A 1 of 2\n", editor.Text);
				editor.Select(editor.Text.Length, 0);
				editor.Refresh();
				Assert.EndsWith("B 2 of 2", editor.Text);
			});
		}

		[Fact]
		public void PageModePaintsThePageWithItsHeader()
		{
			WithPages(editor =>
			{
				using (Bitmap shot = UI.Screenshot(editor))
				{
					// The header stands in the top margin, above the text: ink in both bands, inside the page's margins.
					int left = editor.ScrResX * 3 / 2, width = editor.ScrResX * 4;
					using (Bitmap header = shot.Clone(new Rectangle(left, 0, width, editor.ScrResY * 3 / 4), shot.PixelFormat))
					using (Bitmap text = shot.Clone(new Rectangle(left, editor.ScrResY, width, editor.ScrResY / 2), shot.PixelFormat))
					{
						Assert.True(Ink(header) > 20, "no header in the top margin");
						Assert.True(Ink(text) > 20, "no text below the margin");
					}
				}
			});
		}

		[Fact]
		public void PrintPreviewGivesThreePagesThatAreNotBlank()
		{
			WithPages(editor =>
			{
				var preview = new PreviewPrintController();
				editor.prt.PrintController = preview;
				if (PrinterSettings.InstalledPrinters.Count > 0)
					Assert.True(editor.mnu.ProcessPrintCommand(643));
				else
				{
					// Printing on Mono needs a printer: without one the document's pages are printed as the
					// preview controller would ask for them, into page images of its size.
					PrintDocument doc = editor.prt.MakeDocument(0, -1, 1);
					Assert.True(editor.prt.PrintController.IsPreview);
					PrintPages(doc);
					return;
				}
				PreviewPageInfo[] pages = preview.GetPreviewPageInfo();
				Assert.Equal(3, pages.Length);
				foreach (PreviewPageInfo page in pages) Assert.True(Ink((Bitmap)page.Image) > 50);
			});
		}

		[Fact]
		public void FootnotesStandAtTheFootOfTheirPage()
		{
			// 30 short paragraphs fit one page; each one's footnote of two lines takes room at the foot of the page.
			var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\paperw12240\paperh15840\margl1440\margr1440\margt1440\margb1440");
			for (int i = 0; i < 30; i++)
				rtf.Append(@"\pard\fs24 Paragraph " + i + @"{\super\chftn}{\footnote\pard\plain\fs20{\super\chftn} A footnote long enough to take two lines at the foot of the page: it goes on and on until it wraps.}.\par ");
			WithPages(rtf.Append("}").ToString(), editor =>
			{
				int pages, current;
				Assert.True(editor.TerGetPageCount(out pages, out current));
				Assert.True(pages >= 2, "the footnotes took no room");
				// The page as printed: the notes in the last inch of the text, which the body does not reach.
				using (Bitmap page = editor.TerPageBitmap(0))
				{
					int dpi = page.Height * 100 / 1100, top = page.Height - dpi * 2;
					using (Bitmap notes = page.Clone(new Rectangle(dpi, top, dpi * 6, dpi), page.PixelFormat))
						Assert.True(Ink(notes) > 100, "no footnotes at the foot of the page");
				}
			});
		}

		[Fact]
		public void PageReferenceShowsThePageOfItsBookmarkAndLinksToIt()
		{
			WithPages(ThreePages().Replace("Page 3 begins", @"{\*\bkmkstart end}Page 3 begins"), editor =>
			{
				editor.Select(editor.Text.IndexOf("Page 1"), 0);
				Assert.False(editor.TerInsertPageRef("none", false, false, true));
				Assert.True(editor.TerInsertPageRef("end", true, false, true));
				Assert.True(editor.TerInsertPageRef("end", false, true, true));
				Assert.Contains("3cPage 1", editor.Text);
				// A page break before the bookmark moves it to page 4: the references follow.
				editor.Select(editor.Text.IndexOf("Page 2"), 0);
				editor.PerformCommand("InsertPageBreak");
				Assert.True(editor.TerUpdateDynField(true));
				Assert.Contains("4dPage 1", editor.Text);
				// The first one is a link to the bookmark.
				string target = null;
				editor.Hypertext += (object sender, ref tc.StrHyperlink link) => { target = link.text + "=" + link.target; link.used = true; };
				Assert.True(editor.TerSetLinkDblClick(false));
				int line = editor.PageInfo[0].FirstLine;
				while (editor.text[line].len == 0 || editor.text[line].txt[0] != '4') line++;
				Assert.False(editor.link.ClickLink(line, 1, false));
				Assert.True(editor.link.ClickLink(line, 0, false));
				Assert.Equal("4=#end", target);
			});
		}

		[Fact]
		public void PageMetafileIsAnEmfHoldingThePage()
		{
			WithPages(editor =>
			{
				var output = new System.IO.MemoryStream();
				using (System.Drawing.Imaging.Metafile meta = editor.TerPageMetafile(0, output))
				using (Bitmap page = editor.TerPageBitmap(0))
				{
					Assert.True(meta.GetMetafileHeader().IsEmf());
					byte[] emf = output.ToArray();
					Assert.Equal(0x464D4520, BitConverter.ToInt32(emf, 40));
					// The records after the header: the page's picture (EMR_STRETCHDIBITS) as wide and high as the page, with its ink.
					int at = BitConverter.ToInt32(emf, 4), ink = 0;
					Assert.Equal(81, BitConverter.ToInt32(emf, at));
					Assert.Equal(page.Width, BitConverter.ToInt32(emf, at + 80 + 4));
					Assert.Equal(page.Height, BitConverter.ToInt32(emf, at + 80 + 8));
					for (int i = at + BitConverter.ToInt32(emf, at + 56), end = i + BitConverter.ToInt32(emf, at + 60); i < end; i += 4)
						if (emf[i] + emf[i + 1] + emf[i + 2] < 300) ink++;
					Assert.True(ink > 200, ink + " dark pixels");
				}
			});
		}

		/// <summary>The document's pages into bitmaps of a letter page at 100 pixels an inch, as the preview makes them.</summary>
		private static void PrintPages(PrintDocument doc)
		{
			var raise = typeof(PrintDocument).GetMethod("OnBeginPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			var page = typeof(PrintDocument).GetMethod("OnPrintPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			var end = typeof(PrintDocument).GetMethod("OnEndPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			raise.Invoke(doc, new object[] { new PrintEventArgs() });
			int count = 0;
			bool more;
			do
			{
				using (var bmp = new Bitmap(850, 1100))
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					var args = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
					page.Invoke(doc, new object[] { args });
					more = args.HasMorePages;
					Assert.True(Ink(bmp) > 50, "page " + count + " is blank");
				}
				count++;
			}
			while (more && count < 10);
			end.Invoke(doc, new object[] { new PrintEventArgs() });
			Assert.Equal(3, count);
		}
	}
}
