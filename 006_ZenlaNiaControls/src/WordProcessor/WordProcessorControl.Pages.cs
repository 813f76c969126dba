using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The state of page mode and printing.</summary>
	public partial class WordProcessorControl
	{
		/// <summary>A change asked for the pages to be made again (RequestPagination); page mode makes them when it paints.</summary>
		internal bool RepagePending;
		/// <summary>The width of the grey border at the sides of the pages in print view, in twips (half of it above and below a page).</summary>
		internal int PageBorderTwips = 288;
	}
}
