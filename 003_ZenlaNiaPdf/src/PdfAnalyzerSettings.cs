/*
 * Holds the options for PDF text analysis. The two omission switches default to true and are
 * turned into a pdftron TextExtractor flag set, while the coordinate and font-style switches are
 * plain booleans.
 */
namespace ZenlaNia.Pdf
{
	public class PdfAnalyzerSettings
	{
		public bool OmitHiddenText
		{
			get => _omitHiddenText;
			set => _omitHiddenText = value;
		}
		public bool OmitInvisibleText
		{
			get => _omitInvisibleText;
			set => _omitInvisibleText = value;
		}

		internal pdftron.PDF.TextExtractor.ProcessingFlags ProcessingFlags
		{
			get
			{
				// Starts from no flags, so with both omission switches off the extractor gets
				// zero.
				var processingFlags = (pdftron.PDF.TextExtractor.ProcessingFlags)0;

				if (OmitHiddenText) processingFlags |= pdftron.PDF.TextExtractor.ProcessingFlags.e_remove_hidden_text;
				if (OmitInvisibleText) processingFlags |= pdftron.PDF.TextExtractor.ProcessingFlags.e_no_invisible_text;

				return processingFlags;
			}
		}

		public bool SaveCoordinates { get; set; }
		public bool SaveFontStyle { get; set; }

		private bool _omitHiddenText = true;
		private bool _omitInvisibleText = true;
	}
}
