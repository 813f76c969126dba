using System;

namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		/// <summary>What a table cell holds beside its links: its size, borders, colours and padding.</summary>
		internal partial struct StrCell
		{
			/// <summary>Columns of the table's grid the cell covers.</summary>
			internal int ColSpan;
			/// <summary>Bit 1: the width is fixed, it stays when the table is fitted to a new width.</summary>
			internal int WidthFlag;
		}

		internal partial struct StrTableRow
		{
			/// <summary>Space between the cells of the row, in twips.</summary>
			internal int CellSpacing;
		}
	}
}
