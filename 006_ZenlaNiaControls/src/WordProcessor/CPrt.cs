using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CPrt : COp
	{
		internal CPrt(WordProcessorControl Tern) : base(Tern) { }
		internal System.EventHandler PvTlbPvPagesClick;
		internal bool TerIsPrinting() { throw new NotImplementedException(); }
		internal System.Drawing.Bitmap TerPageBitmap(int page) { throw new NotImplementedException(); }
		internal System.Drawing.Bitmap TerPageBitmapHin(int page, int zoom, int unitsPerInch) { throw new NotImplementedException(); }
		internal System.Drawing.Imaging.Metafile TerPageMetafile(int page) { throw new NotImplementedException(); }
		internal System.Drawing.Imaging.Metafile TerPageMetafile(int page, int unitsPerInch, int zoom) { throw new NotImplementedException(); }
		internal System.Drawing.Imaging.Metafile TerPageMetafile(int page, System.IO.Stream output) { throw new NotImplementedException(); }
		internal System.Drawing.Imaging.Metafile TerPageMetafileHin(int page, int unitsPerInch, int zoom) { throw new NotImplementedException(); }
		internal System.Drawing.Imaging.Metafile TerPageMetafilePdf(int page) { throw new NotImplementedException(); }
		internal System.Windows.Forms.PrintPreviewDialog TerPrintPreviewDlg() { throw new NotImplementedException(); }
		internal bool TerSelectPrint() { throw new NotImplementedException(); }
		internal bool TerSelectPrint2(int copies) { throw new NotImplementedException(); }
		internal bool TerSetPrintPreview(bool begin) { throw new NotImplementedException(); }
		internal bool TerSetPrintPreviewSize(int width, int height) { throw new NotImplementedException(); }
		internal bool TerSetRepInfo(string textBef, string textBet, string textAft, int distFromEdge, int flags) { throw new NotImplementedException(); }
		internal static bool TerOverridePageSize(int width, int height) { throw new NotImplementedException(); }
		internal static bool TerSetDefPrinter(System.Drawing.Printing.PrinterSettings prtSettings, System.Drawing.Printing.PageSettings pgSettings) { throw new NotImplementedException(); }
		internal static bool TerSpoolBegin(string name) { throw new NotImplementedException(); }
		internal static bool TerSpoolEnd() { throw new NotImplementedException(); }
	}
}
