using System;
using System.Collections.Specialized;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A citation in a publication: its entries (one per cited reference), where it stands, and
	/// whether an author locked it.
	/// </summary>
	public class Placeholder
	{
		#region Fields

		AuthorLock _authorLock;

		#endregion Fields

		#region Constructors

		public Placeholder()
		{
			Entries = new PlaceholderEntryCollection(this);
			Entries.CollectionChanged += (sender, e) => EntriesCollectionChanged?.Invoke(this, e);
		}

		#endregion Constructors

		#region Events

		public event NotifyCollectionChangedEventHandler EntriesCollectionChanged;

		public event EventHandler LockedChanged;

		#endregion Events

		#region Properties

		/// <summary>
		/// True where the user may order the entries himself (the style does not sort them).
		/// </summary>
		public bool AllowOrder { get; set; } = true;

		public AuthorLock AuthorLock
		{
			get => _authorLock;
			set
			{
				if (ReferenceEquals(_authorLock, value))
					return;
				_authorLock = value;
				LockedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public PlaceholderEntryCollection Entries { get; }

		/// <summary>
		/// The number of the footnote the placeholder stands in (0 in the main text), and that
		/// footnote's reference mark.
		/// </summary>
		public int FootnoteIndex { get; set; }

		public string FootnoteReference { get; set; }

		public StoryRangeType StoryRangeType { get; set; }

		/// <summary>
		/// The citation as it is written in the document.
		/// </summary>
		public string Text { get; set; }

		#endregion Properties
	}
}
