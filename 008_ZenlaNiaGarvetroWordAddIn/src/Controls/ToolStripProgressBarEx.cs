/*
 * Progress bar whose step is deferred to the next paint after PerfomStepEx, wrapping back to zero
 * at the maximum.
 */
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	public class ToolStripProgressBarEx : ToolStripProgressBar
	{
		#region Fields

		private bool performStep;

		#endregion Fields

		#region Protected Methods

		protected override void OnPaint(PaintEventArgs e)
		{
			if(performStep)
			{
				// E.g. Maximum 100, Value 100, Step 10: Value resets to 0, then PerformStep moves
				// it to 10.
				if(ProgressBar.Maximum == ProgressBar.Value)
					ProgressBar.Value = 0;
				ProgressBar.PerformStep();
				performStep=false;
				ProgressBar.Refresh();
			}
			base.OnPaint(e);
		}

		#endregion Protected Methods

		#region Public Methods

		public void PerfomStepEx()
		{
			// Only sets a flag; several calls before one paint give a single step.
			performStep = true;
		}

		#endregion Public Methods
	}
}
