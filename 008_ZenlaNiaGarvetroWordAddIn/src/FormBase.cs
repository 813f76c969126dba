/*
 * Base window for the add-in's forms. On load outside the designer, it applies the shared font, a
 * white background and the app icon, localizes texts through the overridable Localize, starts
 * listening for UI culture changes and sets font-based scaling. A culture change is handled on the
 * UI thread: the form adopts the default thread UI culture and localizes again. Disposing stops
 * the listening.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ZenlaNia.Garvetro.WordAddIn
{
  public class FormBase : Form
  {
    #region Fields

    private bool _isScalingDone;

    #endregion

    #region Initialization

    protected override void OnLoad(EventArgs e)
    {
      if (!DesignMode)
        Initialize();

      base.OnLoad(e);
    }

    #endregion

    #region Methods

    protected void ApplyScaling()
    {
      // The flag makes scaling run once per form, so later calls leave AutoScaleDimensions
      // untouched.
      if (_isScalingDone) return;
      _isScalingDone = true;

      // A value of 12 twips per pixel (120 dpi at 1440 twips per inch) gets a narrower 6x15 base
      // size, and every other value gets 7x15.
      switch (ZenlaNia.Environment.TwipsPerPixelX)
      {
        case 12:
          this.AutoScaleDimensions = new SizeF(6f, 15f);
          break;
        default:
          this.AutoScaleDimensions = new SizeF(7f, 15f);
          break;
      }

      AutoScaleMode = AutoScaleMode.Font;
    }

    protected override void Dispose(bool disposing)
    {
      // Removing the culture subscription keeps a disposed form from being localized again.
      if (disposing)
        ObserveSettings(false);

      base.Dispose(disposing);
    }

    public virtual void Localize()
    { }

    /// <summary>
    /// Gives the controls their texts in the UI language, looked up by their names.
    /// </summary>
    protected void LocalizeControls(params Control[] controls)
    {
      ZenlaNia.Controls.LocalizationSupport.LocalizeControls(this, controls);
    }

    private void Initialize()
    {
      Font = WordEngine.Settings.FontDefault;
      BackColor = Color.White;
      Icon = Properties.Resources.App;

      Localize();
      //Detect Changes to Culture
      ObserveSettings(true);
      ApplyScaling();
    }

    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
      this.SuspendLayout();
      // 
      // FormBase
      // 
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(284, 262);
      this.Icon = global::ZenlaNia.Garvetro.WordAddIn.Properties.Resources.App;
      this.Name = "FormBase";
      this.ResumeLayout(false);
    }

    private void ObserveSettings(bool start)
    {
      if (start)
        WordEngine.UICultureChanged += WordEngine_UICultureChanged;

      else
        WordEngine.UICultureChanged -= WordEngine_UICultureChanged;
    }

    private void WordEngine_UICultureChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        // The event may be raised on another thread, so Invoke reruns the handler synchronously on
        // the form's UI thread.
        Invoke(new MethodInvoker(() => { WordEngine_UICultureChanged(sender, e); }));
      }

      else
      {
        // Copies the process-wide default UI culture onto the UI thread so that Localize looks up
        // texts in the new language.
        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture;

        Localize();
      }
    }

    #endregion
  }
}
