using Microsoft.Office.Interop.Word;
using System;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// What an add-in bookmark marks: the kind of entity and its id, read from the bookmark's name.
	/// </summary>
	internal class BookmarkInfo
	{
		#region Constructors

		internal BookmarkInfo(Bookmark bookmark, BookmarkTargetType targetType, Guid targetId)
		{
			Bookmark = bookmark;
			TargetType = targetType;
			TargetId = targetId;
		}

		#endregion

		#region Properties

		internal Bookmark Bookmark { get; }

		internal BookmarkTargetType TargetType { get; }

		internal Guid TargetId { get; }

		#endregion
	}
}
