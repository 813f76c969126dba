using System;

namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		internal partial struct StrPageInfo
		{
			/// <summary>The page's header and footer lines, their marks included (FirstLine -1: none).</summary>
			internal StrHdrFtr hdr, ftr;
			/// <summary>On a page of a section of two or more columns, the first line of each column after the first (int.MaxValue: none); else null.</summary>
			internal int[] ColumnLine;
			/// <summary>
			/// On a page where sections go on after continuous section breaks (section flag 1 cleared), the first line of each
			/// of them, which stands below the text before it, and its column starts as ColumnLine has them; else null.
			/// </summary>
			internal int[] SectLine;
			internal int[][] SectColumnLine;
			/// <summary>On a page a table goes on onto, the first and last lines of the table's header rows (row flag 4), laid out again at the page's top; else null.</summary>
			internal int[] HdrRows;
		}
	}
}
