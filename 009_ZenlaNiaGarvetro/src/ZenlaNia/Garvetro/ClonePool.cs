using System;
using System.Collections.Generic;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The clones made in one clone run, by the original's id, so that an entity reached twice
	/// (e.g. the same person as author of two references) is cloned once.
	/// </summary>
	public static class ClonePool
	{
		#region Fields

		[ThreadStatic]
		static Dictionary<Guid, object> _clones;

		#endregion Fields

		#region Methods

		internal static T GetOrAdd<T>(Guid originalId, Func<T> clone) where T : class
		{
			_clones ??= new Dictionary<Guid, object>();
			if (_clones.TryGetValue(originalId, out var existing) && existing is T typed)
				return typed;

			var created = clone();
			_clones[originalId] = created;
			return created;
		}

		/// <summary>
		/// Forgets the clones of the last run.
		/// </summary>
		public static void Reset() => _clones?.Clear();

		#endregion Methods
	}
}
