using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The engine's shared types and the values all controls share.
	/// </summary>
	public static partial class tc
	{
		/// <summary>Clears the mask's bits in flags and returns the result.</summary>
		internal static int ResetUintFlag(ref int flags, int mask)
		{
			flags &= ~mask;
			return flags;
		}

		internal static int ResetLongFlag(ref int flags, int mask)
		{
			return ResetUintFlag(ref flags, mask);
		}

		/// <summary>The value with the mask's bits cleared.</summary>
		internal static int ResetFlag(int flags, int mask)
		{
			return flags & ~mask;
		}
	}
}
