using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		/// <summary>Shows the document's pane on the workspace, as outside the tests.</summary>
		private static Controls.PublicationPaneEx ShowPane(DocumentWrapper documentWrapper, PublicationPaneWorkspace workspace)
		{
			// A new factory per call, so factory.Pane is the pane created by this call's ShowPane
			// and not an earlier test's.
			var factory = new TaskPaneFactory();
			AddIn.Value.Connect.CTPFactoryAvailable(factory);
			// Windows that open are left alone; the wrapper only needs IsUnitTest off to really
			// create the pane.
			WithWindowsAnswered(() => documentWrapper.ShowPane(true, workspace), form => { });
			// The factory creates the pane when the add-in calls CreateCTP during ShowPane, so
			// Pane is set by the time this line runs.
			return (Controls.PublicationPaneEx)factory.Pane.ContentControl;
		}

		/// <summary>The list of the pane's tab of references, knowledge items or chapters.</summary>
		private static Controls.GarvetroEntityListView PaneList(Controls.PublicationPaneEx pane, string tabPageControl)
			=> pane.Controls.Find(tabPageControl, true).OfType<Controls.GarvetroEntityTabPageControl>().Single().ListView;

		[Fact]
		public void ThePanesListsSelectWhatTheCursorEnters()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project =>
			{
				project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Quoted" });
				project.AllCategories.Add(new Category(project, "Chapter", null));
			});
			var document = documentWrapper.Document;
			var knowledgeItem = documentWrapper.Project.AllKnowledgeItems.Single();
			document.Range(0, 0).Select();
			documentWrapper.InsertKnowledgeItems(new List<GarvetroEntity> { knowledgeItem });
			document.Range(0, 0).Select();
			documentWrapper.InsertCategory(documentWrapper.Project.AllCategories.Single(), null);
			var placeholder = documentWrapper.Publication.WordPlaceholders.Single();
			// Selecting one character past start puts the cursor inside the element that begins at
			// start and not just in front of it.
			void Enter(int start) => document.Range(start + 1, start + 1).Select();
			// The cursor before the citation; the chapter tab has the document report chapters and knowledge items under it.
			Enter(placeholder.GetRangeSave().Start - 2);
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Chapter);

			// Only moving into the citation after the pane is shown tests that the pane reacts to
			// the cursor.
			Enter(placeholder.GetRangeSave().Start);
			var placeholders = pane.Controls.Find("placeholderTabPageControl", true).OfType<PlaceholderTabPageControl>().Single().ListView;
			Assert.Same(placeholder, placeholders.SelectedItem?.Placeholder);
			// GetKnowledgeItemRanges and GetCategoryRanges locate the inserted knowledge item and
			// chapter marks in the text.
			Enter(document.GetKnowledgeItemRanges().Single().Start);
			Assert.Equal(knowledgeItem.Id, PaneList(pane, "knowledgeControl").SelectedItem?.Entity.Id);
			Enter(document.GetCategoryRanges().Single().Start);
			Assert.Equal("Chapter", PaneList(pane, "chapterControl").SelectedItem?.Entity.ToString());
		}

		[Fact]
		public void TheReferenceListsCitedFilterFollowsACitationInserted()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project => project.References.Add(new Reference(project) { Title = "Second", Year = "2010" }));
			var references = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Reference), "referenceControl");
			// An empty search with the Quotet filter counts only cited references: 1, because only
			// the first reference is cited so far.
			Assert.Equal(1, references.FilterAsync(string.Empty, Controls.FilterListType.Quotet).Result);

			documentWrapper.Document.Range(0, 0).Select();
			// Citing the second reference must update the filter without a new pane, raising the
			// count to 2.
			documentWrapper.InsertReferences(new List<GarvetroEntity> { documentWrapper.Project.References.Single(reference => reference.Title == "Second") });

			Assert.Equal(2, references.FilterAsync(string.Empty, Controls.FilterListType.Quotet).Result);
		}

		[Fact]
		public void AKnowledgeItemTheDesktopProgramAddsAppearsInThePanesKnowledgeList()
		{
			var (documentWrapper, reference) = CiteInNewDocument("Some text", 4);
			var knowledgeItems = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge), "knowledgeControl");

			// One without a reference needs no format, which would run on the project events' thread and make the unshown pane's window there.
			var added = reference.Project.AllKnowledgeItems.Add(new KnowledgeItem(reference.Project) { Text = "Added" });
			// The addition reaches the pane on another thread, so the list is polled; Entity is
			// null-checked because list items may carry no entity.
			SpinUntil(() => knowledgeItems.ListViewItems.AllItems.Any(item => item.Entity?.Id == added.Id));

			Assert.Contains(knowledgeItems.ListViewItems.AllItems, item => item.Entity?.Id == added.Id);
		}

		[Fact]
		public void AChapterWhoseCategoryTheDesktopProgramDeletesLosesItsMarkInTheDocument()
		{
			var (documentWrapper, reference) = CiteInNewDocument("Some text", 4, project => project.AllCategories.Add(new Category(project, "Chapter", null)));
			var document = documentWrapper.Document;
			document.Range(0, 0).Select();
			documentWrapper.InsertCategory(documentWrapper.Project.AllCategories.Single(), null);
			Assert.Single(document.GetCategoryRanges());

			// The project has only this one category, so index 0 deletes the chapter just marked
			// in the document.
			reference.Project.AllCategories.RemoveAt(0);
			SpinUntil(() => !document.GetCategoryRanges().Any());

			Assert.Empty(document.GetCategoryRanges());
		}

		[Fact]
		public void ADocumentLinkedToTheProjectTakesTheProjectsCitationStyle()
		{
			// Single fails if the known styles hold no style named "Numbered" or more than one.
			var numbered = WordEngine.GarvetroEngine.CitationStyleManager.KnownCitationStyles.Single(style => style.Name == "Numbered");

			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project => project.ProjectUserSettings.CitationStyle = WordEngine.GarvetroEngine.CitationStyleManager.Get(numbered));

			// The setup citation formatted in the numbered style shows as "[1]".
			Assert.Contains("[1]", documentWrapper.Document.Content.Text);
		}

		[Fact]
		public void TheRightArrowKeepsEveryReferenceSelectedInTheList()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project => project.References.Add(new Reference(project) { Title = "Second", Year = "2010" }));
			var references = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Reference), "referenceControl");
			// Both items are selected through SelectedEx, so the list holds two selected
			// references before the key press.
			foreach (var item in references.ListViewItems.AllItems.Where(item => item.Entity is Reference))
				item.SelectedEx = true;
			Assert.Equal(2, references.SelectedItems.Count);

			// OnKeyDown is protected, so it is called through reflection to deliver a right-arrow
			// key as if typed into the list.
			typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(references, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Right) });

			Assert.Equal(2, references.SelectedItems.Count);
		}
	}
}
