using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using System.Linq;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Content controls of a document, and the ranges the add-in marks with its bookmarks.
	/// </summary>
	internal static class ContentControlUtility
	{
		#region Methods

		/// <summary>
		/// The content controls of every story of the document: main text, footnotes, headers and
		/// the rest.
		/// </summary>
		internal static IEnumerable<ContentControl> GetAllContentControls(this Document document)
		{
			var result = new List<ContentControl>();
			foreach (Range story in document.StoryRanges)
			{
				foreach (ContentControl contentControl in story.ContentControls)
				{
					result.Add(contentControl);
				}
			}
			return result;
		}

		/// <summary>
		/// True for the content control of a citation placeholder, known by its tag.
		/// </summary>
		internal static bool IsGarvetroPlaceholder(this ContentControl contentControl)
		{
			if (contentControl == null) return false;
			var tag = contentControl.Tag;
			return !string.IsNullOrEmpty(tag) && tag.StartsWith(ContentControlConstants.PlaceholderTag);
		}

		internal static IEnumerable<Range> GetKnowledgeItemRanges(this Document document) => GetBookmarkRanges(document, BookmarkConstants.KnowledgeItemTag);

		internal static IEnumerable<Range> GetCategoryRanges(this Document document) => GetBookmarkRanges(document, BookmarkConstants.CategoryTag);

		internal static IEnumerable<Range> GetKeywordRanges(this Document document) => GetBookmarkRanges(document, BookmarkConstants.KeywordTag);

		/// <summary>
		/// The ranges of the add-in's hidden bookmarks whose names begin with the tag.
		/// </summary>
		static IEnumerable<Range> GetBookmarkRanges(Document document, string tag)
		{
			var bookmarks = document.Bookmarks;
			var showHidden = bookmarks.ShowHidden;
			bookmarks.ShowHidden = true;
			try
			{
				return bookmarks.Cast<Bookmark>().Where(bookmark => bookmark.Name.StartsWith(tag)).Select(bookmark => bookmark.Range).ToList();
			}
			finally
			{
				bookmarks.ShowHidden = showHidden;
			}
		}

		#endregion
	}
}
