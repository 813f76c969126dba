/*
 * Carries one cited item from Zotero JSON to a placeholder: display options, URI, matched
 * Reference, and HasError when the reference was reused within a run. The explicit operator maps
 * SuppressAuthor to YearOnly and AuthorOnly to PersonOnly.
 */
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal class ZoteroCitationEntry
	{
		public ZoteroReferenceInfo Reference { get; } = new ZoteroReferenceInfo();
		public string ZoteroUri { get; set; }
		public Reference GarvetroReference { get; set; }
		public bool SuppressAuthor { get; set; }
		public bool AuthorOnly { get; set; }
		public string Prefix { get; set; }
		public string Suffix { get; set; }
		public string Pages { get; set; }
		public bool HasError { get; set; }

		public class ZoteroReferenceInfo
		{
			/// <summary>
			/// Empty defaults let the converter test Title even when item data is missing.
			/// </summary>
			public string Title { get; set; } = string.Empty;
			public string DOI { get; set; } = string.Empty;
		}

		public static explicit operator PlaceholderParameters(ZoteroCitationEntry entry)
		{
			var placeholderParameters = new PlaceholderParameters();
			placeholderParameters.PageRange = placeholderParameters.PageRange.Update(entry.Pages);
			placeholderParameters.Prefix = entry.Prefix;
			placeholderParameters.Suffix = entry.Suffix;
			placeholderParameters.YearOnly = entry.SuppressAuthor;
			placeholderParameters.PersonOnly = entry.AuthorOnly;
			return placeholderParameters;
		}
	}
}
