using System;
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The placeholder fields of a document.
	/// </summary>
	public static class DocumentUtility
	{
		#region Methods

		/// <summary>
		/// The fields "ADDIN GarvetroPlaceholder{...}" of every story, in reading order (the main
		/// text first). The citation style is the one the placeholders are formatted with; the
		/// fields are read as they stand.
		/// </summary>
		public static WordFieldCollection GetGarvetroPlaceholderFields(Document document, CitationStyle citationStyle)
		{
			var fields = new WordFieldCollection();
			foreach (Range story in document.StoryRanges)
			{
				foreach (Field field in story.Fields)
				{
					var code = field.Code.Text?.Trim();
					if (code == null || !code.StartsWith(ContentControlConstants.PlaceholderCodePrefix, StringComparison.Ordinal))
						continue;

					var result = field.Result;
					fields.Add(new WordField
					{
						Field = field,
						Code = code,
						StoryType = result.StoryType,
						IndexForSorting = (result.StoryType == WdStoryType.wdMainTextStory ? 0 : 1e9) + result.End,
						Tag = result.ParentContentControl?.Tag
					});
				}
			}
			return fields;
		}

		#endregion Methods
	}
}
