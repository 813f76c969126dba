using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ZenlaNia.Collections
{
	/// <summary>
	/// Compares items by the values of their properties, named in order of precedence; text is
	/// compared in the current culture, ignoring case, and missing values come first.
	/// </summary>
	public class PropertyComparer<T> : IComparer<T>
	{
		readonly PropertyInfo[] _properties;

		public PropertyComparer(IEnumerable<string> propertyNames)
		{
			_properties = (propertyNames ?? Enumerable.Empty<string>())
				.Select(name => typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance))
				.Where(property => property != null)
				.ToArray();
		}

		public int Compare(T x, T y)
		{
			if (ReferenceEquals(x, y))
				return 0;
			if (x == null)
				return -1;
			if (y == null)
				return 1;

			foreach (var property in _properties)
			{
				var result = CompareValues(property.GetValue(x), property.GetValue(y));
				if (result != 0)
					return result;
			}
			return 0;
		}

		static int CompareValues(object x, object y)
		{
			if (x == null)
				return y == null ? 0 : -1;
			if (y == null)
				return 1;
			if (x is string || y is string || !(x is IComparable))
				return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
			return Comparer.Default.Compare(x, y);
		}
	}
}
