// Stand-in for the engine's citation style service, which loads styles from the user's style
// files and searches the online style library (neither can be had here): it offers three
// built-in styles, one per citation system, and an online library of these and three more,
// which it searches as the online library would; a style of the library that is got is
// installed and known from then on. It has no help texts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The citation styles the user can choose, and the search for more.
	/// </summary>
	public class CitationStyleManager
	{
		#region Fields

		readonly List<CitationStyle> _onlineCitationStyles;

		#endregion Fields

		#region Constructors

		public CitationStyleManager()
		{
			var builtInCitationStyles = new List<CitationStyle>
			{
				new CitationStyle(new Guid("6f1c3a52-41d4-4c39-9c4e-2a8f5b7d0e11"), "Author-Year") { CitationSystem = CitationSystem.AuthorYear, BibliographyHeading = "References" },
				new CitationStyle(new Guid("0b7d93e4-58a2-4f0c-8d61-3e2c9a4f7b22"), "Numbered") { CitationSystem = CitationSystem.ReferenceNumbers, BibliographyHeading = "References" },
				new CitationStyle(new Guid("c4e8a1f7-2d3b-4a96-b05e-7f1d6c8e9a33"), "Footnotes") { CitationSystem = CitationSystem.Footnote, BibliographyHeading = "Bibliography" }
			};
			_onlineCitationStyles = builtInCitationStyles.Concat(new[]
			{
				new CitationStyle(new Guid("e9c77a85-a28e-4aae-b9b6-7eee1faabfa4"), "Author-Date") { CitationSystem = CitationSystem.AuthorYear, BibliographyHeading = "Reference List" },
				new CitationStyle(new Guid("7c8737dd-4e33-4db4-801d-a54167ff2684"), "Numbered Sources") { CitationSystem = CitationSystem.ReferenceNumbers, BibliographyHeading = "Sources" },
				new CitationStyle(new Guid("e09a65e7-8762-4b76-9e37-d9d6523bb3de"), "Notes and Bibliography") { CitationSystem = CitationSystem.Footnote, BibliographyHeading = "Works Cited" }
			}).ToList();
			KnownCitationStyles = builtInCitationStyles.Select(ToKnownCitationStyle).ToList();
		}

		#endregion Constructors

		#region Properties

		public int CitationStylesOnlineCount => _onlineCitationStyles.Count;

		public CitationStyle GarvetroDefaultCitationStyle => _onlineCitationStyles[0];

		public string GarvetroDefaultCitationStyleId => GarvetroDefaultCitationStyle.Id.ToString();

		public List<KnownCitationStyle> KnownCitationStyles { get; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// The citation style of the id; null where there is none. A style of the online library
		/// that is not installed yet is installed and known from then on.
		/// </summary>
		public CitationStyle Get(Guid id)
		{
			var citationStyle = _onlineCitationStyles.FirstOrDefault(style => style.Id == id);
			if (citationStyle != null && !KnownCitationStyles.Any(style => style.Id == id))
				KnownCitationStyles.Add(ToKnownCitationStyle(citationStyle));
			return citationStyle;
		}

		public CitationStyle Get(KnownCitationStyle knownCitationStyle) => knownCitationStyle == null ? null : Get(knownCitationStyle.Id);

		/// <summary>
		/// The styles of the online library that match every part of the query that is set.
		/// </summary>
		public Task<IEnumerable<KnownCitationStyle>> FindAsync(CitationStyleInfoQuery query, CancellationToken cancellationToken)
		{
			cancellationToken.ThrowIfCancellationRequested();
			var result = _onlineCitationStyles.Select(ToKnownCitationStyle).Where(style =>
				(string.IsNullOrWhiteSpace(query.Name) || style.Name.IndexOf(query.Name, StringComparison.CurrentCultureIgnoreCase) >= 0)
				&& (query.CitationSystem.Count == 0 || query.CitationSystem.Contains(style.CitationSystem))
				&& (query.ConcentrationArea == ConcentrationArea.None || style.ConcentrationArea == query.ConcentrationArea)
				&& (string.IsNullOrWhiteSpace(query.Culture) || style.Culture == null || string.Equals(style.Culture, query.Culture, StringComparison.OrdinalIgnoreCase)))
				.ToList();
			return Task.FromResult<IEnumerable<KnownCitationStyle>>(result);
		}

		/// <summary>
		/// The languages styles can be searched by: "all languages" first, then the cultures of
		/// the styles, else the neutral cultures.
		/// </summary>
		public Task<List<GarvetroCultureInfo>> GetCitationStyleCulturesOnlineAsync(CancellationToken cancellationToken, string allLanguages)
		{
			cancellationToken.ThrowIfCancellationRequested();
			var cultureNames = KnownCitationStyles.Where(style => style.Culture != null).Select(style => style.Culture).Distinct().ToList();
			var cultures = cultureNames.Count > 0
				? cultureNames.Select(name => new CultureInfo(name))
				: CultureInfo.GetCultures(CultureTypes.NeutralCultures).Where(culture => !string.IsNullOrEmpty(culture.Name));
			var result = new List<GarvetroCultureInfo> { new GarvetroCultureInfo(allLanguages) };
			result.AddRange(cultures.OrderBy(culture => culture.DisplayName).Select(culture => new GarvetroCultureInfo(culture)));
			return Task.FromResult(result);
		}

		/// <summary>
		/// The style's help text as RTF; the built-in styles have none.
		/// </summary>
		public Task<string> GetCitationStyleHelpContextAsync(KnownCitationStyle knownCitationStyle, CancellationToken cancellationToken) => Task.FromResult<string>(null);

		/// <summary>
		/// Sample citations and bibliography entries of the style, written from sample references.
		/// </summary>
		public CitationStylePreview GetCitationStylePreview(KnownCitationStyle knownCitationStyle)
		{
			var style = _onlineCitationStyles.FirstOrDefault(item => item.Id == knownCitationStyle?.Id) ?? GarvetroDefaultCitationStyle;
			var project = new Project();
			var book = new Reference(project, ReferenceType.GetReferenceType(ReferenceTypeId.Book)) { Title = "The Art of Citing", Year = "2018", PlaceOfPublication = "Boston" };
			book.Authors.Add(new Person(project, "Miller", "Anna"));
			book.Publishers.Add(new Publisher(project, "Example Press"));
			var article = new Reference(project, ReferenceType.GetReferenceType(ReferenceTypeId.JournalArticle)) { Title = "Notes on Notes", Year = "2021", Volume = "12", Periodical = new Periodical(project, "Journal of Examples"), PageRange = PageRange.Empty.Update("33-47") };
			article.Authors.Add(new Person(project, "Smith", "Ben"));
			article.Authors.Add(new Person(project, "Jones", "Cleo"));
			var contribution = new Reference(project, ReferenceType.GetReferenceType(ReferenceTypeId.BookSection)) { Title = "A Chapter", Year = "2019", ParentReference = book, PageRange = PageRange.Empty.Update("1-20") };
			contribution.Authors.Add(new Person(project, "Lee", "Dan"));

			var numbering = new Dictionary<Guid, int> { { book.Id, 1 } };
			var options = new PreviewCompositionOptions { CitationStyle = style };
			return new CitationStylePreview
			{
				BookCitationPreview = CitationManager.ComposePreview(new[] { book }, options),
				ContributionCitationPreview = CitationManager.ComposePreview(new[] { contribution }, options),
				FootnoteCitation = CitationManager.ToRtf(new[] { CitationManager.ComposeCitation(SampleCitation(book, StoryRangeType.Footnote), style, numbering) }),
				InTextCitation = CitationManager.ToRtf(new[] { CitationManager.ComposeCitation(SampleCitation(book, StoryRangeType.MainText), style, numbering) }),
				JournalArticleCitationPreview = CitationManager.ComposePreview(new[] { article }, options)
			};
		}

		static KnownCitationStyle ToKnownCitationStyle(CitationStyle style) => new KnownCitationStyle(style.Id, style.Name, style.CitationSystem);

		static Placeholder SampleCitation(Reference reference, StoryRangeType storyRangeType)
		{
			var placeholder = new Placeholder { StoryRangeType = storyRangeType };
			placeholder.Entries.AddRange(new List<Reference> { reference }, new PlaceholderParameters { PageRange = PageRange.Empty.Update("12") });
			return placeholder;
		}

		#endregion Methods
	}
}
