namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Represents the margins, in twips, of the section at the insertion point in a word processor.
	/// </summary>
	public class CommonSectionAttributes
	{
		#region Constructors

		public CommonSectionAttributes()
		{
		}

		internal CommonSectionAttributes(WordProcessorControl wp)
		{
			int left, right, top, bottom, header, footer;

			// -1 is the current section, as in Selection.SetCommonSectionAttributes.
			wp.TerGetMarginEx(-1, out left, out right, out top, out bottom, out header, out footer);
			LeftMargin = left;
			RightMargin = right;
			TopMargin = top;
			BottomMargin = bottom;
			HeaderMargin = header;
			FooterMargin = footer;
		}
		#endregion


		#region Properties

		public int? BottomMargin { get; set; }
		public int? FooterMargin { get; set; }
		public int? HeaderMargin { get; set; }
		public int? LeftMargin { get; set; }
		public int? RightMargin { get; set; }
		public int? TopMargin { get; set; }
		#endregion
	}
}
