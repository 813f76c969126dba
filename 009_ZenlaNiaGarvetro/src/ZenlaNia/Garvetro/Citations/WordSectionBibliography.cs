using System;
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The bibliography of one section of a document: a content control tagged
	/// "GarvetroSectionBibliography" that lists the references cited in the section (the text at
	/// a bookmark, or under a heading), which the range CrossRefBookmark marks.
	/// </summary>
	public class WordSectionBibliography
	{
		#region Constructors

		internal WordSectionBibliography(string id, WordSectionBibliographyType type, ContentControl contentControl, Range crossRefBookmark)
		{
			Id = id;
			Type = type;
			ContentControl = contentControl;
			CrossRefBookmark = crossRefBookmark;
		}

		#endregion Constructors

		#region Properties

		public ContentControl ContentControl { get; }

		/// <summary>
		/// The section whose citations are listed.
		/// </summary>
		public Range CrossRefBookmark { get; }

		public string Id { get; }

		public WordSectionBibliographyType Type { get; }

		#endregion Properties

		#region Methods

		public bool InRange(Range range)
		{
			var bibliographyRange = ContentControl.Range;
			return range != null && range.StoryType == bibliographyRange.StoryType && range.Start <= bibliographyRange.End + 1 && range.End >= bibliographyRange.Start - 1;
		}

		/// <summary>
		/// The field code that stores the section bibliography: its type, section and id.
		/// </summary>
		internal string ToFieldCode() => ContentControlConstants.SectionBibliographyCodePrefix + "{" + Type + ";" + CrossRefBookmark.Start + ";" + CrossRefBookmark.End + ";" + Id + "}";

		/// <summary>
		/// Reads a section bibliography from its content control; null where the control holds none.
		/// </summary>
		internal static WordSectionBibliography FromContentControl(ContentControl contentControl)
		{
			var tag = contentControl.Tag;
			if (tag != ContentControlConstants.SectionBibliographyTag)
				return null;

			foreach (Field field in contentControl.Range.Fields)
			{
				var code = field.Code.Text?.Trim() ?? string.Empty;
				if (!code.StartsWith(ContentControlConstants.SectionBibliographyCodePrefix + "{", StringComparison.Ordinal))
					continue;

				var parts = code.Substring(ContentControlConstants.SectionBibliographyCodePrefix.Length + 1).TrimEnd('}').Split(';');
				if (parts.Length < 4 || !Enum.TryParse(parts[0], out WordSectionBibliographyType type) || !int.TryParse(parts[1], out var start) || !int.TryParse(parts[2], out var end))
					return null;

				var section = contentControl.Range.Document.Range(start, end);
				return new WordSectionBibliography(parts[3], type, contentControl, section);
			}
			return null;
		}

		#endregion Methods
	}
}
