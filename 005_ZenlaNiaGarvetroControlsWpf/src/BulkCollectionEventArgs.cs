using System.Collections.Generic;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Many items added to or removed from a collection at once.
	/// </summary>
	public class BulkCollectionEventArgs<T> : System.EventArgs
	{
		public BulkCollectionEventArgs(BulkAction action, IEnumerable<T> items)
		{
			Action = action;
			Items = new List<T>(items);
		}

		public BulkAction Action { get; }

		public IReadOnlyList<T> Items { get; }
	}
}
