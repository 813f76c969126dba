namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>What the fonts, tags, sections and lists keep beyond the fields the other files name.</summary>
	public static partial class tc
	{
		/// <summary>GDI+ turns a Graphics for the text of rotated frames and cells.</summary>
		static tc() { OSCanRotate = true; }

		internal partial struct StrFont
		{
			/// <summary>The host's second id of a format (TerSetNextFontAux1Id).</summary>
			internal int Aux1Id;
		}

		internal partial class ClsRtf
		{
			/// <summary>The engine's own tags read (\sstag) and not yet given to a line: kind and name.</summary>
			internal System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> PendingOwnTags = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>();
		}

		internal partial struct StrPfmt
		{
			/// <summary>A width and height of the paragraph's own (twips; 0 none), and its HTML division (TerDiv), as HTML gives them.</summary>
			internal int width, height, DivId;
		}

		/// <summary>An HTML division: the division it is in, its height and margins (twips), colour and paragraph flags.</summary>
		internal struct StrDiv
		{
			internal int parent, height, LeftMargin, RightMargin, flags;
			internal System.Drawing.Color BkColor;
		}

		internal partial struct StrLineSeg
		{
			/// <summary>Where the segment starts on the screen as laid out left to right, and its width.</summary>
			internal int x, width;
			/// <summary>Where the text of its line starts and ends on the screen, as laid out left to right.</summary>
			internal int LineLeft, LineRight;
			/// <summary>The paragraph of the line is written right to left.</summary>
			internal bool BaseRtl;
		}

		internal partial struct StrTag
		{
			/// <summary>The tag's number (TerSetTag returns it), from 1; 0 until it is first asked for.</summary>
			internal int id;
			/// <summary>An object the host keeps with the tag.</summary>
			internal object obj;
		}
	}
}
