/*
 * Shows a drop-down form with two months side by side in which the user picks one day, today or no
 * date. A caller sets SelectedDateTime before showing the form and reads it back after it closes.
 * Clicking a day or either button closes the form with OK. Escape closes it with Cancel and Enter
 * closes it with OK. The _eventsSuspended flag makes every handler do nothing while the selection
 * is being rewritten in code.
 */
using ZenlaNia.Controls;
using ZenlaNia.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Controls;

public class DateTimeEditorDropDownForm : DropDownForm
{
	#region Variables

	/// <summary>
	/// Set while code rewrites calendarInfo.SelectedDateRanges; each handler returns at once while
	/// it is true, so a handler raised during such a rewrite cannot start a second rewrite or close
	/// the form.
	/// </summary>
	private bool _eventsSuspended;
	private System.Windows.Forms.Button todayButton;
	private System.Windows.Forms.Button noDateButton;
	private Panel buttonsPanel;
	private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti monthView;
	private Infragistics.Win.UltraWinSchedule.UltraCalendarLook calendarLook;

	private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendarInfo;
	#endregion
	#region Methods

	protected override void OnKeyUp(KeyEventArgs e)
	{
		// A key already handled by another handler skips the Escape/Enter logic but still reaches
		// the base class.
		if (e.Handled)
		{
			base.OnKeyUp(e);
			return;
		}

		switch (e.KeyCode)
		{
			case Keys.Escape:
				e.Handled = true;
				DialogResult = DialogResult.Cancel;
				Close();
				break;

			case Keys.Enter:
				e.Handled = true;
				DialogResult = DialogResult.OK;
				Close();
				break;
		}
		base.OnKeyUp(e);
	}
	#endregion
    #region Constructors

    /// <summary>
    /// InitializeComponent must run first, because SelectedDateTime and Localize use the controls
    /// it creates.
    /// </summary>
    public DateTimeEditorDropDownForm() : base(null)
    {
	    InitializeComponent();
    }
    #endregion
    #region Properties

    /// <summary>
    /// The getter returns null when nothing is selected, otherwise the active day, so the setter
    /// sets ActiveDay as well as the selection; assigning null leaves the selection empty and reads
    /// back as null.
    /// </summary>
    public DateTime? SelectedDateTime
    {
	    get
	    {
		    if (calendarInfo.SelectedDateRanges.Count == 0)
			    return null;

		    return calendarInfo.ActiveDay.Date;
	    }
	    set
	    {
		    _eventsSuspended = true;

		    calendarInfo.SelectedDateRanges.Clear();

		    if (value.HasValue)
		    {
			    calendarInfo.SelectedDateRanges.Add(value.Value);
			    calendarInfo.ActiveDay = calendarInfo.SelectedDateRanges[0].FirstDay;
		    }

		    _eventsSuspended = false;
	    }
    }
    #endregion
    #region Methods

    /// <summary>
    /// Overwrites the button texts set by InitializeComponent with localized strings before the
    /// base class localizes the rest.
    /// </summary>
    public override void Localize()
    {
	    todayButton.Text = Strings.Today;
	    noDateButton.Text = Strings.NullDate;
	    base.Localize();
    }

    #endregion
    #region EventHandling

    private void monthView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
	    if (_eventsSuspended) return;

	    // GetDayFromPoint returns null when the release is not over a day cell, for example on a
	    // month header, and the form then stays open.
	    var day = monthView.GetDayFromPoint(e.Location);
	    if (day != null)
	    {
		    _eventsSuspended = true;
		    calendarInfo.SelectedDateRanges.Clear();
		    calendarInfo.SelectedDateRanges.Add(day.Date);
		    _eventsSuspended = false;
		    DialogResult = DialogResult.OK;
		    Close();
	    }
    }

    /// <summary>
    /// Closes with OK but an empty selection, so SelectedDateTime reads null and a caller can tell
    /// "no date" apart from Cancel.
    /// </summary>
    private void noneButton_Click(object sender, System.EventArgs e)
    {
	    if (_eventsSuspended) return;

	    _eventsSuspended = true;
	    calendarInfo.SelectedDateRanges.Clear();
	    _eventsSuspended = false;
	    DialogResult = DialogResult.OK;
	    Close();
    }

    private void todayButton_Click(object sender, System.EventArgs e)
    {
	    if (_eventsSuspended) return;

	    _eventsSuspended = true;

	    calendarInfo.SelectedDateRanges.Clear();
	    calendarInfo.SelectedDateRanges.Add(DateTime.Today);
	    // ActiveDay is set too because the SelectedDateTime getter reads the active day, not the
	    // range.
	    calendarInfo.ActiveDay = calendarInfo.SelectedDateRanges[0].FirstDay;

	    _eventsSuspended = false;
	    DialogResult = DialogResult.OK;
	    Close();
    }

    #endregion
    #region Auto-Generated

    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
	    // components owns calendarInfo and calendarLook, which were constructed with it, so both
	    // are disposed here.
	    if (disposing && (components != null))
	    {
		    components.Dispose();
	    }
	    base.Dispose(disposing);
    }

    /// <summary>
    /// MaxSelectedDays = 1 and SelectTypeDay = Single keep the selection at no more than one day;
    /// MinDate sets the earliest day the calendar offers.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.todayButton = new System.Windows.Forms.Button();
            this.noDateButton = new System.Windows.Forms.Button();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.monthView = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.calendarInfo = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.calendarLook = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monthView)).BeginInit();
            this.SuspendLayout();
            // 
            // todayButton
            // 
            this.todayButton.Location = new System.Drawing.Point(0, 0);
            this.todayButton.Name = "todayButton";
            this.todayButton.Size = new System.Drawing.Size(105, 23);
            this.todayButton.TabIndex = 0;
            this.todayButton.Text = "Heute";
            this.todayButton.Click += new System.EventHandler(this.todayButton_Click);
            // 
            // noDateButton
            // 
            this.noDateButton.Location = new System.Drawing.Point(111, 0);
            this.noDateButton.Name = "noDateButton";
            this.noDateButton.Size = new System.Drawing.Size(105, 23);
            this.noDateButton.TabIndex = 1;
            this.noDateButton.Text = "Keine Angabe";
            this.noDateButton.Click += new System.EventHandler(this.noneButton_Click);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonsPanel.Controls.Add(this.noDateButton);
            this.buttonsPanel.Controls.Add(this.todayButton);
            this.buttonsPanel.Location = new System.Drawing.Point(51, 172);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(216, 23);
            this.buttonsPanel.TabIndex = 1;
            // 
            // monthView
            // 
            this.monthView.BackColor = System.Drawing.SystemColors.Window;
            this.monthView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.monthView.CalendarInfo = this.calendarInfo;
            this.monthView.CalendarLook = this.calendarLook;
            this.monthView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthView.Location = new System.Drawing.Point(1, 1);
            this.monthView.MonthDimensions = new System.Drawing.Size(2, 1);
            this.monthView.Name = "monthView";
            this.monthView.Size = new System.Drawing.Size(316, 156);
            this.monthView.TabIndex = 0;
            this.monthView.YearScrollButtonsVisible = Infragistics.Win.DefaultableBoolean.False;
            this.monthView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.monthView_MouseUp);

            this.calendarInfo.DataBindingsForAppointments.BindingContextControl = this;
            this.calendarInfo.DataBindingsForOwners.BindingContextControl = this;
            this.calendarInfo.MaxSelectedDays = 1;
            this.calendarInfo.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.calendarInfo.SelectTypeDay = Infragistics.Win.UltraWinSchedule.SelectType.Single;

            this.calendarLook.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2013;

            this.ClientSize = new System.Drawing.Size(330, 204);
            this.Controls.Add(this.buttonsPanel);
            this.Controls.Add(this.monthView);
            this.Name = "DateTimeEditorDropDownForm";
            this.Padding = new System.Windows.Forms.Padding(1);

        this.buttonsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.monthView)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
