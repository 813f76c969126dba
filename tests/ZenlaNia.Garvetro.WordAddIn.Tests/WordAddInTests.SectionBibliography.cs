/*
 * Tests section bibliographies through the add-in's context menu: its buttons when the cursor is
 * inside one, the id, type and range kept when the document is read back, and deleting one
 * together with its text. WithSectionBibliographySelected builds the shared starting point, and
 * each test then calls ContextMenuButton for the add-in's buttons.
 */
using System.Linq;
using Xunit;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		/// <summary>
		/// A document citing a reference, with a section bibliography of its text after it; the
		/// selection inside the section bibliography.
		/// </summary>
		private static DocumentWrapper WithSectionBibliographySelected()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			// End of the first paragraph less its paragraph mark, so the cited text's range and
			// the insertion point stay inside that paragraph.
			var end = document.Paragraphs[1].Range.End - 1;
			document.Range(end, end).Select();
			var range = documentWrapper.InsertSectionBibliography(WordSectionBibliographyType.Heading, document.Range(0, end));
			// One past the returned range's start puts the cursor inside the section bibliography,
			// which the context menu checks.
			document.Range(range.Start + 1, range.Start + 1).Select();
			return documentWrapper;
		}

		[Fact]
		public void TheContextMenuOffersEditAndDeleteInsideASectionBibliography()
		{
			var documentWrapper = WithSectionBibliographySelected();

			var edit = ContextMenuButton(CommandBarButtonType.AddOrEditSectionBibliography);
			Assert.True(edit.Visible);
			// Inside an existing section bibliography the add-or-edit button shows its edit
			// caption.
			Assert.Equal(Resources.WordAddIn.EditSectionBibliography, edit.Caption);
			Assert.True(ContextMenuButton(CommandBarButtonType.DeleteSectionBibliography).Visible);

			// The document is read back with the section bibliography's id and section.
			var inserted = documentWrapper.Publication.SectionBibliographies.Single();
			// Load reads the section bibliographies again from the document itself, so the
			// comparison checks what was stored and not the object in memory.
			documentWrapper.Publication.Load(documentWrapper.Publication.LookupProject);
			var read = documentWrapper.Publication.SectionBibliographies.Single();
			Assert.Equal(inserted.Id, read.Id);
			Assert.Equal((inserted.Type, inserted.CrossRefBookmark.Start, inserted.CrossRefBookmark.End), (read.Type, read.CrossRefBookmark.Start, read.CrossRefBookmark.End));
		}

		[Fact]
		public void TheContextMenuDeletesTheSectionBibliographyWithItsText()
		{
			var documentWrapper = WithSectionBibliographySelected();
			var document = documentWrapper.Document;
			Assert.Contains("Miller, Ann", document.Content.Text);

			ContextMenuButton(CommandBarButtonType.DeleteSectionBibliography).Execute();

			Assert.DoesNotContain("Miller, Ann", document.Content.Text);
			// Tags can be null, which counts as no match.
			Assert.DoesNotContain(document.GetAllContentControls(), control => control.Tag?.StartsWith(Interop.ContentControlConstants.SectionBibliographyTag) ?? false);
			// Reading back must find no stored section bibliography either, not only no text.
			documentWrapper.Publication.Load(documentWrapper.Publication.LookupProject);
			Assert.Empty(documentWrapper.Publication.SectionBibliographies);
		}
	}
}
