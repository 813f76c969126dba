/*
 * Parses page ranges from text and from their stored XML form.
 */
using Xunit;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.Tests
{
	public class PageRangeTests
	{
		[Fact]
		public void PagesAreReadFromTextAndFromTheStoredForm()
		{
			// The en dash in 12–14 is read as a range separator, and ToString writes a plain
			// hyphen.
			var range = PageRange.Empty.Update("12\u201314").Update(NumeralSystem.Arabic);
			Assert.Equal(12, range.StartPage.Number);
			Assert.Equal(14, range.EndPage.Number);
			Assert.Equal("12-14", range.ToString());
			Assert.Equal(range, PageRange.FromXml(range.ToXml()));
			Assert.NotEqual(PageRange.Empty, range);

			var roman = PageRange.FromXml("xii");
			Assert.Null(roman.StartPage.Number);
			Assert.Equal("xii", roman.ToString());
			Assert.True(PageRange.FromXml(string.Empty) == PageRange.Empty);
		}
	}
}
