/*
 * Makes copies of two nested classes of tc: a ClsTabw copy gets its own flag and width arrays and
 * its own tag list, while a ClsStory copy is a plain field-by-field clone.
 */
using System.Collections.Generic;

namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		internal partial class ClsTabw
		{
			/// <summary>A copy with arrays and tags of its own.</summary>
			internal ClsTabw Copy()
			{
				ClsTabw copy = (ClsTabw)MemberwiseClone();
				if (CharFlags != null) copy.CharFlags = (int[])CharFlags.Clone();
				if (width != null) copy.width = (int[])width.Clone();
				// A new list with the same elements, so adding or removing tags on the copy leaves
				// the source's list as it was.
				if (tags != null) copy.tags = new List<StrTag>(tags);
				return copy;
			}
		}

		internal partial class ClsStory
		{
			internal ClsStory Copy()
			{
				return (ClsStory)MemberwiseClone();
			}
		}
	}
}
