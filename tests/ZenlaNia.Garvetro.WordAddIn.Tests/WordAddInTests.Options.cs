/*
 * Checks that confirming the document options dialog writes its choices into the document's stored
 * properties and reformats the bibliography straight away, and that inserting a knowledge item
 * from the pane leaves the document idle. Each test builds a linked document with one citation
 * through CiteInNewDocument, then drives the dialog through ConfirmDocumentOptions, which sets
 * controls and clicks OK, or drives the pane's knowledge list.
 */
using System.Linq;
using Xunit;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		[Fact]
		public void TheDocumentOptionsStoreEveryOptionAndDropTheBibliographyHeadingAtOnce()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;

			// The user chooses no heading, unticks instant formatting (stored after the style boxes) and confirms.
			ConfirmDocumentOptions(document, dialog =>
			{
				((System.Windows.Forms.RadioButton)dialog.Controls.Find("bibliographyNoHeadingRadioButton", true).Single()).Checked = true;
				((System.Windows.Forms.CheckBox)dialog.Controls.Find("instantFormattingCheckBox", true).Single()).Checked = false;
			});

			// With no heading, the field's first line is already the first bibliography entry, the
			// cited reference's author.
			Assert.StartsWith("Miller, Ann", BibliographyHeading(documentWrapper));
			Assert.False(documentWrapper.DocumentProperties.InstantFormatting);
			// The comment style is written after the heading and formatting boxes, so finding it
			// stored shows the whole set of options was written and not only the heading.
			Assert.Equal("Default Paragraph Font", Interop.DocumentUtility.GetDocumentProperty<string>(document, Interop.DocumentPropertyType.CommentFormatStyle));
		}

		[Fact]
		public void TheDocumentOptionsShowAndKeepTheCustomBibliographyHeadingTheDocumentStores()
		{
			var document = AddIn.Value.Word.Documents.Add();
			// The properties are written before Join, so the wrapper starts on a document that
			// already carries a custom heading.
			Interop.DocumentUtility.SetDocumentProperty(document, Interop.DocumentPropertyType.BibliographyCustomHeading, true);
			Interop.DocumentUtility.SetDocumentProperty(document, Interop.DocumentPropertyType.BibliographyCustomHeadingText, "Works cited");
			Join(document);

			// The user opens the document options and confirms them unchanged.
			string shown = null;
			// The text box is read inside the callback, before OK is clicked, so shown holds what
			// the dialog offered when it opened.
			ConfirmDocumentOptions(document, dialog => shown = dialog.Controls.Find("bibliographyCustomHeadingTextBox", true).Single().Text);

			Assert.Equal("Works cited", shown);
			// Confirming without changes must write back the same text and not clear it.
			Assert.Equal("Works cited", Interop.DocumentUtility.GetDocumentProperty<string>(document, Interop.DocumentPropertyType.BibliographyCustomHeadingText));
		}

		[Fact]
		public void AKnowledgeItemInsertedFromThePaneAsCitationOnlyLeavesTheDocumentFree()
		{
			KnowledgeItem knowledgeItem = null;
			// Position 9 is the end of "Some text", so the reference's citation stands after all
			// the text; the knowledge item is tied to that same reference.
			var (documentWrapper, _) = CiteInNewDocument("Some text", 9, project =>
				knowledgeItem = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Quoted", Reference = project.References.Single() }));
			documentWrapper.DocumentProperties.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CitationOnly;
			var list = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge), "knowledgeControl");
			// The cursor goes to the document start, before the existing citation, so the inserted
			// item becomes a second placeholder.
			documentWrapper.Document.Range(0, 0).Select();

			list.SelectFirst(knowledgeItem.Id);
			list.InsertSelectedItems();

			// One placeholder is the reference's citation from setup; the other comes from the
			// knowledge item inserted as a citation alone.
			Assert.Equal(2, documentWrapper.Publication.WordPlaceholders.Count);
			// None means no loading or formatting is still pending once the insert returns.
			Assert.Equal(DocumentWrapperStatus.None, documentWrapper.Status);
		}
	}
}
