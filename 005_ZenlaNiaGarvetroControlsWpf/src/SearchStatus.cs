namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Provides information about the progress of searching.
	/// </summary>
	public class SearchStatus
	{
		#region Methods

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchStatus"/> class.
		/// </summary>
		public SearchStatus(int page, SearchResult searchResult)
		{
			// page is the page the search is currently on. searchResult is null for progress-only
			// reports and set only when a match was found.
			ActualPage = page;
			SearchResult = searchResult;
		}

		#endregion Methods

		#region Properties

		/// <summary>
		/// Gets the actual position in PDF page.
		/// </summary>
		public int ActualPage { get; private set; }

		/// <summary>
		/// Gets the <see cref="SearchResult"/>.
		/// </summary>
		public SearchResult SearchResult { get; private set; }

		#endregion Properties
	}
}
