/*
 * Tests context-menu and pane commands on citations and whether knowledge items are marked as
 * cited. The tests move Word's selection into or between citations, run a command button, menu
 * item or drop-down, and then read the placeholders' entries, the list's filter count or Word's
 * selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		[Fact]
		public void TheContextMenusPersonOnlyActsOnTheNextCitationAfterTheOneBeforeItGotShorter()
		{
			var (documentWrapper, reference) = CiteInNewDocument("Some text. More text", 4);
			var document = documentWrapper.Document;
			var more = document.Content.Text.IndexOf("More");
			document.Range(more, more).Select();
			// A second citation of the same reference is placed at "More", so there are two
			// placeholders.
			documentWrapper.InsertReferences(new List<GarvetroEntity> { reference });
			// Sorting by range start puts the placeholders in document order.
			var placeholders = documentWrapper.Publication.WordPlaceholders.OrderBy(placeholder => placeholder.GetRangeSave().Start).ToList();
			var personOnly = ContextMenuButton(CommandBarButtonType.PersonOnlyButton);
			void Enter(Citations.WordPlaceholder placeholder)
			{
				// Two characters into the field result lies inside the citation.
				var inside = placeholder.GetRangeSave().Fields[1].Result.Start + 2;
				// Selecting the start first makes each Enter a real change of selection, even if
				// the caret already stood at the target.
				document.Range(0, 0).Select();
				document.Range(inside, inside).Select();
			}

			Enter(placeholders[0]);
			// Person-only shortens the first citation and moves the text after it, which is the
			// case this test covers.
			personOnly.Execute();
			Enter(placeholders[1]);
			personOnly.Execute();

			// The second execute must still reach the second citation.
			Assert.True(placeholders[1].Entries.Single().PersonOnly);
		}

		[Fact]
		public void TheChaptersTabsInsertWithOptionsButtonOnAKeywordOpensNoCategoryOptions()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project => project.Keywords.Add(new Keyword(project, "carbon")));
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Chapter);
			var chapters = PaneList(pane, "chapterControl");
			pane.SelectedWorkspace = PublicationPaneWorkspace.Chapter;
			// A keyword row is chosen in the chapters tab, where insertion with options does not
			// apply.
			chapters.SelectItem(chapters.ListViewItems.Single(item => item.Entity is Keyword));
			var withOptions = (ToolStripDropDownButton)pane.Controls.Find("insertToolStrip", true).OfType<ToolStrip>().Single().Items["insertWithOptionsToolStripButton"];

			var windows = new List<Form>();
			// Each window that opening the drop-down brings up is recorded and closed, so nothing
			// waits for input.
			WithWindowsAnswered(withOptions.ShowDropDown, form =>
			{
				windows.Add(form);
				form.Close();
			});

			// Neither an error dialog nor an open drop-down may remain.
			Assert.DoesNotContain(windows, form => form is ExceptionDialog);
			Assert.False(withOptions.DropDown.Visible);
		}

		[Fact]
		public void TheKnowledgeTabMarksAKnowledgeItemCitedWhenACitationWasInsertedFromItNotWhenItsReferenceIsCited()
		{
			KnowledgeItem knowledgeItem = null;
			var (documentWrapper, _) = CiteInNewDocument("Some text", 9, project =>
				knowledgeItem = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Burning", Reference = project.References.Single() }));
			var knowledgeItems = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge), "knowledgeControl");
			// The reference is already cited, yet no knowledge item is marked cited.
			Assert.DoesNotContain(knowledgeItems.ListViewItems.AllItems, item => item.Quoted);

			documentWrapper.Document.Range(0, 0).Select();
			knowledgeItems.SelectFirst(knowledgeItem.Id);
			knowledgeItems.InsertSelectedItems();

			// With empty text and the cited filter, exactly the one item inserted from its row is
			// counted.
			Assert.Equal(1, knowledgeItems.FilterAsync(string.Empty, Controls.FilterListType.Quotet).Result);
		}

		[Fact]
		public void TheKnowledgeTabByCategoriesMarksAKnowledgeItemCitedWhenACitationWasInsertedFromItsRow()
		{
			KnowledgeItem knowledgeItem = null;
			var (documentWrapper, _) = CiteInNewDocument("Some text", 9, project =>
			{
				knowledgeItem = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Burning", Reference = project.References.Single() });
				knowledgeItem.Categories.Add(project.AllCategories.Add(new Category(project, "Chapter", null)));
			});
			var knowledgeItems = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge), "knowledgeControl");

			documentWrapper.Document.Range(0, 0).Select();
			knowledgeItems.SelectFirst(knowledgeItem.Id);
			knowledgeItems.InsertSelectedItems();

			Assert.Equal(1, knowledgeItems.FilterAsync(string.Empty, Controls.FilterListType.Quotet).Result);
		}

		[Fact]
		public void TheKnowledgeTabsGoToKnowledgeItemSelectsTheItemsNextCitationAfterTheCursor()
		{
			KnowledgeItem knowledgeItem = null;
			var (documentWrapper, _) = CiteInNewDocument("Some text. More text", 9, project =>
			{
				knowledgeItem = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Burning", Reference = project.References.Single() });
				knowledgeItem.Categories.Add(project.AllCategories.Add(new Category(project, "Chapter", null)));
			});
			var document = documentWrapper.Document;
			var knowledgeItems = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge), "knowledgeControl");
			void InsertAt(int position)
			{
				document.Range(position, position).Select();
				knowledgeItems.SelectFirst(knowledgeItem.Id);
				knowledgeItems.InsertSelectedItems();
			}
			// The words are found with the space before them, which the fields' Base64 codes lack.
			InsertAt(0);
			InsertAt(document.Content.Text.IndexOf(" More") + 1);
			// The last entry by position that is linked to a knowledge item is the one at "More".
			var second = documentWrapper.Publication.WordPlaceholders.SelectMany(placeholder => placeholder.Entries).Where(entry => entry.AssociateWithKnowledgeItemId != null).OrderBy(entry => entry.GetRangeSave().Start).Last().GetRangeSave();

			// The first " text" belongs to "Some text", so the cursor stands between the two
			// knowledge-item citations.
			var between = document.Content.Text.IndexOf(" text") + 1;
			document.Range(between, between).Select();
			knowledgeItems.SelectFirst(knowledgeItem.Id);
			ClickTool(knowledgeItems.ContextMenuStrip, Controls.ContextMenuItemKey.GoToKnowledgeItem);

			var selection = AddIn.Value.Word.Selection;
			// Going to the knowledge item selects its next citation after the cursor: the second
			// one.
			Assert.Equal((second.Start, second.End), (selection.Start, selection.End));
		}

		[Fact]
		public void TheKnowledgeTabsQuickInsertOffersAThoughtsLayoutsAlsoAfterAnItemWithAFile()
		{
			// The temporary file gives the first item a linked file address.
			var file = System.IO.Path.GetTempFileName();
			KnowledgeItem withFile = null, thought = null;
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project =>
			{
				withFile = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Figure", Reference = project.References.Single(), Address = new LinkedResource(file) });
				thought = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Thought" });
			});
			var knowledgeItems = PaneList(ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge), "knowledgeControl");
			var menu = knowledgeItems.InsertWithOptionsContextMenu;
			var quickInsert = menu.Items.OfType<Controls.ButtonToolStripItem>().Single(item => Equals(item.Tag, Controls.ContextMenuItemKey.QuickInsert));
			void Open(KnowledgeItem knowledgeItem)
			{
				knowledgeItems.SelectFirst(knowledgeItem.Id);
				// OnOpening is protected and is called as opening the menu would call it, so the
				// menu updates its buttons for the selected item.
				typeof(ToolStripDropDown).GetMethod("OnOpening", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(menu, new object[] { new System.ComponentModel.CancelEventArgs() });
			}

			// The item with a file is opened first, then the thought.
			Open(withFile);
			Open(thought);

			// For the thought, buttons 1 and 2 must be enabled even though the item opened before
			// it had a file.
			Assert.True(quickInsert.Buttons[1].Enabled);
			Assert.True(quickInsert.Buttons[2].Enabled);
		}
	}
}
