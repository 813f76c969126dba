using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The entries of a placeholder, in the order they are cited.
	/// </summary>
	public class PlaceholderEntryCollection : ObservableCollection<WordPlaceholderEntry>
	{
		#region Fields

		readonly Placeholder _placeholder;

		#endregion Fields

		#region Constructors

		internal PlaceholderEntryCollection(Placeholder placeholder)
		{
			_placeholder = placeholder;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Adds an entry for each reference, written as the parameters say (as the defaults
		/// where they are null). A reference the placeholder cites already is left out unless
		/// duplicates are allowed. Returns the entries added.
		/// </summary>
		public List<WordPlaceholderEntry> AddRange(List<Reference> references, PlaceholderParameters parameters, bool allowDuplicates = false)
		{
			var added = new List<WordPlaceholderEntry>();
			foreach (var reference in references.Where(reference => reference != null))
			{
				if (!allowDuplicates && this.Any(entry => entry.ReferenceId == reference.Id))
					continue;

				var entry = new WordPlaceholderEntry(_placeholder) { Reference = reference };
				entry.ApplyPlaceholderParameters(parameters);
				Add(entry);
				added.Add(entry);
			}
			return added;
		}

		protected override void InsertItem(int index, WordPlaceholderEntry item)
		{
			item.Placeholder = _placeholder;
			base.InsertItem(index, item);
		}

		#endregion Methods
	}
}
