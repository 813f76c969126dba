using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The print commands: 643 prints the document, 645 sets up the page.</summary>
	internal partial class CMnu
	{
		/// <summary>Carries out a print command; false for another command or when it is cancelled or fails.</summary>
		internal bool ProcessPrintCommand(int id)
		{
			switch (id)
			{
				case 643: return PrintCommand();
				case 645: return PageSetupCommand();
				default: return false;
			}
		}

		/// <summary>
		/// Prints the document: the printer dialog first (printer, copies, all pages or a range), unless the
		/// control prints to a preview, which takes all the pages.
		/// </summary>
		private bool PrintCommand()
		{
			PrintDocument doc = e.prt.MakeDocument(0, -1, 1);
			if (e.prt.PrintController == null || !e.prt.PrintController.IsPreview)
			{
				int pages;
				int cur;
				e.page.TerGetPageCount(out pages, out cur);
				using (PrintDialog dialog = new PrintDialog())
				{
					dialog.Document = doc;
					dialog.AllowSomePages = true;
					dialog.UseEXDialog = true;
					doc.PrinterSettings.MinimumPage = doc.PrinterSettings.FromPage = 1;
					doc.PrinterSettings.MaximumPage = doc.PrinterSettings.ToPage = pages;
					if (dialog.ShowDialog(e.IsHandleCreated ? e.TopLevelControl : null) != DialogResult.OK) return false;
				}
			}
			return e.prt.Print(doc);
		}

		/// <summary>
		/// The page setup dialog on the cursor's section: its paper, orientation and margins; what the user
		/// sets goes back into the section and the text is laid out again.
		/// </summary>
		private bool PageSetupCommand()
		{
			int sect = GetSection(e.CurLine);
			tc.StrSect s = e.TerSect[sect];
			PageSettings settings = new PageSettings();
			try
			{
				settings.Landscape = !s.IsPortrait;
				settings.PaperSize = new PaperSize("Custom", (int)Math.Round(s.PprWidth * 100), (int)Math.Round(s.PprHeight * 100));
				settings.Margins = new Margins((int)Math.Round(s.LeftMargin * 100), (int)Math.Round(s.RightMargin * 100), (int)Math.Round(s.TopMargin * 100), (int)Math.Round(s.BotMargin * 100));
				using (System.Windows.Forms.PageSetupDialog dialog = new System.Windows.Forms.PageSetupDialog())
				{
					dialog.PageSettings = settings;
					if (dialog.ShowDialog(e.IsHandleCreated ? e.TopLevelControl : null) != DialogResult.OK) return false;
				}
				e.sec.TerSetPaper(settings.PaperSize, !settings.Landscape, false);
				Margins m = settings.Margins;
				return e.sec.TerSetMarginEx(sect, MulDiv(m.Left, 1440, 100), MulDiv(m.Right, 1440, 100), MulDiv(m.Top, 1440, 100), MulDiv(m.Bottom, 1440, 100), -1, -1, true);
			}
			catch (InvalidPrinterException ex)
			{
				return PrintError("MSG_NO_PRINTER", ex.Message);
			}
		}
	}
}
