using System;
using System.Collections.Generic;

namespace ZenlaNia.Pdf
{
	/// <summary>
	/// One outline entry of a document with its child entries; Document.Bookmarks builds the tree from the
	/// PDF outline and fills Items.
	/// </summary>
	public class Bookmark : IDisposable
	{
		public Bookmark(pdftron.PDF.Bookmark bookmark)
		{
			if (bookmark == null)
				throw new ArgumentNullException(nameof(bookmark));

			Title = bookmark.GetTitle();
			Items = new List<Bookmark>();
		}

		public string Title { get; private set; }

		public List<Bookmark> Items { get; private set; }

		/// <summary>Releases the child entries as well.</summary>
		public void Dispose()
		{
			Items.ForEach(item => item.Dispose());
			Items.Clear();
		}

		public override string ToString()
		{
			return Title;
		}
	}
}
