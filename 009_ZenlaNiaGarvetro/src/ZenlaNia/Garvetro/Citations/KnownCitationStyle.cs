using System;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A citation style the user can choose: its id and name, without its rules.
	/// </summary>
	public class KnownCitationStyle
	{
		#region Constructors

		public KnownCitationStyle(Guid id, string name, CitationSystem citationSystem = CitationSystem.AuthorYear, string culture = null, ConcentrationArea concentrationArea = ConcentrationArea.None)
		{
			Id = id;
			Name = name;
			CitationSystem = citationSystem;
			Culture = culture;
			ConcentrationArea = concentrationArea;
		}

		#endregion Constructors

		#region Properties

		public CitationSystem CitationSystem { get; }

		public ConcentrationArea ConcentrationArea { get; }

		/// <summary>
		/// The culture name the style is written for; null for any.
		/// </summary>
		public string Culture { get; }

		public Guid Id { get; }

		/// <summary>
		/// True in the word processor's add-in, where styles are used for documents.
		/// </summary>
		public static bool IsWordAddInContext { get; set; }

		public string Name { get; }

		#endregion Properties

		#region Methods

		public override string ToString() => Name;

		#endregion Methods
	}
}
