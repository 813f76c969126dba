/*
 * Tests the document wrapper around the PDF library. The static checks take a file path and report
 * validity, security and the permission bits for a given password. The instance tests open the
 * sample or a fixture, write highlights, links or metadata into it, and read them back through
 * Analyze and the getters. Several tests depend on page 1 of the sample holding two link
 * annotations before anything is added, so the markups written by SetMarkups appear at index 2 and
 * beyond.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Pdf.Tests
{
	public class DocumentTests
	{
		// Open and check: validity, password, encryption, permissions.

		[Fact]
		public void OpenAndCheck_PlainFileHasAllPermissions()
		{
			// The sample is built in memory and written to disk because the static checks here
			// take a path, not a stream.
			var path = Path.GetTempFileName();
			File.WriteAllBytes(path, PdfExample.SamplePdf.Build());

			Assert.True(Document.IsValid(path));
			Assert.False(Document.IsSecuried(path));
			Assert.Equal(DocumentPermissions.All, Document.GetDocumentPermissions(path));
		}

		[Fact]
		public void OpenAndCheck_FileThatIsNoPdfIsNotValid()
		{
			var path = Path.GetTempFileName();
			// The file has no PDF header, and IsValid must report false rather than throw.
			File.WriteAllText(path, "no pdf here");

			Assert.False(Document.IsValid(path));
		}

		[Fact]
		public void OpenAndCheck_UserPasswordUnlocksAndGivesThePermissionBits()
		{
			var path = TestPdf.Fixture("enc-user.pdf");

			Assert.True(Document.IsSecuried(path));
			Assert.False(Document.IsPasswordValid(path, "wrong"));
			Assert.True(Document.IsPasswordValid(path, "user"));
			// A wrong password must yield None, not an exception.
			Assert.Equal(DocumentPermissions.None, Document.GetDocumentPermissions(path, "wrong"));
			// Because the flags are compared for equality, every other bit, ExtractContent among
			// them, must be clear under the user password.
			Assert.Equal(DocumentPermissions.AssembleDocument | DocumentPermissions.FillForms | DocumentPermissions.ModifyAnnotations | DocumentPermissions.ModifyDocument,
				Document.GetDocumentPermissions(path, "user"));
		}

		/// <summary>
		/// Runs once per fixture. Both share the same owner and user passwords, so the expected
		/// bits are the same for each.
		/// </summary>
		[Theory]
		[InlineData("enc-user.pdf")]
		[InlineData("enc-aes256.pdf")]
		public void OpenAndCheck_OwnerPasswordGivesEveryPermission(string file)
		{
			var path = TestPdf.Fixture(file);

			Assert.Equal(DocumentPermissions.All, Document.GetDocumentPermissions(path, "owner"));
			Assert.Equal(DocumentPermissions.AssembleDocument | DocumentPermissions.FillForms | DocumentPermissions.ModifyAnnotations | DocumentPermissions.ModifyDocument,
				Document.GetDocumentPermissions(path, "user"));
		}

		[Fact]
		public void OpenAndCheck_EmptyUserPasswordOpensWithRestrictedPermissions()
		{
			// No password is passed, so Enable has to open the file with an empty user password.
			using (var document = new Document(File.OpenRead(TestPdf.Fixture("enc-restricted.pdf"))))
			{
				Assert.True(document.Enable());
				Assert.Equal(DocumentSecurityHandlerType.Standard, document.GetDocumentSecurityHandlerType());
				// Only ExtractContent is granted, which makes IsAnyPermissionDenied true and
				// PermissionPrint false.
				Assert.Equal(DocumentPermissions.ExtractContent, document.DocumentPermissions);
				Assert.True(document.IsAnyPermissionDenied);
				Assert.False(document.PermissionPrint);
			}
		}

		// Collect highlights and links.

		[Fact]
		public void Analyze_CollectsWebAndPageLinksWithTheirHitArea()
		{
			using (var document = TestPdf.OpenSample())
			{
				// Hyperlinks are read only after Analyze has filled them.
				document.Analyze();

				var web = Assert.Single(document.Hyperlinks.OfType<WebHyperlink>());
				Assert.Equal(PdfExample.SamplePdf.Url, web.Target);
				// Contains hit-tests a point against the link's area: at x 100 the area reaches y
				// 560 but not y 540.
				Assert.True(web.Contains(100, 560));
				Assert.False(web.Contains(100, 540));
				// Two links in all: the web link and one whose action is an in-document GoTo.
				Assert.Equal(2, document.Hyperlinks.Count);
				Assert.Equal(pdftron.PDF.Action.Type.e_GoTo, document.Hyperlinks.Single(h => !(h is WebHyperlink)).Action.GetType());
			}
		}

		// Write markups back, then collect them.

		[Fact]
		public void SetMarkups_AreCollectedByAnalyzeAndHiddenFromViewAfterwards()
		{
			using (var document = TestPdf.OpenSample())
			{
				var quads = new List<Quad> { new Quad(1, 58, 686, 400, 702), new Quad(1, 58, 672, 300, 688) };
				// The markup is written as a highlight annotation that keeps its author, colour,
				// Id and quads, so Analyze can rebuild it from the page.
				document.SetMarkups(new[] { new Markup { Author = "Ada", Color = Color.FromArgb(255, 255, 0), Id = "garvetro-7", Quads = quads } });

				document.Analyze();

				var markup = Assert.Single(document.Markups);
				Assert.Equal("Ada", markup.Author);
				Assert.Equal("garvetro-7", markup.Id);
				Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), markup.Color.ToArgb());
				// The quads must come back with equal values and in the order they were written.
				Assert.Equal(quads, markup.Quads.ToList());
				// Index 2 is the highlight, because the page's two link annotations come first.
				var annot = document.GetPage(1).GetAnnot(2);
				// Once Analyze has collected the highlight, it is expected to carry the no-view
				// flag.
				Assert.True(annot.GetFlag(pdftron.PDF.Annot.Flag.e_no_view));
			}
		}

		[Fact]
		public void CreateHighlightAnnotation_AddsAHighlightWithQuadPointsAndAMultiplyAppearance()
		{
			using (var document = new PdfDocument(new MemoryStream(PdfExample.SamplePdf.Build())))
			{
				var page = document.GetPage(2);
				// ToColorPt scales each channel to 0..1, so green 128 becomes 128/255 ≈ 0.502, the
				// value checked in the content stream below.
				document.CreateHighlightAnnotation(page, new pdftron.PDF.Rect(10, 20, 50, 30), PdfUtility.ToColorPt(Color.FromArgb(255, 128, 0)));

				var annot = page.GetAnnot(0);
				Assert.Equal(pdftron.PDF.Annot.Type.e_Highlight, annot.GetType());
				var quadPoints = annot.GetSDFObj().FindObj("QuadPoints");
				// For the rect (10, 20, 50, 30), the quad points are top-left (10, 30), top-right
				// (50, 30), bottom-left (10, 20), bottom-right (50, 20).
				Assert.Equal(new double[] { 10, 30, 50, 30, 10, 20, 50, 20 }, Enumerable.Range(0, quadPoints.Size()).Select(i => quadPoints.GetAt(i).GetNumber()));
				var appearance = annot.GetSDFObj().FindObj("AP").FindObj("N");
				// The normal appearance sets the Multiply blend mode through the GS0 graphics
				// state.
				Assert.Equal("Multiply", appearance.FindObj("Resources").FindObj("ExtGState").FindObj("GS0").FindObj("BM").GetName());
				var buffer = new byte[4096];
				// A single read of up to 4096 bytes is expected to hold the whole small decoded
				// appearance stream.
				int size = new pdftron.Filters.FilterReader(appearance.GetDecodedStream()).Read(buffer);
				var content = System.Text.Encoding.ASCII.GetString(buffer, 0, size);
				// The fill is 2 units wider than the rect on each side: x 10 − 2 = 8, and width 40
				// + 4 = 44. The y value 20 and the height 10 are unchanged.
				Assert.Contains("1 0.502 0 rg 8 20 44 10 re f", content);
			}
		}

		[Fact]
		public void Analyze_SkipsHiddenHighlights()
		{
			using (var document = TestPdf.OpenSample())
			{
				document.SetMarkups(new[] { new Markup { Quads = new List<Quad> { new Quad(1, 58, 686, 400, 702) } } });
				// This hides the highlight just written, which sits after the two links, so
				// Analyze must leave Markups empty.
				document.GetPage(1).GetAnnot(2).SetFlag(pdftron.PDF.Annot.Flag.e_hidden, true);

				document.Analyze();

				Assert.Empty(document.Markups);
			}
		}

		// Remove annotations.

		[Fact]
		public void RemoveAnnots_RemovesTheGivenTypesAlsoFromACombinedValue()
		{
			using (var document = TestPdf.OpenSample())
			{
				document.SetMarkups(new[] { new Markup { Quads = new List<Quad> { new Quad(1, 58, 686, 400, 702) } } });

				// Removing only links leaves the single highlight, now at index 0.
				document.RemoveAnnots(new[] { AnnotType.Link });
				Assert.Equal(pdftron.PDF.Annot.Type.e_Highlight, document.GetPage(1).GetAnnot(0).GetType());
				Assert.Equal(1, document.GetPage(1).GetNumAnnots());

				// All() is one combined flag value, and it must still remove every annotation
				// type.
				document.RemoveAnnots(new[] { AnnotTypeExtension.All() });
				Assert.Equal(0, document.GetPage(1).GetNumAnnots());
			}
		}

		[Fact]
		public void RemoveGarvetroAnnots_KeepsOtherAnnotations()
		{
			using (var document = TestPdf.OpenSample())
			{
				document.SetMarkups(new[]
				{
					new Markup { Id = "Garvetro-1", Quads = new List<Quad> { new Quad(1, 58, 686, 400, 702) } },
					new Markup { Id = "other-2", Quads = new List<Quad> { new Quad(1, 58, 672, 300, 688) } },
				});

				// Of the four annotations, only the markup with Id "Garvetro-1" is expected to go,
				// leaving the two links and "other-2".
				document.RemoveGarvetroAnnots();

				Assert.Equal(3, document.GetPage(1).GetNumAnnots());
				Assert.Equal("other-2", document.GetPage(1).GetAnnot(2).GetUniqueID().GetAsPDFText());

				// RemoveAllAnnots also removes the links, not just the markups.
				document.RemoveAllAnnots();
				Assert.Equal(0, document.GetPage(1).GetNumAnnots());
			}
		}

		// Metadata read and write.

		[Fact]
		public void GetMetadata_FallsBackToTheDocumentInfoAndSplitsAuthors()
		{
			using (var document = TestPdf.OpenSample())
			{
				// The sample is read through the document info. Authors and keywords come back
				// split into separate array entries.
				var metadata = document.GetMetadata();

				Assert.Equal(PdfExample.SamplePdf.Title, metadata.Title);
				Assert.Equal(new[] { "Ada Example", "Ben Sample" }, metadata.Authors);
				Assert.Equal(new[] { "layout", "scanning" }, metadata.Keywords);
				Assert.Equal("Document analysis", metadata.Subject);
			}
		}

		[Fact]
		public void SetMetadata_IsReadBackWholeAlsoPastTheFirstXmpChunk()
		{
			using (var document = TestPdf.OpenSample())
			{
				// Long enough that the XMP stream is read in several chunks, with multi-byte characters.
				var title = string.Concat(Enumerable.Repeat("Über Schrift ", 40)).Trim();
				// The 13-character phrase repeated 40 times, with its final space trimmed, gives
				// 519 characters. Each "Ü" takes two bytes in UTF-8, so a chunk boundary can fall
				// inside one.
				document.SetMetadata(new Metadata { Title = title, Authors = new[] { "Zoë" }, Keywords = new[] { "a", "b" }, Subject = "S" });

				var metadata = document.GetMetadata();

				Assert.Equal(title, metadata.Title);
				Assert.Equal(new[] { "Zoë" }, metadata.Authors);
				Assert.Equal(new[] { "a", "b" }, metadata.Keywords);
				// SetMetadata also writes the Info dictionary, so the plain author getter sees the
				// new author.
				Assert.Equal("Zoë", document.GetDocInfo().GetAuthor());
				// Writing the metadata also sets the Producer entry in the trailer's Info
				// dictionary.
				Assert.Equal("Garvetro", document.GetTrailer().FindObj("Info").FindObj("Producer").GetAsPDFText());
			}
		}

		// Table of contents.

		[Fact]
		public void TableOfContent_IndentsEachLevelByTenSpaces()
		{
			using (var document = TestPdf.OpenSample())
			{
				// Line endings are normalised and blank lines dropped, so only the entries and
				// their indentation are compared.
				var lines = document.GetTableOfContentAsPlainText().Replace("\r", "").Split('\n').Where(l => l.Trim().Length > 0).ToList();

				// The second-level entry is indented by ten spaces, one level deeper than the
				// others.
				Assert.Equal(new[] { "Introduction", "          Identifiers", "References" }, lines);
				Assert.StartsWith("{\\rtf", document.GetTableOfContentAsRtf());
			}
		}

		// Page facts.

		[Fact]
		public void PageLabelsAndDirection_AreReadFromTheCatalog()
		{
			// PageLabels: from page index 0, lowercase roman numerals starting at 3; from index 2,
			// decimal with the prefix "p.". So pages 1, 2 and 3 are labelled iii, iv and p.1.
			var pdf = TestPdf.Handmade("/PageLabels << /Nums [0 << /S /r /St 3 >> 2 << /S /D /P (p.) >>] >> /ViewerPreferences << /Direction /R2L >>");
			using (var document = new Document(new MemoryStream(pdf)))
			{
				Assert.Equal("iii", document.GetLogicalPageStart());
				Assert.Equal("iv", document.GetLogicalPageNumber(2));
				Assert.Equal("p.1", document.GetLogicalPageNumber(3));
				Assert.True(document.IsRightToLeft);
			}

			using (var document = TestPdf.OpenSample())
			{
				// Without the catalog entries above, the sample is expected to give null and
				// false.
				Assert.Null(document.GetLogicalPageStart());
				Assert.False(document.IsRightToLeft);
			}
		}
	}
}
