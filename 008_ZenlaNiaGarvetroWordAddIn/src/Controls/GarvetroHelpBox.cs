/*
 * Shows localized rich-text help in a read-only text editor that fills the control. ShowHelp
 * builds a resource id from the help context and the current UI language, falls back to the
 * English text, and hands the result to SetRtf. SetRtf clears the editor for empty text, or loads
 * the RTF and applies the default font. Exceptions while loading are sent to telemetry rather than
 * thrown.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
  public class GarvetroHelpBox : ControlBase
  {
    #region Fields

    /// <summary>
    /// The context currently shown, used by ShowHelp to skip reloading the same help.
    /// </summary>
    private WordAddInHelpContext _activeHelpContext;

    private ZenlaNia.Controls.TextEditor helpTextEditor;
    private System.ComponentModel.IContainer components = null;

    #endregion Fields

    #region Constructors

    public GarvetroHelpBox()
    {
      InitializeComponent();
      CausesValidation = false;
      TabStop = false;
    }

    #endregion Constructors

    #region Methods

    internal void ChangeColorScheme(ZenlaNia.Drawing.ColorScheme colorScheme)
    {
      BackColor = colorScheme.Middle;
      helpTextEditor.BackColor = colorScheme.Middle;
    }

    internal void ShowHelp(WordAddInHelpContext context)
    {
      // With UI language "de" the id is "<context>_de"; if that text is empty, "<context>_en" is
      // used instead.
      if (_activeHelpContext == context) return;
      try
      {
        // Assigned before loading, so even if loading throws, a later call with the same context
        // returns at the check above.
        _activeHelpContext = context;
        helpTextEditor.DetectHiddenLinks = true;

        var twoLetterISOLanguageName = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        // Get Help for current culture
        var helpId = $"{context}_{twoLetterISOLanguageName}";
        var helpText = ResourceHelper.GetHelpText(helpId);

        if (string.IsNullOrEmpty(helpText))
        {
          helpId = $"{context}_en";
          helpText = ResourceHelper.GetHelpText(helpId);
        }

        SetRtf(helpText);
        Padding = new(20,20,10,20);
      }
      catch (System.Exception ex)
      {
        ApplicationInsights.Telemetry.TrackException(ex);
      }
    }

    /// <summary>
    /// Empty or null text clears the editor instead of assigning an empty RTF string.
    /// </summary>
    internal void SetRtf(string rtf)
    {
      if (string.IsNullOrEmpty(rtf))
      {
        helpTextEditor.Clear();
      }
      else
      {
        helpTextEditor.Rtf = rtf;
        helpTextEditor.ChangeFont(WordEngine.Settings.FontDefault);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.helpTextEditor = new ZenlaNia.Controls.TextEditor();
            this.SuspendLayout();
            // 
            // helpTextEditor
            // 
            this.helpTextEditor.AllowContextMenu = false;
            this.helpTextEditor.AllowCopy = false;
            this.helpTextEditor.AllowCut = false;
            this.helpTextEditor.AllowPaste = false;
            this.helpTextEditor.BorderStyle = ZenlaNia.Controls.BorderStyle.FixedSingle;
            this.helpTextEditor.DetectLinks = true;
            this.helpTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTextEditor.Location = new System.Drawing.Point(20, 20);
            this.helpTextEditor.Multiline = true;
            this.helpTextEditor.Name = "helpTextEditor";
            this.helpTextEditor.ReadOnly = true;
            this.helpTextEditor.Size = new System.Drawing.Size(219, 425);
            this.helpTextEditor.TabIndex = 0;
            this.helpTextEditor.ShowLinkTooltips = false;
            // 
            // GarvetroHelpBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.helpTextEditor);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "GarvetroHelpBox";
            this.Padding = new System.Windows.Forms.Padding(20, 20, 10, 20);
            this.Size = new System.Drawing.Size(249, 465);
            this.ResumeLayout(false);

    }

    #endregion Methods
  }
}
