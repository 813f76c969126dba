using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>What the RTF and DOCX readers keep of the model beyond the fields the other files name.</summary>
	public static partial class tc
	{
		internal partial class ClsRtf
		{
			/// <summary>A reader with no word, parameter or text read yet.</summary>
			internal ClsRtf()
			{
				CurWord = param = OutBuf = StyleText = "";
				SkipNode = InnerFile = RelFile = "";
			}

			/// <summary>The text of the style entry being read: the style's name.</summary>
			internal string StyleText;
			/// <summary>The cell of the current row the next \cellx describes; 0 when \cellx adds a cell.</summary>
			internal int DefCell;
			/// <summary>The list overrides of the input (\ls, w:numId) by their number in the input.</summary>
			internal Dictionary<int, int> XlateLs = new Dictionary<int, int>();
			/// <summary>Bookmarks read and not yet given to a line: they mark the next text.</summary>
			internal List<string> PendingTags = new List<string>();
			/// <summary>The styles of a DOCX package by their id, as the numbers the reader gave them.</summary>
			internal Dictionary<string, int> XmlStyleIds = new Dictionary<string, int>();
			/// <summary>The last number given to a DOCX style.</summary>
			internal int XmlStyleNo;
			/// <summary>The DOCX tables being read, the innermost last.</summary>
			internal List<StrXmlTable> XmlTables = new List<StrXmlTable>();
			/// <summary>The borders (w:tblBorders) of the DOCX table styles, by the numbers the reader gave the styles.</summary>
			internal Dictionary<int, StrXmlBorders> XmlTableBorders = new Dictionary<int, StrXmlBorders>();
			/// <summary>The DOCX borders whose sides are being read (in w:tblBorders, w:tcBorders); null outside them.</summary>
			internal StrXmlBorders XmlBorders;
			/// <summary>The picture a DOCX drawing names (its relationship id) and its size in twips.</summary>
			internal string XmlPictRel;
			internal int XmlPictWidth, XmlPictHeight;
			/// <summary>The control (w:control) a DOCX object shows in its picture's place: its class and state from its part.</summary>
			internal ClsForm XmlControl;
		}

		/// <summary>A DOCX table being read: its grid's column widths, its indent, the row and column reached.</summary>
		internal class StrXmlTable
		{
			internal List<int> grid = new List<int>();
			internal int indent;
			internal int LastRow;
			internal int col;
			/// <summary>The row and cell the table is in (0 for a table in the body).</summary>
			internal int ParentRow, ParentCell;
			/// <summary>True within the properties (w:tcPr) of the cell being read.</summary>
			internal bool InCellProps;
			/// <summary>The table's borders (its style's, then its own) and those the cell being read gives itself.</summary>
			internal StrXmlBorders borders = new StrXmlBorders(), CellBorders;
			/// <summary>The cells of the row read last whose bottom line is the table's: the bottom edge's when the row is the last.</summary>
			internal List<int> BottomCells = new List<int>();
		}

		/// <summary>
		/// DOCX borders: the widths in twips (0 none) and colours of the top, bottom, left and right lines and
		/// of the lines between rows and between cells; given: the sides read (1 &lt;&lt; side).
		/// </summary>
		internal class StrXmlBorders
		{
			internal int[] width = new int[6];
			internal Color[] color = new Color[6];
			internal int given;

			internal StrXmlBorders Copy()
			{
				StrXmlBorders copy = (StrXmlBorders)MemberwiseClone();
				copy.width = (int[])width.Clone();
				copy.color = (Color[])color.Clone();
				return copy;
			}
		}

		/// <summary>A cell's own format: its width from \cellx, its shading and colour, its borders.</summary>
		internal partial struct StrCell
		{
			/// <summary>The width in twips.</summary>
			internal int width;
			/// <summary>Shading in percent.</summary>
			internal int shading;
			internal Color BackColor;
			/// <summary>Widths in twips of the top, bottom, left and right borders.</summary>
			internal int[] BorderWidth;
			/// <summary>Space in twips between the text and the left, right, top and bottom edges (-1 the row's).</summary>
			internal int LeftPad, RightPad, TopPad, BotPad;
		}

		internal partial struct StrFont
		{
			/// <summary>A picture's alternative text (\picprop wzDescription).</summary>
			internal string AltText;
		}

		/// <summary>The formats a style gives: a character format and, for a paragraph style, a paragraph format.</summary>
		internal partial struct StrStyle
		{
			/// <summary>1 a character style, 2 a paragraph style.</summary>
			internal int type;
			/// <summary>The character format (TerFont) of the style.</summary>
			internal int FontId;
			/// <summary>The paragraph format (PfmtId) of a paragraph style.</summary>
			internal int ParaId;
			/// <summary>The list override (by its number in the input) and level the style's paragraphs take.</summary>
			internal int RtfLs, ListLvl;
			/// <summary>Which character and paragraph properties the style sets (the reader's CharMask, ParaMask, StyleMask).</summary>
			internal int CharMask, ParaMask, StyleMask;
		}

		/// <summary>The state of a table level kept while a nested table is read.</summary>
		internal partial struct StrRtfTblLevel
		{
			internal int RowId;
			internal int LastCellX;
			internal int DefCell;
		}

		/// <summary>A mark (bookmark, section) at a character of a line.</summary>
		internal partial struct StrTag
		{
			internal string name;
			internal string AuxText;
			internal int AuxInt;
			/// <summary>1 a bookmark, 4 a section.</summary>
			internal int flags;
			internal int col;
		}

		internal partial class ClsTabw
		{
			/// <summary>The marks at characters of the line.</summary>
			internal List<StrTag> tags;
		}
	}
}
