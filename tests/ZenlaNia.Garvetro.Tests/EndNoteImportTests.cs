/*
 * Feeds an EndNote XML export with two Cite records through EndNoteImport and checks that each
 * record yields a reference paired with its record number. The first record is a journal article
 * whose authors, title, journal, pages, year and DOI are mapped. The second is a book section
 * whose secondary title becomes a parent reference rather than a periodical.
 */
using System.Linq;
using Xunit;

namespace ZenlaNia.Garvetro.Tests
{
	public class EndNoteImportTests
	{
		[Fact]
		public void RecordsBecomeReferencesWithTheirRecordNumbers()
		{
			// Titles and authors appear both wrapped in style elements and as bare text, so both
			// forms must be read.
			const string xml = "<EndNote><Cite><Author>Miller</Author><RecNum>7</RecNum><record><rec-number>7</rec-number>" +
				"<ref-type name=\"Journal Article\">17</ref-type><contributors><authors><author><style>Miller, Anna</style></author><author>Smith</author></authors></contributors>" +
				"<titles><title><style>Citing</style></title><secondary-title>Journal of Examples</secondary-title></titles>" +
				"<pages>33-47</pages><volume>12</volume><dates><year>2021</year></dates><electronic-resource-num>10.1/x</electronic-resource-num></record></Cite>" +
				"<Cite><RecNum>8</RecNum><record><rec-number>8</rec-number><ref-type name=\"Book Section\">5</ref-type><titles><title>A Chapter</title><secondary-title>The Book</secondary-title></titles></record></Cite></EndNote>";

			using (var import = new EndNoteImport(new FileImportDataExchangeProperty()))
			{
				var records = import.ImportEndNoteXmlWithRecNumberInfo(xml);
				Assert.Equal(new[] { "7", "8" }, records.Select(record => record.RecNumber));

				var article = records[0].Reference;
				Assert.Equal(ReferenceTypeId.JournalArticle, article.ReferenceType.ReferenceTypeId);
				Assert.Equal("Citing", article.Title);
				Assert.Equal(new[] { "Miller, Anna", "Smith" }, article.Authors.Select(person => person.ToString()));
				Assert.Equal("Journal of Examples", article.Periodical.Name);
				// Only the start page is checked: 33, taken from the range 33-47.
				Assert.Equal(33, article.PageRange.StartPage.Number);
				Assert.Equal("2021", article.Year);
				Assert.Equal("10.1/x", article.Doi);

				var chapter = records[1].Reference;
				Assert.Equal("The Book", chapter.ParentReference.Title);
				Assert.Null(chapter.Periodical);
			}
		}
	}
}
