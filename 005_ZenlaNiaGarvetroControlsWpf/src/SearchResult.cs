using pdftron.PDF;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Provides information about the search result.
	/// </summary>
	public class SearchResult : ModelBase
	{
		//
		// FIELDS
		//

		private int _page;
		private string _resultText;
		private string _ambientText;

		//
		// CONSTRUCTORS
		//

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchResult"/> class with all search results in specific document.
		/// </summary>
		/// <param name="page">The position in PDF page.</param>
		/// <param name="resultText">The found text of searching.</param>
		/// <param name="ambientText">The ambient Text around the <paramref name="resultText"/>.</param>
		/// <param name="anchor">The reference of searching in PDF</param>
		public SearchResult(int page, string resultText, string ambientText, Highlights anchor)
		{
			// Set through SetAndNotify, but nothing can be subscribed yet during construction, so
			// no events fire here.
			Page = page;
			ResultText = resultText;
			AmbientText = ambientText;
			// The result takes ownership of the Highlights and releases it in Dispose.
			Anchor = anchor;
		}

		//
		// PROPERTIES
		//

		/// <summary>
		/// Gets the position in PDF page.
		/// </summary>
		public int Page
		{
			get => _page;
			private set => SetAndNotify(ref _page, value);
		}

		/// <summary>
		/// Gets the result text.
		/// </summary>
		public string ResultText
		{
			get => _resultText;
			private set => SetAndNotify(ref _resultText, value);
		}

		/// <summary>
		/// Gets the ambient text.
		/// </summary>
		public string AmbientText
		{
			get => _ambientText;
			private set => SetAndNotify(ref _ambientText, value);
		}

		/// <summary>
		/// Gets the PDF search result for searching in page
		/// </summary>
		public Highlights Anchor { get; private set; }

		#region Dispose
		/// <summary>
		/// Disposes resources.
		/// </summary>
		/// <param name="disposing">Whether to perform deterministic disposal of managed objects.</param>
		protected override void Dispose(bool disposing)
		{
			// The Disposed flag makes repeated calls no-ops. Anchor is released only on
			// deterministic disposal.
			if (!Disposed)
			{
				if (disposing)
				{
					Anchor.Dispose();
				}

				Disposed = true;
			}
		}
		#endregion

	}
}
