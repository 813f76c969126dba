/*
 * Paints a busy indicator whose state is shared between the timer and the paint handler. Each tick
 * advances the shared BusyIndicatorProgressBar, moves a pixel offset one step right, then
 * invalidates. OnPaint then draws the bar at that offset, using the control's height. IsRunning is
 * the only switch: starting it resets both the offset and the bar, and at design time the timer
 * never starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// A thin bar that runs across the control while IsRunning is set: the block grows to
	/// MaxProgressSize and shrinks again (BusyIndicatorProgressBar), moving one pixel per
	/// PaintInterval milliseconds.
	/// </summary>
	public class RunningAnimation : Control
	{
		private readonly BusyIndicatorProgressBar _progressBar = new BusyIndicatorProgressBar();
		private readonly Timer _timer = new Timer();
		private int _position;

		public RunningAnimation()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			_timer.Interval = 20;
			_timer.Tick += (sender, e) =>
			{
				_progressBar.Update();
				// Wraps at the right edge: with Width 100 the offset runs 0 to 99, then restarts
				// at 0. Math.Max(1, …) keeps a zero-width control from dividing by zero.
				_position = (_position + 1) % Math.Max(1, Width);
				Invalidate();
			};
		}

		[DefaultValue(15)]
		public int CurrentProgressSize
		{
			get => _progressBar.InitialWidth;
			set
			{
				_progressBar.InitialWidth = value;
				_progressBar.Reset();
			}
		}

		[DefaultValue(20)]
		public int MaxProgressSize
		{
			get => _progressBar.ProgressBarMaxWidth;
			set => _progressBar.ProgressBarMaxWidth = value;
		}

		[DefaultValue(20)]
		public int PaintInterval
		{
			get => _timer.Interval;
			set => _timer.Interval = Math.Max(1, value);
		}

		public Color ProgressColor
		{
			get => _progressBar.Color;
			set => _progressBar.Color = value;
		}

		[DefaultValue(false)]
		public bool IsRunning
		{
			get => _timer.Enabled;
			set
			{
				if (value == _timer.Enabled) return;
				if (value)
				{
					_position = 0;
					_progressBar.Reset();
				}
				_timer.Enabled = value && !ZenlaNia.Environment.DesignTime;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Nothing is drawn while the timer is off, so a stopped or design-time control stays
			// blank.
			if (!_timer.Enabled) return;
			_progressBar.ProgressBarHeight = Math.Max(1, Height);
			_progressBar.Paint(e.Graphics, _position, 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
