using System;

namespace ZenlaNia.Pdf.Analysis
{
	/// <summary>
	/// The kinds of identifier the document parser looks for; DocumentParser.DocumentIdentifierTyp combines them
	/// and each search runs when its flag is set.
	/// </summary>
	[Flags]
	public enum DocumentIdentifierType
	{
		Title = 1 << 0,
		Year = 1 << 1,
		DOI = 1 << 2,
		ISBN = 1 << 3,
		PubMedID = 1 << 4,
		PII = 1 << 5,
		Arxiv = 1 << 6,
		Pmc = 1 << 7,
		All = Title | Year | DOI | ISBN | PubMedID | PII | Arxiv | Pmc
	}
}
