using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The word processor's pages printed on the CI printer (Dummy, .ci/run), into a PostScript file.</summary>
	public class WordProcessorPrintTests
	{
		[Fact]
		public void ThePrintDocumentPutsTheTextOnThePrintedPage()
		{
			string file = Path.Combine(Path.GetTempPath(), "WordProcessorPrint" + System.Guid.NewGuid().ToString("N") + ".ps");
			using (var form = new Form())
			using (var wp = new WordProcessorControl { Dock = DockStyle.Fill })
			{
				form.Controls.Add(wp);
				form.Show();
				wp.Text = "Printed words";
				PrintDocument doc = wp.TerPrintPreviewDlg().Document;
				doc.PrinterSettings.PrinterName = "Dummy";
				doc.PrinterSettings.PrintToFile = true;
				doc.PrinterSettings.PrintFileName = file;
				doc.PrintController = new StandardPrintController();

				doc.Print();

				// Cairo's PostScript pages show text with Tj or TJ (defined in the prolog); white fills alone are no text.
				string ps = File.ReadAllText(file);
				Assert.Matches(new Regex(@"\bT[jJ]\b"), ps.Substring(ps.IndexOf("%%Page:")));
			}
			File.Delete(file);
		}
	}
}
