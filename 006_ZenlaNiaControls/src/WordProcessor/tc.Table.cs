using System;

namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		/// <summary>What a table cell holds beside its links: its size, borders, colours and padding.</summary>
		internal partial struct StrCell
		{
			/// <summary>Width in twips: the cell's \cellx less the one before it.</summary>
			internal int width;
			/// <summary>Border widths in twips: top, bottom, left, right (the order of BorderColor and of the border bits BOR_*).</summary>
			internal int[] BorderWidth;
			/// <summary>Background colour (\clcbpat); cell flag 16384 tells that one is set.</summary>
			internal System.Drawing.Color BackColor;
			/// <summary>Shading in percent (\clshdng / 100).</summary>
			internal int shading;
			/// <summary>Space between the cell's border and its text, in twips (\clpadt, \clpadb, \clpadl, \clpadr); -1 the row's.</summary>
			internal int TopPad, BotPad, LeftPad, RightPad;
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
