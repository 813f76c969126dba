using System;
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The entities a document marks with the add-in's hidden bookmarks, named tag + three-digit
	/// count + the entity's id (e.g. "_CTVK000" + id for a knowledge item).
	/// </summary>
	public static class RangeUtility
	{
		#region Methods

		/// <summary>
		/// The knowledge item, category or keyword whose bookmark holds the range (the innermost
		/// one); null where there is none or the project does not hold it.
		/// </summary>
		public static GarvetroEntity GetLinkedGarvetroEntity(this Range range, Project project)
		{
			if (range == null || project == null)
				return null;

			var bookmarks = range.Document.Bookmarks;
			var showHidden = bookmarks.ShowHidden;
			bookmarks.ShowHidden = true;
			try
			{
				GarvetroEntity result = null;
				var resultLength = int.MaxValue;
				foreach (Bookmark bookmark in bookmarks)
				{
					var name = bookmark.Name;
					if (name.Length != BookmarkConstants.TagLength + BookmarkConstants.QuoteCountLength + 32 || !Guid.TryParseExact(name.Substring(BookmarkConstants.TagLength + BookmarkConstants.QuoteCountLength), "N", out var id))
						continue;

					var bookmarkRange = bookmark.Range;
					if (bookmarkRange.StoryType != range.StoryType || bookmarkRange.Start > range.Start || bookmarkRange.End < range.End || bookmarkRange.End - bookmarkRange.Start >= resultLength)
						continue;

					GarvetroEntity entity;
					switch (name.Substring(0, BookmarkConstants.TagLength))
					{
						case BookmarkConstants.KnowledgeItemTag:
							entity = project.AllKnowledgeItems.FindIdOrStaticId(id);
							break;
						case BookmarkConstants.CategoryTag:
							entity = project.AllCategories.FindIdOrStaticId(id);
							break;
						case BookmarkConstants.KeywordTag:
							entity = project.Keywords.FindIdOrStaticId(id);
							break;
						default:
							continue;
					}
					if (entity == null)
						continue;

					result = entity;
					resultLength = bookmarkRange.End - bookmarkRange.Start;
				}
				return result;
			}
			finally
			{
				bookmarks.ShowHidden = showHidden;
			}
		}

		#endregion Methods
	}
}
