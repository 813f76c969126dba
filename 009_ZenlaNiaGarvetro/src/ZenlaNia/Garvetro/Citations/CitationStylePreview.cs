namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Sample citations and bibliography entries of a citation style, as RTF.
	/// </summary>
	public class CitationStylePreview
	{
		#region Properties

		public string BookCitationPreview { get; set; }

		public string ContributionCitationPreview { get; set; }

		public string FootnoteCitation { get; set; }

		public string InTextCitation { get; set; }

		public string JournalArticleCitationPreview { get; set; }

		#endregion Properties
	}
}
