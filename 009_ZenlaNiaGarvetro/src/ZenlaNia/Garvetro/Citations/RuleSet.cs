namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The rules of one part of a citation style (in-text citations, footnotes, bibliography).
	/// </summary>
	public class RuleSet
	{
		#region Properties

		/// <summary>
		/// The text put before a citation where its entry asks for the style's standard prefix.
		/// </summary>
		public string StandardPrefix { get; set; } = string.Empty;

		/// <summary>
		/// The text put after a citation where its entry asks for the style's standard suffix.
		/// </summary>
		public string StandardSuffix { get; set; } = string.Empty;

		public CitationSortOption SortOption { get; set; }

		public bool SuppressBibliography { get; set; }

		#endregion Properties
	}
}
