using System;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A citation style: how citations in the text and in footnotes and the bibliography are
	/// written, and the names of its three citation format options.
	/// </summary>
	public class CitationStyle
	{
		#region Constructors

		public CitationStyle(Guid id, string name)
		{
			Id = id;
			Name = name;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The heading the bibliography starts with where the document options leave it to the style.
		/// </summary>
		public string BibliographyHeading { get; set; }

		public RuleSet BibliographyRuleSet { get; } = new RuleSet();

		public string CitationFormatOption1Name { get; set; }

		public string CitationFormatOption2Name { get; set; }

		public string CitationFormatOption3Name { get; set; }

		public CitationSystem CitationSystem { get; set; } = CitationSystem.AuthorYear;

		public RuleSet FootnoteRuleSet { get; } = new RuleSet();

		public Guid Id { get; }

		public RuleSet InTextCitationRuleSet { get; } = new RuleSet();

		/// <summary>
		/// True where a citation is set off from the text before it by a space.
		/// </summary>
		public bool IsSpaceBeforeCitationRequired => CitationSystem == CitationSystem.AuthorYear || CitationSystem == CitationSystem.ReferenceNumbers;

		public string Name { get; }

		#endregion Properties

		#region Methods

		public override string ToString() => Name;

		#endregion Methods
	}
}
