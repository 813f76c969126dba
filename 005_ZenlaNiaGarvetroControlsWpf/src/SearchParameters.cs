using pdftron.PDF;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Represents criteria by which searches can be performed.
	/// </summary>
	public class SearchParameters
	{
		//
		// CONSTRUCTORS
		//

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchParameters"/> class with the specified search criteria.
		/// </summary>
		/// <param name="searchMode">The search mode.</param>
		/// <param name="keyword">The keyword.</param>
		public SearchParameters(TextSearch.SearchMode searchMode, string keyword)
		{
			// Both values are fixed after construction. The keyword is not validated here; it is
			// passed unchanged as the TextSearch pattern.
			SearchMode = searchMode;
			Keyword = keyword;
		}

		//
		// PROPERTIES
		//

		/// <summary>
		/// Gets or sets the search mode.
		/// </summary>
		public TextSearch.SearchMode SearchMode { get; private set; }

		/// <summary>
		/// Gets or sets the keyword
		/// </summary>
		public string Keyword { get; private set; }
	}
}
