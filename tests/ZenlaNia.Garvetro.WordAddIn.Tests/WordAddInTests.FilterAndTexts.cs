using System.Collections.Generic;
using System.Linq;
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
	}
}
