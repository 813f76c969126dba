/*
 * Base for placeholder option panes that reformat the publication with a delay instead of on every
 * edit. Subclasses supply Placeholder, and the host assigns DocumentWrapper. OnLoad creates a
 * one-shot one-second timer, but not at design time. FormatPublication restarts that timer, so a
 * burst of edits leads to a single call to DocumentWrapper.FormatPublication. Validate runs any
 * pending formatting at once. FormatPublication relies on OnLoad having created the timer.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
  public abstract class PlaceholderOptionsBaseControl : ControlBase
  {
    #region Fields

    /// <summary>
    /// Created in OnLoad and left null at design time; every call to FormatPublication restarts it.
    /// </summary>
    private Timer FormatPublicationTimer;

    #endregion

    #region Constructor

    public PlaceholderOptionsBaseControl()
    {
      InitializeComponent();
    }

    #endregion

    #region Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal virtual DocumentWrapper DocumentWrapper { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal abstract Citations.WordPlaceholder Placeholder { get; set; }
    /// <summary>
    /// Subclasses set this while they change their own controls, so change handlers can skip
    /// writing those values back.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal bool EventsSuspended { get; set; }

    #endregion

    #region Methods

    protected override void OnLoad(EventArgs e)
    {
      if (!Environment.DesignTime)
      {
        this.FormatPublicationTimer = new Timer();
        this.FormatPublicationTimer.Interval = 1000;
        // The tick stops the timer, so it fires only once per restart. It saves the active control
        // and whether the pane had focus, formats just this placeholder, and then restores both so
        // the pane keeps focus if formatting moves it.
        this.FormatPublicationTimer.Tick += (sender, eventArgs) =>
        {
          this.FormatPublicationTimer.Stop();
          var activeControl = ActiveControl;
          var focused = Focused || activeControl != null && activeControl.Focused;

          this.DocumentWrapper.FormatPublication(false, new List<Citations.WordPlaceholder> { Placeholder });

          ActiveControl = activeControl;
          if (focused)
          {
            if (ActiveControl != null)
              ActiveControl.Focus();
            else
              Focus();
          }
        };
      }
      base.OnLoad(e);
    }

    /// <summary>
    /// Restarting the timer pushes the deadline back by a full second. With edits at 0.0 s and 0.6
    /// s, formatting runs once at 1.6 s.
    /// </summary>
    internal void FormatPublication()
    {
      FormatPublicationTimer.Stop(); // Reset the timer
      FormatPublicationTimer.Start();
    }

    public override void Localize()
    {
      base.Localize();
    }

    public void Validate()
    {
      // Runs only while formatting is still pending, and does it at once instead of waiting for
      // the tick.
      if (FormatPublicationTimer != null && FormatPublicationTimer.Enabled)
      {
        FormatPublicationTimer.Stop();
        this.DocumentWrapper.FormatPublication(false, null);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
