/*
 * Provides extension methods that analyze a PDFTron document asynchronously, a one-time PDFNet
 * initialization guarded by a lock, and a color conversion.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;

using pdftron;
using pdftron.PDF;

namespace ZenlaNia.Pdf
{
	public static class PdfUtility
	{
		// Methods
		public static Task<PdfDocumentInfo> GetDocumentInfoAsync(this PDFDoc document)
		{
			return document.GetDocumentInfoAsync(null);
		}
		public static Task<PdfDocumentInfo> GetDocumentInfoAsync(this PDFDoc document, PdfAnalyzerSettings settings)
		{
			return PdfAnalyzer.AnalyzeAsync(document, settings);
		}

		// pdftron
		static object lockObj                 = new object();
		static bool   _thirdPartyLicensesSet = false;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void SetThirdPartyLicenses()
		{
			lock(lockObj)
			{
				// The flag is set before Initialize runs, so only the first caller initializes,
				// even when several threads call at once, and later calls return early.
				if (_thirdPartyLicensesSet) return;

				_thirdPartyLicensesSet = true;

				PDFNet.Initialize("YOUR_PDFNET_LICENSE_KEY");
			}
		}

		public static ColorPt ToColorPt(Color color)
		{
			// Scales each 0–255 channel to the range 0–1, so 255 becomes 1.0 and 51 becomes 0.2.
			var r = color.R / 255D;
			var g = color.G / 255D;
			var b = color.B / 255D;
			var a = color.A / 255D;

			return new ColorPt(r, g, b, a);
		}
	}
}
