/*
 * Base user control for the add-in's panes. At run time, OnLoad applies the settings' default
 * font, calls the virtual Localize and subscribes to UI culture changes. Each culture change
 * copies the default UI culture to the control's thread and reruns Localize there. Dispose removes
 * the subscription so the event source stops referencing the control.
 */
using ZenlaNia.Garvetro.WordAddIn.Properties;
using System;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public class ControlBase : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public ControlBase()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the culture handler when disposing. Removing a handler that was never added
            // does nothing.
            if (disposing) ObserveSettings(false);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!Environment.DesignTime)
            {
                Initialize();
            }
            base.OnLoad(e);
        }

        #region Methods

        /// <summary>
        /// The font is set before Localize so overrides run with the final font. The subscription
        /// comes last.
        /// </summary>
        private void Initialize()
        {
            Font = WordEngine.Settings.FontDefault;
            Localize();
            ObserveSettings(true);
        }

        /// <summary>
        /// Localizes all controls of the ControlBase.
        /// </summary>
        public virtual void Localize()
        {
        }

        /// <summary>
        /// Localizes the ToolStrip of the ControlBase.
        /// </summary>
        public virtual void LocalizeToolStrip()
        {
        }

        private void ObserveSettings(bool start)
        {
            if (start)
            {
                WordEngine.UICultureChanged += WordEngine_UICultureChanged;
            }
            else
            {
                WordEngine.UICultureChanged -= WordEngine_UICultureChanged;
            }
        }

        private void WordEngine_UICultureChanged(object sender, EventArgs e)
        {
            // When raised off the UI thread, the handler re-enters itself through a blocking
            // Invoke on the control's thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { WordEngine_UICultureChanged(sender, e); }));
            }
            else
            {
                // Adopts the process-wide default UI culture on this thread before Localize, so
                // resource lookups use the new culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture;
                Localize();
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Inherit;
        }

        #endregion
    }
}
