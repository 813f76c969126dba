/*
 * Initializes the PDFNet library at most once, guarded by a lock and a flag, and returns a fixed
 * key string.
 */
using pdftron;
using System.ComponentModel;

namespace ZenlaNia.Pdf
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static class LicenseUtility
	{
		static readonly object LockObj = new object();

		static bool _thirdPartyLicensesSet;

		[EditorBrowsable( EditorBrowsableState.Never )]
		public static void D214981Fae84Af489Aa7Bf3Dc17F500()
		{
			lock( LockObj )
			{
				if( _thirdPartyLicensesSet )
					return;
				// Set before Initialize runs, so an Initialize that throws is never retried.
				_thirdPartyLicensesSet = true;
				PDFNet.Initialize("YOUR_PDFNET_LICENSE_KEY");
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		// ReSharper disable once InconsistentNaming
		public static string ED2C41D28124014AE19118F4EC0A865()
		{
			return "YOUR_LICENSE_KEY";
		}
	}
}
