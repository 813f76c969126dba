/*
 * Supplies a preview toolbar with a page-count button, and a print controller that lets several
 * print runs share one spool job by gating the base start and end calls on flags kept in tc.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ZenlaNia.Controls.WordProcessor
{
	//Preview Control
	internal class PvTlbControl : Control
	{
		internal Button PvPages;
		private WordProcessorControl wordProcessorControl;
		internal PvTlbControl(WordProcessorControl ctl)
		{
			wordProcessorControl = ctl;
			PvPages = new Button();
			PvPages.Parent = this;
			PvPages.Top = 4;
			PvPages.Left = 150;
			PvPages.Height = 26;
			PvPages.Width = 70;
			// The label names the mode a click switches to: with one preview page shown, it offers
			// two.
			PvPages.Text = wordProcessorControl.TotalPreviewPages == 1 ? Properties.WordProcessorResources.MSG_PP_TWO_PAGES : Properties.WordProcessorResources.MSG_PP_ONE_PAGE;
			PvPages.Click += wordProcessorControl.prt.PvTlbPvPagesClick;
		}
	}

	internal class SpoolPrintController : StandardPrintController
	{
		internal SpoolPrintController()
		{
		}

		public override void OnStartPrint(PrintDocument pd, PrintEventArgs ev)
		{
			// Only the first run starts the job; later runs skip the base start.
			if (!tc.SpoolJobStarted)
			{
				base.OnStartPrint(pd, ev);
				tc.SpoolJobStarted = true;
			}
		}

		public override void OnEndPrint(PrintDocument pd, PrintEventArgs ev)
		{
			// The job ends only once SpoolJobEnded is set; earlier runs leave it open.
			if (tc.SpoolJobEnded) base.OnEndPrint(pd, ev);
		}
	}
}
