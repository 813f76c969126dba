/*
 * Holds an immutable page range made of a start page, an end page, a numbering type and a numeral
 * system. Every instance comes from Empty and the Update overloads, because the constructor is
 * private. Update(string) splits the text at the first hyphen, en dash or em dash. FromXml reads
 * back what ToXml writes by joining start and end with a hyphen and passing the result through
 * that same Update. Equality and hashing compare the pages' OriginalString text, not the Page
 * instances.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The pages a citation or reference spans ("12-14"), with how they are numbered and written.
	/// A page range does not change; Update returns a new one.
	/// </summary>
	[JsonConverter(typeof(PageRangeJsonConverter))]
	public sealed class PageRange : IEquatable<PageRange>
	{
		#region Constructors

		/// <summary>
		/// Private, so each variant is built through Update, which copies every field it is not
		/// asked to change.
		/// </summary>
		PageRange(Page startPage, Page endPage, NumberingType numberingType, NumeralSystem numeralSystem)
		{
			StartPage = startPage;
			EndPage = endPage;
			NumberingType = numberingType;
			NumeralSystem = numeralSystem;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Shared starting point for parsing: no pages, with Automatic numbering and Automatic
		/// numeral system.
		/// </summary>
		public static PageRange Empty { get; } = new PageRange(Page.Empty, Page.Empty, NumberingType.Automatic, NumeralSystem.Automatic);

		public Page EndPage { get; }

		public NumberingType NumberingType { get; }

		public NumeralSystem NumeralSystem { get; }

		public Page StartPage { get; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// The page range with the pages of the text ("12", "12-14", "12–14"); numbering and
		/// numeral system are kept.
		/// </summary>
		public PageRange Update(string pages)
		{
			// Null or blank text clears both pages but keeps the current numbering type and
			// numeral system.
			if (string.IsNullOrWhiteSpace(pages))
				return new PageRange(Page.Empty, Page.Empty, NumberingType, NumeralSystem);

			// Only the first dash splits the text: "12-14-16" gives start "12" and end "14-16".
			var separator = pages.IndexOfAny(new[] { '-', '\u2013', '\u2014' });
			// With no dash, the whole trimmed text is the start page and the end page is empty.
			// For example, " 12 " gives start "12".
			if (separator < 0)
				return new PageRange(new Page(pages.Trim()), Page.Empty, NumberingType, NumeralSystem);

			return new PageRange(new Page(pages.Substring(0, separator).Trim()), new Page(pages.Substring(separator + 1).Trim()), NumberingType, NumeralSystem);
		}

		public PageRange Update(NumberingType numberingType) => new PageRange(StartPage, EndPage, numberingType, NumeralSystem);

		public PageRange Update(NumeralSystem numeralSystem) => new PageRange(StartPage, EndPage, NumberingType, numeralSystem);

		/// <summary>
		/// Reads a page range as ToXml writes it; other text is read as the pages.
		/// </summary>
		public static PageRange FromXml(string xml)
		{
			if (string.IsNullOrWhiteSpace(xml))
				return Empty;
			// Text that does not begin with '<' after leading whitespace is read as plain pages.
			// For example, "12–14" gives start "12" and end "14".
			if (!xml.TrimStart().StartsWith("<", StringComparison.Ordinal))
				return Empty.Update(xml);

			var element = XElement.Parse(xml);
			var start = (string)element.Element(nameof(StartPage)) ?? string.Empty;
			var end = (string)element.Element(nameof(EndPage));
			// Rejoining with a hyphen lets Update do the split. A missing or empty EndPage element
			// yields a single page.
			var range = Empty.Update(string.IsNullOrEmpty(end) ? start : start + "-" + end);
			// A missing or unparsable NumberingType or NumeralSystem element leaves the Automatic
			// value taken from Empty.
			if (Enum.TryParse((string)element.Element(nameof(NumberingType)), out NumberingType numberingType))
				range = range.Update(numberingType);
			if (Enum.TryParse((string)element.Element(nameof(NumeralSystem)), out NumeralSystem numeralSystem))
				range = range.Update(numeralSystem);
			return range;
		}

		public string ToXml()
		{
			return new XElement(nameof(PageRange),
				new XElement(nameof(StartPage), StartPage.OriginalString),
				new XElement(nameof(EndPage), EndPage.OriginalString),
				new XElement(nameof(NumberingType), NumberingType),
				new XElement(nameof(NumeralSystem), NumeralSystem)).ToString(SaveOptions.DisableFormatting);
		}

		public bool Equals(PageRange other)
		{
			return other is not null
				&& StartPage.OriginalString == other.StartPage.OriginalString
				&& EndPage.OriginalString == other.EndPage.OriginalString
				&& NumberingType == other.NumberingType
				&& NumeralSystem == other.NumeralSystem;
		}

		public override bool Equals(object obj) => Equals(obj as PageRange);

		/// <summary>
		/// The numeral system is shifted 8 bits so that it and the numbering type mostly change
		/// different bits of the hash.
		/// </summary>
		public override int GetHashCode() => (StartPage.OriginalString + "-" + EndPage.OriginalString).GetHashCode() ^ (int)NumberingType ^ ((int)NumeralSystem << 8);

		public static bool operator ==(PageRange x, PageRange y) => x is null ? y is null : x.Equals(y);

		public static bool operator !=(PageRange x, PageRange y) => !(x == y);

		/// <summary>
		/// Omits the hyphen when there is no end page: "12" rather than "12-".
		/// </summary>
		public override string ToString() => string.IsNullOrEmpty(EndPage.OriginalString) ? StartPage.OriginalString : StartPage.OriginalString + "-" + EndPage.OriginalString;

		#endregion Methods
	}
}
