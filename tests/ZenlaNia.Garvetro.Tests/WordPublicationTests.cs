/*
 * Builds a project with two references, inserts citation placeholders into a live Word document
 * through WordPublication, formats it and reads the fields back. The first test checks author-year
 * and numbered output, bibliography order, and that a new WordPublication over the same document
 * restores its placeholders from the fields, falling back to a temporary reference when the
 * project lacks one. The second checks that a reference cited twice is listed once, and that the
 * bibliography empties once every citation is gone.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Word;
using Xunit;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.Tests
{
	public class WordPublicationTests
	{
		[Fact]
		public void InsertedCitationsAreFormattedWithABibliographyAndReadBackFromTheDocument()
		{
			var project = new Project { Name = "P" };
			var miller = new Reference(project) { Title = "Citing", Year = "2018" };
			miller.Authors.Add(new Person(project, "Miller", "Anna"));
			var smith = new Reference(project) { Title = "Notes", Year = "2021" };
			smith.Authors.Add(new Person(project, "Smith", "Ben"));
			smith.Authors.Add(new Person(project, "Jones", "Cleo"));
			project.References.Add(miller);
			project.References.Add(smith);

			var engine = GarvetroEngine.Current;
			var document = new Application().Documents.Add();
			document.Content.Text = "Text one. Text two.";
			var publication = new WordPublication(engine, engine.CitationStyleManager.GarvetroDefaultCitationStyleId, document);
			publication.Load(project);

			// Range 8,8 is an empty range just before the first full stop, so the citation goes in
			// there.
			var first = publication.WordPlaceholders.Add(document.Range(8, 8), new List<Reference> { miller }, new PlaceholderParameters { PageRange = PageRange.Empty.Update("12") }, null);
			// End minus one is the position just before the document's final paragraph mark.
			publication.WordPlaceholders.Add(document.Range(document.Content.End - 1, document.Content.End - 1), new List<Reference> { smith, miller }, new PlaceholderParameters(), null);
			publication.Format();

			var second = publication.WordPlaceholders.Single(placeholder => placeholder != first);
			Assert.Equal("(Miller 2018, 12)", first.WordField.Field.Result.Text);
			// Two authors are joined with "and", and the entries keep the order in which they were
			// added.
			Assert.Equal("(Smith and Jones 2021; Miller 2018)", second.WordField.Field.Result.Text);
			var bibliography = publication.Bibliography.Range.Fields[1].Result.Text;
			// Only the relative order is checked: Miller's entry comes before Smith's.
			Assert.True(bibliography.IndexOf("Miller, Anna (2018): Citing.") < bibliography.IndexOf("Smith, Ben; Jones, Cleo (2021): Notes."));

			// The numbered style counts the references in the order they are first cited.
			publication.CitationStyle = engine.CitationStyleManager.Get(engine.CitationStyleManager.KnownCitationStyles.Single(style => style.CitationSystem == CitationSystem.ReferenceNumbers));
			publication.Format();
			// Miller is cited first, in the first placeholder, so it is number 1 and Smith is 2,
			// and the second placeholder keeps its entry order.
			Assert.Equal("[2; 1]", second.WordField.Field.Result.Text);

			var reread = new WordPublication(engine, null, document);
			reread.Load(project);
			Assert.Equal(2, reread.WordPlaceholders.Count);
			var entry = reread.WordPlaceholders.FindTag(first.Tag).Entries.Single();
			Assert.Equal(miller.Id, entry.Reference.Id);
			Assert.Equal("12", entry.PageRange.ToString());
			// The project holds Miller, so the entry links to the real reference.
			Assert.False(entry.HasTemporaryReference);

			// A reference the project no longer holds is read from the document itself.
			reread.Load(new Project());
			Assert.True(reread.WordPlaceholders.FindTag(first.Tag).Entries.Single().HasTemporaryReference);
			Assert.Equal("Citing", reread.WordPlaceholders.FindTag(first.Tag).Entries.Single().Reference.Title);
		}

		[Fact]
		public void TheBibliographyListsAReferenceCitedTwiceOnceAndNothingOnceTheLastCitationIsGone()
		{
			var project = new Project { Name = "P" };
			var miller = new Reference(project) { Title = "Citing", Year = "2018" };
			miller.Authors.Add(new Person(project, "Miller", "Anna"));
			project.References.Add(miller);
			var engine = GarvetroEngine.Current;
			var document = new Application().Documents.Add();
			document.Content.Text = "Text one. Text two.";
			var publication = new WordPublication(engine, null, document);
			publication.Load(project);

			var first = publication.WordPlaceholders.Add(document.Range(8, 8), new List<Reference> { miller }, new PlaceholderParameters(), null);
			var second = publication.WordPlaceholders.Add(document.Range(18, 18), new List<Reference> { miller }, new PlaceholderParameters(), null);
			// A converted citation cites the project's reference itself, not the publication's copy.
			second.Entries.Single().Reference = miller;
			publication.Format();
			// Both placeholders cite Miller, yet the bibliography lists the reference once, below
			// its heading.
			Assert.Equal("References\rMiller, Anna (2018): Citing.", publication.Bibliography.Range.Fields[1].Result.Text);

			publication.RemovePlaceholderEntry(first.Entries.Single());
			publication.RemovePlaceholderEntry(second.Entries.Single());
			publication.Format();
			Assert.Empty(publication.WordPlaceholders);
			// The bibliography field remains, but its result is empty.
			Assert.Equal(string.Empty, publication.Bibliography.Range.Fields[1].Result.Text);
		}
	}
}
