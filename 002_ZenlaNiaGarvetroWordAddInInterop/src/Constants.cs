using System;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	public class BookmarkConstants
	{
		/// <summary>
		/// Each bookmark tag below is five characters, except GarvetroTag, which is four and is also
		/// a prefix of all the others.
		/// </summary>
		public const int TagLength = 5;
		public const int QuoteCountLength = 3;
		public const string CategoryTag = "_CTVC";
		public const string GarvetroTag = "_CTV";
		public const string HyperlinkTag = "_CTVL";
		public const string KeywordTag = "_CTVE";
		public const string KnowledgeItemTag = "_CTVK";
		public const string PlaceholderTag = "_CTVP";
		public const string ReferenceTag = "_CTVR";
		public const string SectionBibliographyTag = "_CTVB";
	}

	public class ContentControlConstants
	{
		public const string BibliographyTag = "GarvetroBibliography";
		/// <summary>
		/// The trailing '#' separates the tag from the id; GetTagConstantFromTag and GetIdFromTag
		/// split on it.
		/// </summary>
		public const string PlaceholderTag = "GarvetroPlaceholder#";
		public const string PlaceholderCodePrefix = "ADDIN GarvetroPlaceholder";
		public const string SectionBibliographyTag = "GarvetroSectionBibliography";
		public const string SectionBibliographyCodePrefix = "ADDIN GarvetroSectionBibliography";

		/// <summary>
		/// No separator is added, so the tag constant must already end in '#' for the id to be
		/// recoverable.
		/// </summary>
		public static string CreateTag(string tag, string id)
		{
			return tag + id;
		}

		/// <summary>
		/// Keeps everything before the first '#' and appends '#' again, e.g.
		/// "GarvetroPlaceholder#abc" gives "GarvetroPlaceholder#".
		/// </summary>
		public static string GetTagConstantFromTag(string tag)
		{
			return tag.Split('#')[0] + "#";
		}

		/// <summary>
		/// Throws if the tag has no '#' or if the text after it is not a valid Guid; anything after
		/// a second '#' is ignored.
		/// </summary>
		public static Guid GetIdFromTag(string tag)
		{
			return new Guid(tag.Split('#')[1]);
		}
	}

	public class ContentControlLegacyConstants
	{
		public const string CategoryTag = "GarvetroCategory#";
		public const string KeywordTag = "GarvetroKeyword#";
		public const string KnowledgeItemTag = "GarvetroKnowledgeItem#";
	}

	public class DocumentConstants
	{
		public const string XMLNamespace = "http://schemas.wordaddin.example/word/placeholders";
	}
}
