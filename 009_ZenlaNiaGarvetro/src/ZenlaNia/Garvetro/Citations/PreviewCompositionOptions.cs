namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// How a preview of references is written: with which style, and what follows the first entry.
	/// </summary>
	public class PreviewCompositionOptions
	{
		#region Properties

		public CitationStyle CitationStyle { get; set; }

		public string PageRangeAppendix { get; set; }

		#endregion Properties

		#region Methods

		public static PreviewCompositionOptions CreateSimplePreviewOptions() => new PreviewCompositionOptions();

		#endregion Methods
	}
}
