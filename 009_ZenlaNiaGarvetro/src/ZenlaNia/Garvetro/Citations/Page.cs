namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// One end of a page range as written, and its number where it is one ("12", not "xii").
	/// </summary>
	public sealed class Page
	{
		#region Constructors

		public Page(string originalString)
		{
			OriginalString = originalString ?? string.Empty;
			Number = int.TryParse(OriginalString, out var number) ? number : (int?)null;
		}

		#endregion Constructors

		#region Properties

		public static Page Empty { get; } = new Page(string.Empty);

		public int? Number { get; }

		public string OriginalString { get; }

		#endregion Properties

		#region Methods

		public override string ToString() => OriginalString;

		#endregion Methods
	}
}
