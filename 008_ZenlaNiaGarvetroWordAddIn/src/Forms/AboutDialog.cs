/*
 * Shows the add-in version and a telemetry opt-in checkbox, and turns the checkbox state into
 * stored settings. OnLoad sets the checkbox from the saved scope before IsLoaded is set, so the
 * change handler ignores that first assignment. While the dialog is open, unchecking opens a web
 * form keyed by the stored session id. Checking while no id is stored records the current id. On
 * closing, ApplyTelemtryScope writes the final scope and id, then the settings are saved
 * synchronously.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Forms
{
    public partial class AboutDialog : FormBase
    {
        /// <summary>
        /// Stays false until OnLoad has applied the saved state, and the CheckedChanged handler
        /// returns early until then.
        /// </summary>
        private bool IsLoaded { get; set; }

        public AboutDialog()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            enableTraceCheckBox.Checked = WordEngine.Settings.TelemetryScope == ApplicationInsights.TelemetryScope.EnabledByUser;
            base.OnLoad(e);
            IsLoaded = true;
        }

        public override void Localize()
        {

            // A version such as "3.1243" is shown as "3.1243 (64 Bit)" on a 64-bit installation.
            versionBuildValueLabel.Text = Environment.InformationalVersion.ToString();
            if (WordEngine.Is64BitInstallation)
            {
                versionBuildValueLabel.Text += " (64 Bit)";
            }
            enableTraceCheckBox.Text = Resources.ControlTexts.OptionsDialog_enableTraceCheckBox;
            closeButton.Text = Resources.ControlTexts.CloseButton;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+T makes the checkbox visible, and returning true keeps the key from other
            // controls.
            if (keyData == (Keys.T | Keys.Control))
            {
                enableTraceCheckBox.Visible = true;
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                // Close runs OnClosing, so Escape also applies and saves the telemetry settings.
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ApplyTelemtryScope()
        {
            try
            {
                // Telemetry counts as enabled only when the checkbox is both checked and visible.
                // Disabling clears the session id, while enabling keeps an id that is already
                // stored.
                var telemetryScope = enableTraceCheckBox.Checked && enableTraceCheckBox.Visible ? ApplicationInsights.TelemetryScope.EnabledByUser : ApplicationInsights.TelemetryScope.DisabledByUser;

                if (telemetryScope == ApplicationInsights.TelemetryScope.DisabledByUser)
                {
                    WordEngine.Settings.TelemetrySessionId = String.Empty;
                }
                else if (String.IsNullOrEmpty(WordEngine.Settings.TelemetrySessionId))
                {
                    WordEngine.Settings.TelemetrySessionId = ApplicationInsights.Telemetry.GetCurrentSessionId();
                }

                WordEngine.Settings.TelemetryScope = telemetryScope;
            }
            catch (Exception exception)
            {
                // Failures are shown to the user rather than thrown, so closing continues.
                WordEngine.ShowExceptionDialog(exception);
            }
        }

        private void enableTraceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoaded) return;

            var telemetryScope = enableTraceCheckBox.Checked && enableTraceCheckBox.Visible ? ApplicationInsights.TelemetryScope.EnabledByUser : ApplicationInsights.TelemetryScope.DisabledByUser;
            var currentSessionId = ApplicationInsights.Telemetry.GetCurrentSessionId();

            // Nothing happens if the computed scope equals the stored one. Disabling here only
            // opens the form, and the scope itself is written on close.
            if (telemetryScope != WordEngine.Settings.TelemetryScope)
            {
                if (telemetryScope == ApplicationInsights.TelemetryScope.DisabledByUser)
                {
                    // The form chosen depends on whether the UI culture's language is German.
                    if (String.Equals(WordEngine.GarvetroEngine.Settings.General.UICulture.TwoLetterISOLanguageName, "de", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Process.Start($"https://www.product.example/sub/machform/view.php?id=132352&element_6={WordEngine.Settings.TelemetrySessionId}");
                    }
                    else
                    {
                        Process.Start($"https://www.product.example/sub/machform/view.php?id=139375&element_6={WordEngine.Settings.TelemetrySessionId}");
                    }
                }
                else if (String.IsNullOrEmpty(WordEngine.Settings.TelemetrySessionId))
                {
                    WordEngine.Settings.TelemetrySessionId = currentSessionId;
                    WordEngine.Settings.TelemetryScope = telemetryScope;
                }
            }
        }

        private void vistitLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnlineLinks.ShowGarvetroOnline();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            ApplyTelemtryScope();
            var options = WordEngine.Settings.SaveAsync();
            // Waits for the save to finish before the form closes.
            Task.WaitAll(options);
            base.OnClosing(e);
        }
    }
}
