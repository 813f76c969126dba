using System;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	public partial class FormBase
	{
		#region Variables

		/// <summary>
		/// Created lazily by Fade and set back to null when fading ends or is cancelled, so a
		/// non-null value means a fade is in progress.
		/// </summary>
		private Timer _fadeTimer;
		/// <summary>
		/// Kept as decimal so that 0.05 steps add up exactly and a target such as 1 or 0 is hit
		/// without floating-point drift.
		/// </summary>
		private decimal _targetOpacity;

		#endregion Variables

		#region Properties

		/// <summary>
		/// Static, so it applies to every form. When true, Fade jumps straight to full opacity
		/// instead of starting a timer.
		/// </summary>
		public static bool FadingDisabled { get; set; }

		#endregion Properties

		/// <summary>
		/// Stops any running fade and sets the opacity at once, so no later tick can overwrite
		/// targetOpacity.
		/// </summary>
		public void CancelFading(double targetOpacity)
		{
			if (_fadeTimer != null)
			{
				_fadeTimer.Stop();
				_fadeTimer.Dispose();
				_fadeTimer = null;
			}

			Opacity = targetOpacity;
		}

		public void Fade()
		{
			// An interval of 1 doubles as a cancel signal: the first tick applies the target
			// opacity and stops the timer, so this call just shows the form fully opaque.
			Fade(1, 1);
		}

		public void Fade(int timerInterval, decimal targetOpacity)
		{
			if (this.Disposing || this.IsDisposed)
				return;

			if (FadingDisabled)
			{
				Opacity = 1;
			}
			else
			{
				// Updated before the running check, so a second call during a fade redirects the
				// fade to the new target without starting another timer.
				_targetOpacity = targetOpacity;

				//Fade is already running, only update _targetOpacity
				if (_fadeTimer != null)
					return;

				_fadeTimer = new Timer();
				_fadeTimer.Interval = timerInterval;
				_fadeTimer.Tick += new EventHandler(_fadeTimer_Tick);
				//Start fading process
				_fadeTimer.Start();
			}
		}

		#region EventHandler

		private void _fadeTimer_Tick(object sender, System.EventArgs e)
		{
			Timer timer = sender as Timer;

			if (this.Disposing || this.IsDisposed || _fadeTimer == null)
			{
				ApplicationInsights.Telemetry.TrackTrace("_fadeTimer is ticking although it is null!", ApplicationInsights.SeverityLevel.Warning);
				timer.Stop();
				timer.Dispose();
				_fadeTimer = null;
				return;
			}
			if (timer.Interval == 1) //cancel fading
			{
				timer.Stop();
				timer.Dispose();
				_fadeTimer = null;
				Opacity = Convert.ToDouble(_targetOpacity);
				return;
			}
			//Fade process
			var currentOpacity = Convert.ToDecimal(Opacity);
			// Steps of 0.05 from 0 to 1 take 20 ticks. Each tick moves the opacity toward the
			// target and never skips past the range limits; the tick that finds the target keeps it.
			var newOpacity = currentOpacity == _targetOpacity ? currentOpacity : currentOpacity < _targetOpacity ? currentOpacity + Convert.ToDecimal(.05) : currentOpacity - Convert.ToDecimal(.05);
			//Ending fade process
			if ((newOpacity <= 0 || newOpacity >= 1) || currentOpacity == _targetOpacity)
			{
				_fadeTimer.Stop();
				_fadeTimer.Dispose();
				_fadeTimer = null;
			}
			// Applied even on the final tick, so a step that lands on 0 or 1 still ends at that
			// value.
			Opacity = Convert.ToDouble(newOpacity);
		}

		#endregion EventHandler
	}
}
