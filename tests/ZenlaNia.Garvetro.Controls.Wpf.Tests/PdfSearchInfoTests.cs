/*
 * Pins down PdfSearchInfo equality: a clone equals its source and hashes alike, while a change in
 * the text's case or in either flag breaks equality, and null is never equal.
 */
using Xunit;

namespace ZenlaNia.Garvetro.Controls.Wpf.Tests
{
	public class PdfSearchInfoTests
	{
		[Fact]
		public void Equals_ComparesTextOrdinallyAndBothFlags()
		{
			var search = new PdfSearchInfo("Term", matchCase: false, matchWholeWord: true);

			Assert.Equal(search, search.Clone());
			Assert.Equal(search.GetHashCode(), search.Clone().GetHashCode());
			Assert.NotEqual(search, new PdfSearchInfo("term", false, true));
			Assert.NotEqual(search, new PdfSearchInfo("Term", true, true));
			Assert.NotEqual(search, new PdfSearchInfo("Term", false, false));
			Assert.False(search.Equals((PdfSearchInfo)null));
		}

		[Fact]
		public void Empty_IsANewInstanceEqualToAnotherEmpty()
		{
			Assert.NotSame(PdfSearchInfo.Empty, PdfSearchInfo.Empty);
			Assert.Equal(PdfSearchInfo.Empty, PdfSearchInfo.Empty);
			Assert.Equal(PdfSearchInfo.Empty.GetHashCode(), new PdfSearchInfo(null, false, false).GetHashCode());
			// Empty carries null text, so it differs from a search for the empty string even
			// though neither holds any characters.
			Assert.NotEqual(PdfSearchInfo.Empty, new PdfSearchInfo(string.Empty, false, false));
		}
	}
}
