// Stands in for the Infragistics library (Infragistics.Win), written from the callers in 006: value lists, the items
// (value and display text) of a drop-down.
using System.Collections.ObjectModel;

namespace Infragistics.Win
{
	public class ValueList
	{
		/// <summary>The designer numbers its value lists; the number is not used.</summary>
		public ValueList(int key)
		{
		}

		public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
	}

	public class ValueListItem
	{
		public object DataValue { get; set; }

		public override string ToString() => DataValue?.ToString() ?? string.Empty;
	}

	public class ValueListItemsCollection : Collection<ValueListItem>
	{
		public void AddRange(ValueListItem[] items)
		{
			foreach (var item in items)
				Add(item);
		}
	}
}
