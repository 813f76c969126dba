/*
 * Plain switches for text output; each defaults to false.
 */
namespace ZenlaNia.Pdf
{
	public class PdfGetTextSettings
	{
		public bool ConcatenateHyphenatedWords { get; set; }
		public bool ConcatenateParagraphsAmongFlows { get; set; }
		public bool OmitSuperscripts { get; set; }
	}
}
