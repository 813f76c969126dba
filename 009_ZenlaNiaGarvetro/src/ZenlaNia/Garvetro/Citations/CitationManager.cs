using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Writes citations and bibliography entries by the rules of a citation style:
	/// author-year citations "(Miller and Smith 2020, 12-14)", numbered citations "[3, 12-14]",
	/// footnote citations "Miller and Smith, Title, 2020, 12-14." and bibliography entries
	/// "Miller, Anna; Smith, Ben (2020): Title. Place: Publisher."
	/// </summary>
	public static class CitationManager
	{
		#region Methods

		/// <summary>
		/// The bibliography entries of the references, as RTF, one paragraph each, with the page
		/// range appendix of the options after the first.
		/// </summary>
		public static string ComposePreview(IEnumerable<Reference> references, PreviewCompositionOptions options)
		{
			var paragraphs = references.Where(reference => reference != null).Select(ComposeBibliographyEntry).ToList();
			if (paragraphs.Count > 0 && !string.IsNullOrEmpty(options?.PageRangeAppendix))
				paragraphs[0] += ", " + options.PageRangeAppendix;
			return ToRtf(paragraphs);
		}

		/// <summary>
		/// The bibliography entry of a reference.
		/// </summary>
		public static string ComposeBibliographyEntry(Reference reference)
		{
			var text = new StringBuilder();
			var persons = reference.AuthorsOrEditorsOrOrganizations;
			if (persons.Count > 0)
			{
				text.Append(string.Join("; ", persons.Select(person => person.ToString())));
				if (reference.Authors.Count == 0)
					text.Append(" (Ed.)");
				text.Append(' ');
			}
			if (!string.IsNullOrEmpty(reference.YearResolved))
				text.Append('(').Append(reference.YearResolved).Append("): ");
			text.Append(reference.Title);
			if (reference.Periodical != null)
				text.Append(". In: ").Append(reference.Periodical.Name);
			if (!string.IsNullOrEmpty(reference.Volume))
				text.Append(' ').Append(reference.Volume);
			if (!string.IsNullOrEmpty(reference.PageRange?.ToString()))
				text.Append(", ").Append(reference.PageRange);
			text.Append('.');
			var publisher = reference.Publishers.FirstOrDefault()?.Name;
			if (!string.IsNullOrEmpty(reference.PlaceOfPublication) || !string.IsNullOrEmpty(publisher))
			{
				text.Append(' ').Append(string.Join(": ", new[] { reference.PlaceOfPublication, publisher }.Where(part => !string.IsNullOrEmpty(part))));
				text.Append('.');
			}
			return text.ToString();
		}

		/// <summary>
		/// The citation of a placeholder. Entries with BibOnly are left out; the numbers of
		/// numbered citations come from the numbering (reference id to number). Without a style,
		/// citations are written author-year.
		/// </summary>
		public static string ComposeCitation(Placeholder placeholder, CitationStyle citationStyle, IDictionary<System.Guid, int> numbering)
		{
			citationStyle ??= new CitationStyle(System.Guid.Empty, string.Empty);
			var footnote = placeholder.StoryRangeType == StoryRangeType.Footnote || citationStyle.CitationSystem == CitationSystem.FootnoteCitation || citationStyle.CitationSystem == CitationSystem.Footnote;
			var parts = new List<string>();
			var noParentheses = false;
			foreach (var entry in placeholder.Entries.Where(entry => !entry.BibOnly))
			{
				noParentheses |= entry.NoPar || entry.PersonOnly;
				parts.Add(entry.GetPrefixResolved(citationStyle) + ComposeEntry(entry, citationStyle, numbering, footnote) + entry.GetSuffixResolved(citationStyle));
			}
			if (parts.Count == 0)
				return string.Empty;

			var text = string.Join("; ", parts);
			if (footnote)
				return text.EndsWith(".") ? text : text + ".";
			if (noParentheses)
				return text;
			return citationStyle.CitationSystem == CitationSystem.ReferenceNumbers ? "[" + text + "]" : "(" + text + ")";
		}

		static string ComposeEntry(PlaceholderEntry entry, CitationStyle citationStyle, IDictionary<System.Guid, int> numbering, bool footnote)
		{
			var reference = entry.Reference;
			if (reference == null)
				return "?";

			var pages = entry.PageRange == null || entry.PageRange == PageRange.Empty ? null : entry.PageRange.ToString();
			var parts = new List<string>();
			if (citationStyle.CitationSystem == CitationSystem.ReferenceNumbers && !footnote)
			{
				parts.Add(numbering != null && numbering.TryGetValue(reference.Id, out var number) ? number.ToString() : "?");
			}
			else
			{
				var names = GetShortNames(reference);
				if (!entry.YearOnly && !string.IsNullOrEmpty(names))
					parts.Add(names);
				if (footnote && !entry.PersonOnly && !entry.YearOnly && !string.IsNullOrEmpty(reference.Title))
					parts.Add(reference.Title);
				if (!entry.PersonOnly && !string.IsNullOrEmpty(reference.YearResolved))
					parts.Add(reference.YearResolved);
				if (parts.Count == 0)
					parts.Add(reference.ShortTitle ?? reference.Title ?? string.Empty);
			}
			var text = footnote || citationStyle.CitationSystem == CitationSystem.ReferenceNumbers ? string.Join(", ", parts) : string.Join(" ", parts);
			return pages == null || entry.PersonOnly ? text : text + ", " + pages;
		}

		/// <summary>
		/// "Miller", "Miller and Smith", "Miller et al."
		/// </summary>
		static string GetShortNames(Reference reference)
		{
			var persons = reference.AuthorsOrEditorsOrOrganizations;
			switch (persons.Count)
			{
				case 0:
					return null;
				case 1:
					return persons[0].LastName;
				case 2:
					return persons[0].LastName + " and " + persons[1].LastName;
				default:
					return persons[0].LastName + " et al.";
			}
		}

		internal static string ToRtf(IEnumerable<string> paragraphs)
		{
			var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Segoe UI;}}\fs18 ");
			var first = true;
			foreach (var paragraph in paragraphs)
			{
				if (!first)
					rtf.Append(@"\par ");
				first = false;
				foreach (var character in paragraph)
				{
					if (character == '\\' || character == '{' || character == '}')
						rtf.Append('\\').Append(character);
					else if (character > 127)
						rtf.Append(@"\u").Append((int)character).Append('?');
					else
						rtf.Append(character);
				}
			}
			return rtf.Append('}').ToString();
		}

		#endregion Methods
	}
}
