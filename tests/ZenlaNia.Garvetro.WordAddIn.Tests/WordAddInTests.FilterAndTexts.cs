/*
 * Drives the add-in's publication pane and its controls as a user would and checks the text they
 * show. Most tests start from CiteInNewDocument, given a text, a number and sometimes a callback
 * that adds items to the project, and get back the document wrapper; they then open the pane on a
 * workspace, find its lists and boxes by control name and act on them. The last test works on a
 * filter box alone and calls its non-public ProcessCmdKey through reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		[Fact]
		public void TypingInTheKnowledgeTabsFilterBoxFiltersTheKnowledgeList()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project =>
			{
				foreach (var text in new[] { "First", "Second" })
					project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = text });
			});
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge);
			var knowledgeItems = PaneList(pane, "knowledgeControl");
			// The knowledge tab clicked (the pane, not yet in a window, shows the first tab), in a pane wide enough
			// that Mono does not lay the filter box into the tool strip's overflow, where it cannot take the focus.
			pane.SelectedWorkspace = PublicationPaneWorkspace.Knowledge;
			pane.Width = 600;

			TypeFilter(pane, knowledgeItems, "Second");

			Assert.Equal(new[] { "Second" }, Rows(knowledgeItems));
		}

		[Fact]
		public void TheFilterBoxKeepsItsTextWhenACitationIsInserted()
		{
			// The insert reloads every tab's list, the knowledge list's rows too.
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project =>
			{
				project.References.Add(new Reference(project) { Title = "Zones", Year = "2010" });
				project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Quoted" });
			});
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Reference);
			TypeFilter(pane, PaneList(pane, "referenceControl"), "Zones");

			// An empty range at position 0 is selected, so the insert has a caret to go to in the
			// document.
			documentWrapper.Document.Range(0, 0).Select();
			documentWrapper.InsertReferences(new List<GarvetroEntity> { documentWrapper.Project.References.Single(reference => reference.Title == "Zones") });

			// The box is looked up by name in the pane's main tool strip, and it must still hold
			// the filter typed before the insert reloaded the lists.
			Assert.Equal("Zones", pane.Controls.Find("mainToolStrip", true).OfType<ToolStrip>().Single().Items["filterToolStripTextBox"].Text);
		}

		[Fact]
		public void TheCitationsTabShowsACitationsTextAlsoAfterTextTypedBeforeIt()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			// The typed text is 12 characters long and goes in front of the citation, so the
			// citation no longer stands where it was made.
			documentWrapper.Document.Range(0, 0).InsertBefore("Typed first ");
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Placeholder);
			var placeholders = pane.Controls.Find("placeholderTabPageControl", true).OfType<PlaceholderTabPageControl>().Single().ListView;

			ClickTool(placeholders.ToolsContextMenu, Controls.ContextMenuItemKey.ArrangeByPersons);

			Assert.Equal("Miller 2001", Rows(placeholders)[1]);
		}

		[Fact]
		public void TheCitationOptionsPreviewShowsTheReferenceAsText()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			using (var form = new Form())
			using (var options = new Controls.PlaceholderEntryParametersControl { DocumentWrapper = documentWrapper })
			{
				form.Controls.Add(options);
				form.Show();
				// The entry is set only after the form is shown. Single throws unless the document
				// has exactly one placeholder with exactly one entry.
				options.PlaceholderEntry = documentWrapper.Publication.WordPlaceholders.Single().Entries.Single();

				Assert.StartsWith("Miller", options.Controls.Find("previewLabel", true).Single().Text);
			}
		}

		[Fact]
		public void ACitationInsertedFromThePaneBeforeAFullStopStandsAfterTheSpaceItGets()
		{
			var (documentWrapper, reference) = CiteInNewDocument("It went quickly.", 16);
			var document = documentWrapper.Document;
			var list = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Reference), "referenceControl");
			// An empty selection at 15 in "It went quickly." (16 characters) puts the caret just
			// before the full stop, at index 15.
			document.Range(15, 15).Select();

			list.SelectFirst(reference.Id);
			// The citation is expected to get a space in front of it and to stay before the full
			// stop, giving "quickly (Miller 2001).".
			list.InsertSelectedItems();

			// The text as shown: without the content controls' and fields' marks and the fields' codes.
			Assert.Contains("quickly (Miller 2001).", Regex.Replace(document.Content.Text, "\u0013[^\u0014]*\u0014|[\u0015\uE000\uE001]", string.Empty));
		}

		[Fact]
		public void TheFilterBoxTakesOnlyCtrlShiftSpaceAsANonBreakingSpace()
		{
			using (var box = new Controls.ToolStripTextBoxControl { Text = "ab" })
			{
				// ProcessCmdKey is not public, so it is fetched with instance and non-public
				// binding flags and invoked with an empty Message.
				var processCmdKey = typeof(Controls.ToolStripTextBoxControl).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				// The caret goes between "a" and "b", where a taken key would insert its
				// character.
				box.SelectionStart = 1;
				// Ctrl+Shift+Left has the same modifiers as Ctrl+Shift+Space, but it must leave
				// the text as "ab".
				processCmdKey.Invoke(box, new object[] { new Message(), Keys.Control | Keys.Shift | Keys.Left });
				Assert.Equal("ab", box.Text);

				processCmdKey.Invoke(box, new object[] { new Message(), Keys.Control | Keys.Shift | Keys.Space });
				// The non-breaking space is inserted at the caret, not in place of a character, so
				// "ab" becomes three characters.
				Assert.Equal("a\u00A0b", box.Text);
			}
		}
	}
}
