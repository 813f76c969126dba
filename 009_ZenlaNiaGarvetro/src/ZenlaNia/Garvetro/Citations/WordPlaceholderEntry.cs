using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// An entry of a placeholder in a document, with the characters its citation takes there.
	/// </summary>
	public class WordPlaceholderEntry : PlaceholderEntry
	{
		#region Constructors

		[JsonConstructor]
		WordPlaceholderEntry()
			: base(null)
		{
		}

		public WordPlaceholderEntry(Placeholder placeholder)
			: base(placeholder)
		{
		}

		#endregion Constructors

		#region Properties

		public int RangeLength { get; set; }

		public int RangeStart { get; set; }

		/// <summary>
		/// Where the citation starts in its placeholder's field result; unlike RangeStart, where it stood
		/// when it was formatted, this holds while edits before the placeholder move it.
		/// </summary>
		internal int RangeOffset { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// The entry's citation where the document shows it now, its place in its placeholder's field result;
		/// null where its placeholder is gone.
		/// </summary>
		public Range GetRangeSave()
		{
			var range = WordPlaceholder?.GetRangeSave();
			if (range == null)
				return null;
			var start = (WordPlaceholder.WordField?.Field.Result.Start ?? range.Start) + RangeOffset;
			range.SetRange(start, start + RangeLength);
			return range;
		}

		/// <summary>
		/// True where the range touches this entry's citation in the document.
		/// </summary>
		public bool InRange(Range range)
		{
			var entryRange = range == null ? null : GetRangeSave();
			return entryRange != null && range.Start <= entryRange.End && range.End >= entryRange.Start;
		}

		/// <summary>
		/// The entry's citation as the document shows it now; empty where its placeholder is gone.
		/// </summary>
		public override string ToString() => GetRangeSave()?.Text ?? string.Empty;

		#endregion Methods
	}
}
