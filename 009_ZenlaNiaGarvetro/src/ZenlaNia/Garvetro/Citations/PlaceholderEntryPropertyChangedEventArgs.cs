using System;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Reports which property of a placeholder entry changed.
	/// </summary>
	public class PlaceholderEntryPropertyChangedEventArgs : EventArgs
	{
		public PlaceholderEntryPropertyChangedEventArgs(PlaceholderEntryPropertyType property)
		{
			Property = property;
		}

		public PlaceholderEntryPropertyType Property { get; }
	}
}
