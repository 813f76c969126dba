namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The kinds of reference; each has one ReferenceType.
	/// </summary>
	public enum ReferenceTypeId
	{
		Misc,
		Book,
		BookSection,
		ComputerProgram,
		CourtDecision,
		FilmOrBroadcast,
		JournalArticle,
		Manuscript,
		Map,
		NewspaperArticle,
		Patent,
		PersonalCommunication,
		Report,
		Speech,
		Statute,
		ThesisResearchReport,
		WebPage,
		BookEdited,
		ConferenceProceedings
	}
}
