using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The section bibliographies of a document.
	/// </summary>
	public class WordSectionBibliographyCollection : List<WordSectionBibliography>
	{
		#region Methods

		/// <summary>
		/// Inserts a section bibliography for the section at the insertion point (an empty
		/// list until the publication is formatted); returns its range.
		/// </summary>
		public Range Add(WordSectionBibliographyType type, Range section, Range insertAt)
		{
			var id = Guid.NewGuid().ToString();
			var range = insertAt.Duplicate;
			range.Collapse(WdCollapseDirection.wdCollapseEnd);
			var contentControl = range.Document.ContentControls.Add(WdContentControlType.wdContentControlRichText, range);
			contentControl.Tag = ContentControlConstants.SectionBibliographyTag;
			var sectionBibliography = new WordSectionBibliography(id, type, contentControl, section.Duplicate);
			WordBibliography.WriteField(contentControl, sectionBibliography.ToFieldCode(), string.Empty);
			Add(sectionBibliography);
			return contentControl.Range;
		}

		#endregion Methods
	}
}
