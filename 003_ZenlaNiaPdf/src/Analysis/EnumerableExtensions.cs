using System.Collections.Generic;

namespace ZenlaNia.Pdf.Analysis
{
	internal static class EnumerableExtensions
	{
		/// <summary>The position of the first element equal to the item, or -1.</summary>
		public static int IndexOf<T>(this IEnumerable<T> source, T item)
		{
			var comparer = EqualityComparer<T>.Default;
			int index = 0;
			foreach (var element in source)
			{
				if (comparer.Equals(element, item))
					return index;
				index++;
			}
			return -1;
		}
	}
}
