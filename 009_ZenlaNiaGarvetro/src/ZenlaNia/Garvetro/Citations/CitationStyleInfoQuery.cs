using System.Collections.Generic;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// What a citation style search asks for; empty parts ask for nothing.
	/// </summary>
	public class CitationStyleInfoQuery
	{
		#region Properties

		public List<CitationSystem> CitationSystem { get; } = new List<CitationSystem>();

		public ConcentrationArea ConcentrationArea { get; set; }

		/// <summary>
		/// The culture name (e.g. "de-DE") the style is written for.
		/// </summary>
		public string Culture { get; set; }

		/// <summary>
		/// Text the style's name contains.
		/// </summary>
		public string Name { get; set; }

		#endregion Properties
	}
}
