/*
 * Checks how CitationManager.ComposeCitation turns one placeholder entry into citation text, and
 * how a Word range finds the project entity whose bookmark encloses it. Cite wraps a single
 * reference into a placeholder with the given entry switches and story type. The bookmark test
 * nests bookmarks in a live Word document and expects the innermost one naming a known project
 * entity to win.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using Xunit;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Tests
{
	public class CitationManagerTests
	{
		static Placeholder Cite(Reference reference, PlaceholderParameters parameters, StoryRangeType storyRangeType = StoryRangeType.MainText)
		{
			var placeholder = new Placeholder { StoryRangeType = storyRangeType };
			placeholder.Entries.AddRange(new List<Reference> { reference }, parameters);
			return placeholder;
		}

		[Fact]
		public void TheEntrySwitchesShapeTheCitation()
		{
			var project = new Project();
			var reference = new Reference(project) { Title = "Citing", Year = "2018" };
			reference.Authors.Add(new Person(project, "Miller", "Anna"));
			reference.Authors.Add(new Person(project, "Smith", "Ben"));
			reference.Authors.Add(new Person(project, "Jones", "Cleo"));
			var style = new CitationStyle(Guid.NewGuid(), "S");
			var pages = PageRange.Empty.Update("3-4");

			// Three authors shorten to the first author plus "et al.", and the page range follows
			// the year inside the parentheses.
			Assert.Equal("(Miller et al. 2018, 3-4)", CitationManager.ComposeCitation(Cite(reference, new PlaceholderParameters { PageRange = pages }), style, null));
			Assert.Equal("Miller et al.", CitationManager.ComposeCitation(Cite(reference, new PlaceholderParameters { PersonOnly = true, PageRange = pages }), style, null));
			Assert.Equal("(2018, 3-4)", CitationManager.ComposeCitation(Cite(reference, new PlaceholderParameters { YearOnly = true, PageRange = pages }), style, null));
			Assert.Equal("see Miller et al. 2018", CitationManager.ComposeCitation(Cite(reference, new PlaceholderParameters { NoPar = true, Prefix = "see " }), style, null));
			// A BibOnly entry produces no citation text at all.
			Assert.Equal(string.Empty, CitationManager.ComposeCitation(Cite(reference, new PlaceholderParameters { BibOnly = true }), style, null));
			// In a footnote the same entry becomes a full note with the title and a closing period
			// instead of a parenthetical.
			Assert.Equal("Miller et al., Citing, 2018, 3-4.", CitationManager.ComposeCitation(Cite(reference, new PlaceholderParameters { PageRange = pages }, StoryRangeType.Footnote), style, null));
		}

		[Fact]
		public void TheInnermostBookmarkedEntityOfTheProjectIsLinkedToARange()
		{
			var project = new Project();
			var chapter = new Category(project, "Methods");
			var knowledgeItem = new KnowledgeItem(project) { CoreStatement = "Core" };
			project.AllCategories.Add(chapter);
			project.AllKnowledgeItems.Add(knowledgeItem);

			var document = new Application().Documents.Add();
			document.Content.Text = "Chapter text with a quotation in it.";
			// Each bookmark name joins a type tag, the segment shown, and the entity's id in N
			// format, which is 32 hex digits without hyphens.
			document.Bookmarks.Add(BookmarkConstants.CategoryTag + "000" + chapter.Id.ToString("N"), document.Range(0, 36));
			document.Bookmarks.Add(BookmarkConstants.KnowledgeItemTag + "000" + knowledgeItem.Id.ToString("N"), document.Range(20, 29));
			document.Bookmarks.Add(BookmarkConstants.KeywordTag + "000" + Guid.NewGuid().ToString("N"), document.Range(22, 24));

			// Range 22 to 23 lies inside all three bookmarks; the keyword bookmark's id belongs to
			// no entity, so the knowledge item, the innermost known one, wins.
			Assert.Same(knowledgeItem, document.Range(22, 23).GetLinkedGarvetroEntity(project));
			Assert.Same(chapter, document.Range(2, 5).GetLinkedGarvetroEntity(project));
			// A new project knows neither id, so nothing is found.
			Assert.Null(document.Range(2, 5).GetLinkedGarvetroEntity(new Project()));
		}
	}
}
