using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    /// <summary>
    /// Show a ToolTip automatically after a specified duration (in ms, default 500) as soon as OpenTimed is set.
    /// </summary>
    public class TimerToolTip : ToolTip
    {
        /// <summary>
        /// Fires once: the tooltip opens on the first tick, which also stops the timer.
        /// </summary>
        private DispatcherTimer _timer;
        public TimerToolTip(PdfViewControl pdfViewControl)
        {
            _timer = new DispatcherTimer();
            _timer.Tick += Timer_Tick;
            // If the resource is not found, Style is set to null and the default tooltip style is
            // used.
            var s = pdfViewControl.TryFindResource("TimerToolTipStyle") as Style;
            Style = s;
        }

        public static readonly DependencyProperty OpenTimedProperty = DependencyProperty.Register(
            nameof(OpenTimed), typeof(bool), typeof(TimerToolTip),
            new PropertyMetadata(default(bool), (d, e) => ((TimerToolTip)d).ReloadTimer((bool)e.NewValue)));
        public bool OpenTimed
        {
            get { return (bool)GetValue(OpenTimedProperty); }
            // A changed value reaches ReloadTimer through the property callback; this CLR setter
            // also restarts the timer when the same value is set again.
            set
            {
                SetValue(OpenTimedProperty, value);
                ReloadTimer(value);
            }
        }

        /// <summary>
        /// Delay in milliseconds before opening; it is read only when OpenTimed is set to true.
        /// </summary>
        public static readonly DependencyProperty CheckDurationProperty = DependencyProperty.Register(
            nameof(CheckDuration), typeof(int), typeof(TimerToolTip), new PropertyMetadata(500));
        public int CheckDuration
        {
            get { return (int)GetValue(CheckDurationProperty); }
            set { SetValue(CheckDurationProperty, value); }
        }

        private void ReloadTimer(bool openTimed)
        {
            // Stopping first means setting true again restarts the full delay, and setting false
            // cancels a pending open.
            _timer.Stop();
            if (!openTimed)
            {
                IsOpen = false;
                return;
            }

            _timer.Interval = new TimeSpan(0, 0, 0, 0, CheckDuration);
            _timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            IsOpen = true;
            _timer.Stop();
        }

        /// <summary>
        /// A started DispatcherTimer is referenced by the dispatcher, so this finalizer does not
        /// run while it is still pending.
        /// </summary>
        ~TimerToolTip()
        {
            _timer.Stop();
            _timer.Tick -= Timer_Tick;
        }
    }
}
