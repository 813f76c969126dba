using System;
using System.Collections.Generic;

namespace ZenlaNia
{
	/// <summary>
	/// Extension methods for sequences.
	/// </summary>
	public static class EnumerableExtensions
	{
		/// <summary>
		/// The items' texts joined with the separator (a null item gives an empty text).
		/// </summary>
		public static string ToString<T>(this IEnumerable<T> source, string separator) => string.Join(separator, source);

		/// <summary>
		/// The items whose key no earlier item had, in their order; keys are compared with the comparer.
		/// </summary>
		public static IEnumerable<TSource> Distinct<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));
			if (keySelector == null)
				throw new ArgumentNullException(nameof(keySelector));
			return DistinctIterator(source, keySelector, comparer);
		}

		static IEnumerable<TSource> DistinctIterator<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
		{
			var keys = new HashSet<TKey>(comparer);
			foreach (var item in source)
			{
				if (keys.Add(keySelector(item)))
					yield return item;
			}
		}
	}
}
