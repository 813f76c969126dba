/*
 * Covers commands that change the document's look or its citations: the ribbon refresh leaving the
 * pane usable, the direct-quotation style taken from the document options, the conversion of
 * EN.CITE fields into placeholders, and the section bibliography dialog opened again and again as
 * the selection moves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		[Fact]
		public void ThePaneTakesInputAgainAfterTheRibbonsRefresh()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Reference);

			// The refresh runs through the same ribbon path a click takes, and the pane must be
			// enabled again afterwards.
			PerformRibbonCommand(documentWrapper.Document, RibbonControlIdentifier.Garvetro_RefreshPublication, PerformCommandType.RefreshPublication);

			Assert.True(pane.Enabled);
		}

		[Fact]
		public void AQuotationInsertedFromThePaneTakesTheStyleTheDocumentOptionsChoose()
		{
			KnowledgeItem knowledgeItem = null;
			// The knowledge item is a direct quotation tied to the project's only reference, so
			// inserting it applies the direct-quotation style.
			var (documentWrapper, _) = CiteInNewDocument("Some text", 9, project =>
				knowledgeItem = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Quoted", QuotationType = QuotationType.DirectQuotation, Reference = project.References.Single() }));
			var document = documentWrapper.Document;
			// The callback picks "Strong" in the options dialog before it is confirmed.
			ConfirmDocumentOptions(document, dialog =>
			{
				var box = (ComboBox)dialog.Controls.Find("directQuotationStyleComboBox", true).Single();
				box.SelectedItem = box.Items.Cast<object>().Single(style => style.ToString() == "Strong");
			});
			var list = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge), "knowledgeControl");
			document.Range(0, 0).Select();

			list.SelectFirst(knowledgeItem.Id);
			list.InsertSelectedItems();

			var start = document.Content.Text.IndexOf("Quoted");
			// Style comes back as object, so it is cast to Word's Style to read NameLocal; 6 is
			// the length of "Quoted".
			Assert.Equal("Strong", ((Microsoft.Office.Interop.Word.Style)document.Range(start, start + 6).Style).NameLocal);
		}

		[Fact]
		public void AnAuthorYearEndNoteCitationBecomesAPersonAndAYearCitation()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			var oldCitation = document.Range(0, 0);
			oldCitation.InsertAfter("Smith [1999]");
			// The field code holds one cite with AuthorYear="1" over visible text made of an
			// author and a bracketed year.
			document.Fields.Add(oldCitation, Type.Missing, "ADDIN EN.CITE <EndNote><Cite AuthorYear=\"1\"><Author>Smith</Author><Year>1999</Year><RecNum>5</RecNum>"
				+ "<record><rec-number>5</rec-number><contributors><authors><author>Smith, Bo</author></authors></contributors><titles><title>Fields</title></titles><dates><year>1999</year></dates></record></Cite></EndNote>", false);

			// DialogAnswerer answers any dialog the conversion shows, so the command runs through
			// without a person at the screen.
			using (new DialogAnswerer())
				PerformRibbonCommand(document, RibbonControlIdentifier.Garvetro_ConvertEndNoteCitations, PerformCommandType.ConvertEndNoteCitations);

			var entries = documentWrapper.Publication.WordPlaceholders.SelectMany(placeholder => placeholder.Entries).Where(entry => entry.Reference.Title == "Fields").ToList();
			// An author-year cite turns into two entries for the same reference: one person-only
			// and one year-only.
			Assert.Equal(2, entries.Count);
			Assert.Single(entries, entry => entry.PersonOnly && !entry.YearOnly);
			Assert.Single(entries, entry => entry.YearOnly && !entry.PersonOnly);
		}

		[Fact]
		public void EditOfASectionBibliographyOpensWithItsSectionAlsoAfterOkMovedIt()
		{
			var (documentWrapper, _) = CiteInNewDocument("First part\rSecond part", 4);
			var document = documentWrapper.Document;
			document.Bookmarks.Add("One", document.Paragraphs[1].Range);
			document.Bookmarks.Add("Two", document.Paragraphs[2].Range);
			// End - 1 stands before the second paragraph's mark, so the selection lies inside
			// bookmark "Two".
			var end = document.Paragraphs[2].Range.End - 1;
			document.Range(end, end).Select();
			// Opens the dialog as the context menu's Add or Edit does for the selection, notes the
			// section it shows selected, confirms the section named (if any) and selects inside the
			// section bibliography.
			string Choose(string section)
			{
				string shown;
				// The dialog receives the section bibliography around the selection, or null when
				// the selection lies in none.
				using (var dialog = new Forms.SectionBibliographyDialog(documentWrapper, documentWrapper.Publication.SectionBibliographies.FirstOrDefault(item => item.InRange(document.Application.Selection.Range))))
				{
					// Shown without a modal loop and enabled again: where the progress dialog that it
					// shows while it loads closes at once, Mono leaves it disabled and its modal loop running.
					WithWindowsAnswered(dialog.Show, form => { });
					dialog.Enabled = true;
					var tree = dialog.Controls.Find("sectionTree", true).OfType<UltraTree>().Single();
					// shown is the section the dialog preselected, or null when it preselected
					// none.
					shown = tree.SelectedNodes.FirstOrDefault()?.Text;
					if (section != null)
					{
						tree.Nodes.Cast<UltraTreeNode>().Single(node => node.Text == section).Selected = true;
						((Button)dialog.Controls.Find("okButton", true).Single()).PerformClick();
					}
				}
				// After a confirmation there is exactly one section bibliography; selecting one
				// character inside its content control lets the next call find it through InRange.
				var inside = documentWrapper.Publication.SectionBibliographies.Single().ContentControl.Range.Start + 1;
				document.Range(inside, inside).Select();
				return shown;
			}

			// The three calls in order: no bibliography yet, so none is shown and "One" is chosen;
			// then the dialog opens on "One" and OK moves it to "Two"; then it opens on "Two" and
			// closes without a choice.
			Assert.Null(Choose("One"));
			Assert.Equal("One", Choose("Two"));
			Assert.Equal("Two", Choose(null));
		}
	}
}
