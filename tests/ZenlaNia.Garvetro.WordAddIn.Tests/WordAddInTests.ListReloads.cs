/*
 * Holds the helpers that the pane tests share, and tests that lists keep their rows, arrangement
 * and filters when a citation insert reloads them. Rows reads only the visible rows, and ClickTool
 * raises a menu item's click through ToolStrip's protected OnItemClicked. TypeFilter hosts the
 * pane in a shown form just long enough to type, and InsertButton finds the pane's Insert button.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		/// <summary>The texts of the rows the list shows.</summary>
		private static string[] Rows<T>(Controls.ListViewBase<T> list) where T : Controls.ListViewItemBase
			=> list.ListViewItems.VisibleItems.Select(item => item.Text).ToArray();

		/// <summary>Clicks the item of the list's tools menu, as the mouse tells the menu (Mono's PerformClick does not).</summary>
		private static void ClickTool(ToolStrip menu, Controls.ContextMenuItemKey key)
			=> typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().Single(item => Equals(item.Tag, key))) });

		/// <summary>Types the text into the pane's filter box, in the pane's window, and waits until the list is filtered.</summary>
		private static void TypeFilter(Controls.PublicationPaneEx pane, Controls.GarvetroEntityListView list, string text)
		{
			// The pane needs a shown window for the filter box to take the focus and process
			// typing.
			using (var form = new Form())
			{
				form.Controls.Add(pane);
				form.Show();
				var box = (ToolStripTextBox)pane.Controls.Find("mainToolStrip", true).OfType<ToolStrip>().Single().Items["filterToolStripTextBox"];
				box.Focus();
				box.Text = text;
				// Filtering finishes asynchronously, so the helper waits for the list's FilterText
				// instead of returning after the text is set.
				SpinUntil(() => list.FilterText == text);
				// The pane is taken out before the form is disposed, since disposing a form
				// disposes the controls it still holds.
				form.Controls.Remove(pane);
			}
		}

		/// <summary>The pane's Insert button.</summary>
		private static ToolStripItem InsertButton(Controls.PublicationPaneEx pane)
			=> pane.Controls.Find("insertToolStrip", true).OfType<ToolStrip>().Single().Items["insertToolStripButton"];

		[Fact]
		public void TheKnowledgeListByCategoryKeepsItsRowsWhenACitationIsInserted()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project =>
			{
				// One category with two items gives a category row followed by the two item rows.
				var chapter = new Category(project, "Chapter", null);
				project.AllCategories.Add(chapter);
				foreach (var text in new[] { "First", "Second" })
					project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = text }).Categories.Add(chapter);
			});
			var knowledgeItems = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge), "knowledgeControl");

			documentWrapper.Document.Range(0, 0).Select();
			documentWrapper.InsertReferences(new List<GarvetroEntity> { documentWrapper.Project.References.Single() });

			// Insertion reloads the list, and the category row and both items must still be there
			// in the same order.
			Assert.Equal(new[] { "Chapter", "First", "Second" }, Rows(knowledgeItems));
		}

		[Fact]
		public void TheReferenceListArrangedByKeywordsShowsEachKeywordOverItsReferences()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project =>
			{
				// The keyword is put on the cited reference, so arranging by keywords shows the
				// keyword row above that reference.
				var keyword = project.Keywords.Add(new Keyword(project, "Method"));
				project.References.Single().Keywords.Add(keyword);
			});
			var references = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Reference), "referenceControl");

			ClickTool(references.ToolsContextMenu, Controls.ContextMenuItemKey.ArrangeByKeywords);

			Assert.Equal(new[] { "Method", "On Citing" }, Rows(references));
		}

		[Fact]
		public void TheReferenceListKeepsItsTextAndNotCitedFilterTogetherAlsoWhenACitationIsInserted()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project =>
			{
				project.References.Add(new Reference(project) { Title = "Citing Waves", Year = "2010" });
				project.References.Add(new Reference(project) { Title = "Other", Year = "2011" });
			});
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Reference);
			var references = PaneList(pane, "referenceControl");

			// Not-cited hides the reference already cited; then "Citing" leaves only "Citing
			// Waves", since "Other" fails the text filter and "On Citing" is hidden as cited.
			ClickTool(references.ToolsContextMenu, Controls.ContextMenuItemKey.FilterNotQuoted);
			TypeFilter(pane, references, "Citing");
			Assert.Equal(new[] { "Citing Waves" }, Rows(references));

			documentWrapper.Document.Range(0, 0).Select();
			// Citing "Other" reloads the list; the rows stay the same only if both filters are
			// applied again together.
			documentWrapper.InsertReferences(new List<GarvetroEntity> { documentWrapper.Project.References.Single(reference => reference.Title == "Other") });
			Assert.Equal(new[] { "Citing Waves" }, Rows(references));
		}

		[Fact]
		public void AFilterThatHidesTheSelectedReferenceLeavesNothingToInsert()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Reference);
			var references = PaneList(pane, "referenceControl");
			// The only reference is the one already cited, and it is selected before the filter
			// hides it.
			references.SelectItem(references.ListViewItems.Single());

			// The reference is cited, so the Not-cited filter hides it.
			ClickTool(references.ToolsContextMenu, Controls.ContextMenuItemKey.FilterNotQuoted);
			Assert.False(InsertButton(pane).Enabled);
			// The click is made even though the button is disabled, and the count below shows that
			// nothing was inserted.
			InsertButton(pane).PerformClick();

			Assert.Single(documentWrapper.Publication.WordPlaceholders);
		}

		[Fact]
		public void TheCitationsTabArrangedByPersonShowsEachCitationsText()
		{
			var numbered = WordEngine.GarvetroEngine.CitationStyleManager.KnownCitationStyles.Single(style => style.Name == "Numbered");
			// The project uses the Numbered style, so the citation text under the person is the
			// number.
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project => project.ProjectUserSettings.CitationStyle = WordEngine.GarvetroEngine.CitationStyleManager.Get(numbered));
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Placeholder);
			var placeholders = pane.Controls.Find("placeholderTabPageControl", true).OfType<PlaceholderTabPageControl>().Single().ListView;

			ClickTool(placeholders.ToolsContextMenu, Controls.ContextMenuItemKey.ArrangeByPersons);

			Assert.Equal("Ann Miller", Rows(placeholders)[0]);
			// Row 0 is the person's heading, and row 1 is the citation's number.
			Assert.Equal("1", Rows(placeholders)[1]);
		}
	}
}
