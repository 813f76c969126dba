using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The bibliography of a document: a content control tagged "GarvetroBibliography" holding a
	/// field "ADDIN GARVETRO.BIBLIOGRAPHY" whose result lists the cited references.
	/// </summary>
	public class WordBibliography
	{
		#region Constants

		internal const string FieldCode = "ADDIN GARVETRO.BIBLIOGRAPHY";

		#endregion Constants

		#region Constructors

		internal WordBibliography(ContentControl contentControl)
		{
			ContentControl = contentControl;
		}

		#endregion Constructors

		#region Properties

		public ContentControl ContentControl { get; }

		public Range Range => ContentControl.Range;

		#endregion Properties

		#region Methods

		/// <summary>
		/// The bibliography of the document, or null where it has none.
		/// </summary>
		internal static WordBibliography Find(Document document)
		{
			foreach (ContentControl contentControl in document.ContentControls)
			{
				if (contentControl.Tag == ContentControlConstants.BibliographyTag)
					return new WordBibliography(contentControl);
			}
			return null;
		}

		/// <summary>
		/// Removes the bibliography with its text from the document.
		/// </summary>
		public void Delete()
		{
			ContentControl.LockContentControl = false;
			ContentControl.LockContents = false;
			ContentControl.Delete(true);
		}

		public bool InRange(Range range)
		{
			var bibliographyRange = ContentControl.Range;
			return range != null && range.StoryType == bibliographyRange.StoryType && range.Start <= bibliographyRange.End + 1 && range.End >= bibliographyRange.Start - 1;
		}

		/// <summary>
		/// Writes the entries, one paragraph each, as the field's result.
		/// </summary>
		internal void Write(System.Collections.Generic.IEnumerable<string> entries) => WriteField(ContentControl, FieldCode, string.Join("\r", entries));

		internal static void WriteField(ContentControl contentControl, string code, string text)
		{
			var locked = contentControl.LockContents;
			contentControl.LockContents = false;
			var range = contentControl.Range;
			range.Text = text;
			range = contentControl.Range;
			range.Fields.Add(range, System.Type.Missing, code, false);
			contentControl.LockContents = locked;
		}

		#endregion Methods
	}
}
