namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// An entry of a placeholder in a document, with the characters its citation takes there.
	/// </summary>
	public class WordPlaceholderEntry : PlaceholderEntry
	{
		#region Constructors

		public WordPlaceholderEntry(Placeholder placeholder)
			: base(placeholder)
		{
		}

		#endregion Constructors

		#region Properties

		public int RangeLength { get; set; }

		public int RangeStart { get; set; }

		#endregion Properties
	}
}
