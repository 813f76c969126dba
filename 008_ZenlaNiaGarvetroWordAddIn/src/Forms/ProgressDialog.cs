/*
 * Progress window driven by ProgressChanged callbacks. Show and ShowDialog set the title and
 * choose a continuous bar (max > 0) or a marquee. Each callback is marshalled to the UI thread,
 * where UserState strings act as commands: "MAX" resets the maximum, "CLOSE" closes the form,
 * "END" zeroes the bar, and any other text replaces the title for that update. The percentage is
 * applied only when it is in range, then DoEvents pumps messages. A flag drops callbacks that
 * arrive while one is still being handled.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProgressBar = System.Windows.Forms.ProgressBar;

namespace ZenlaNia.Garvetro.WordAddIn.Forms
{
    public class ProgressDialog : FormBase
    {
        /// <summary>
        /// Set once closing has begun, so a later "CLOSE" request is ignored.
        /// </summary>
        private bool _isClosing;
        private EventHandler<ProgressChangedEventArgs> _progressChanged;
        private Panel contentPanel;
        private ProgressBar mainProgressBar;
        private ZenlaNia.Controls.Label progressTitleLabel;
        private ZenlaNia.Controls.Label statusLabel;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            _isClosing = true;
            base.OnClosing(e);
        }

        #region Properties

        /// <summary>
        /// Title restored on every update. A plain-text UserState shows only until the next update,
        /// which writes this value back.
        /// </summary>
        private string _progressText      = "";
        private bool   _isWorking         = false;
        #endregion

        public ProgressDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Creates the handler delegate on first access and returns that same instance afterwards.
        /// </summary>
        internal EventHandler<ProgressChangedEventArgs> ProgressChanged
        {
            get
            {
                if (_progressChanged == null)
                {
                    _progressChanged = OnProgressChanged;
                }
                return _progressChanged;
            }
        }

        /// <summary>
        /// The default max of -1, and any value up to 0, selects a marquee. The bar's current Value
        /// is not reset here.
        /// </summary>
        public void Show(IWin32Window owner, string progressText, int max = -1)
        {
            _progressText                                    = progressText;
            progressTitleLabel.Text = progressText;

            if (max > 0)
            {
                mainProgressBar.Maximum = max;
                mainProgressBar.Style   = ProgressBarStyle.Continuous;
            }
            else
            {
                mainProgressBar.Style = ProgressBarStyle.Marquee;
            }
            
            base.Show(owner);
        }

        /// <summary>
        /// Same setup as Show, but modal: it returns once the form closes, for example after a
        /// "CLOSE" update.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, string progressText, int max = -1)
        {
            _progressText                                    = progressText;
            progressTitleLabel.Text = progressText;

            if (max > 0)
            {
                mainProgressBar.Maximum = max;
                mainProgressBar.Style   = ProgressBarStyle.Continuous;
            }
            else
            {
                mainProgressBar.Style = ProgressBarStyle.Marquee;
            }
            
            return base.ShowDialog(owner);
        }

        /// <summary>
        /// Changes only the stored title. The label shows it at the next progress update.
        /// </summary>
        internal void SetTitleText(string text)
        {
            _progressText = text;
        }

        public override void Localize()
        {
            LocalizationSupport.LocalizeControls(this);
            Text = ZenlaNia.Resources.Strings.ProgressDialogDefaultCaption;
        }

        /// <summary>
        /// Calls that arrive while an update runs are dropped, including those delivered through
        /// DoEvents or Invoke. OnProgressChangedSave catches every exception, so the flag is always
        /// cleared again.
        /// </summary>
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // reentrancy guard
            if (_isWorking) return;
            _isWorking = true;

            OnProgressChangedSave(sender, e);

            _isWorking = false;
        }

        private void OnProgressChangedSave(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // An update is dropped when the form is disposed, already closing on "CLOSE", or
                // has no handle yet, for example before Show.
                if (IsDisposed) return;

                if (e.UserState != null && e.UserState.ToString() == "CLOSE" && _isClosing)
                {
                    return;
                }

                if (!IsHandleCreated) return;

                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => { OnProgressChangedSave(sender, e); }));
                    return;
                }

                // Checked again on the UI thread, because the form may have been disposed while
                // the Invoke was pending.
                if (IsDisposed) return;

                WordEngine.Application.ScreenRefresh();
                progressTitleLabel.Text = _progressText;

                if (e.UserState != null)
                {
                    // A negative value switches to a marquee with maximum 100. Otherwise, "MAX"
                    // with 250 gives a continuous bar from 0 to 250 at value 0. The check below
                    // then skips 250, because it must be less than the maximum.
                    if (e.UserState.ToString() == "MAX")
                    {
                        if (e.ProgressPercentage < 0)
                        {
                            mainProgressBar.Style   = ProgressBarStyle.Marquee;
                            mainProgressBar.Maximum = 100;
                        }
                        else
                        {
                            mainProgressBar.Style   = ProgressBarStyle.Continuous;
                            mainProgressBar.Maximum = e.ProgressPercentage;
                            mainProgressBar.Value   = 0;
                        }
                    }
                    else if (e.UserState.ToString() == "CLOSE")
                    {
                        // Returns before the percentage step, so a close request never touches the
                        // bar.
                        if (IsDisposed || Disposing) return;
                        Close();
                        return;
                    }
                    else if (e.UserState.ToString() == "END")
                    {
                        mainProgressBar.Value = 0;
                    }
                    else
                    {
                        progressTitleLabel.Text = e.UserState.ToString();
                    }
                }

                // Only values from 0 up to Maximum - 1 are applied. With Maximum 100, a value of
                // 100 leaves the bar where it was.
                if (e.ProgressPercentage >= 0 && e.ProgressPercentage < mainProgressBar.Maximum)
                {
                    mainProgressBar.Value = e.ProgressPercentage;
                }

                // Pumps pending messages so the dialog repaints while the caller's loop keeps the
                // UI thread busy.
                Application.DoEvents();
            }
            catch (ObjectDisposedException)
            {
                // Form/Control wurde im Zwischenlauf disposed – stiller Skip
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning);
            }
        }

        /// <summary>
        /// Designer layout: title label on top, bar below it and a status label under the bar. The
        /// dialog has no control box and starts centered on screen.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            contentPanel = new Panel();
            statusLabel = new ZenlaNia.Controls.Label();
            progressTitleLabel = new ZenlaNia.Controls.Label();
            mainProgressBar = new ProgressBar();
            contentPanel.SuspendLayout();
            SuspendLayout();
            // 
            // contentPanel
            // 
            contentPanel.Controls.Add(statusLabel);
            contentPanel.Controls.Add(progressTitleLabel);
            contentPanel.Controls.Add(mainProgressBar);
            contentPanel.Cursor = Cursors.Default;
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new Point(20, 20);
            contentPanel.Name = "contentPanel";
            contentPanel.Size = new Size(334, 68);
            contentPanel.TabIndex = 0;
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = false;
            statusLabel.Location = new Point(0, 49);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(220, 15);
            statusLabel.TabIndex = 4;
            // 
            // progressTitleLabel
            // 
            progressTitleLabel.AutoSize = false;
            progressTitleLabel.Location = new Point(0, 0);
            progressTitleLabel.Name = "progressTitleLabel";
            progressTitleLabel.Size = new Size(334, 15);
            progressTitleLabel.TabIndex = 2;
            // 
            // mainProgressBar
            // 
            mainProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mainProgressBar.Location = new Point(0, 20);
            mainProgressBar.Margin = new Padding(0);
            mainProgressBar.Name = "mainProgressBar";
            mainProgressBar.Size = new Size(334, 21);
            mainProgressBar.TabIndex = 0;
            mainProgressBar.Style = ProgressBarStyle.Marquee;
            // 
            // ProgressDialog
            // 
            ClientSize = new Size(374, 98);
            ControlBox = false;
            Controls.Add(contentPanel);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ZenlaNia.Garvetro.WordAddIn.Properties.Resources.QuoteBubble;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProgressDialog";
            Padding = new Padding(20, 20, 20, 10);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Fortschritt...";
            contentPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
