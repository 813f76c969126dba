/*
 * Provides a rating control holding a value from 0 to 5, drawn as five 12-pixel star boxes with an
 * extra box at the left. Only the Value setter changes the stored rating; it checks the range,
 * redraws the stars through ShowValue and then raises ValueChanged. Keyboard input (arrow keys and
 * digits 0–5) and mouse input both go through that setter. A click sets the value of the box it
 * lands on, and dragging with the left button held sets the value of each box the pointer enters.
 * A focus rectangle around the five stars is drawn whenever the control has focus.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls.Properties;
using ZenlaNia.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls;

/// <summary>
/// Represents the RatingEditor.
/// </summary>
public class RatingEditor : UserControl
{
	#region Variables

	/// <summary>
	/// Written only by the Value setter after its range check, so it stays between 0 and 5.
	/// </summary>
	short _value;

	#endregion
	#region Events

	/// <summary>
	/// Raises the Enter-Event
	/// </summary>
	/// <param name="e"></param>
	protected override void OnEnter(EventArgs e)
	{
		base.OnEnter(e);
		// Repaints so OnPaintBackground adds the focus rectangle.
		Invalidate();
	}

	/// <summary>
	/// Raises the Leave-Event
	/// </summary>
	/// <param name="e"></param>
	protected override void OnLeave(EventArgs e)
	{
		base.OnLeave(e);
		// Repaints so the focus rectangle disappears.
		Invalidate();
	}

	/// <summary>
	/// Raises the Load-Event
	/// </summary>
	/// <param name="e"></param>
	protected override void OnLoad(EventArgs e)
	{
        // At run time the hand cursor set by the designer is replaced with KnownCursors.Hand; in
        // the designer this step is skipped.
        if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
        {
            box0.Cursor = KnownCursors.Hand;
            box1.Cursor = KnownCursors.Hand;
            box2.Cursor = KnownCursors.Hand;
            box3.Cursor = KnownCursors.Hand;
            box4.Cursor = KnownCursors.Hand;
            box5.Cursor = KnownCursors.Hand;
        }
        base.OnLoad(e);
	}

	/// <summary>
	/// Raises the KeyDown-Event
	/// </summary>
	/// <param name="e"></param>
	protected override void OnKeyDown(KeyEventArgs e)
	{
		if (e.Handled)
		{
			base.OnKeyDown(e);
			return;
		}

		switch (e.KeyCode)
		{
			case Keys.Left:
			case Keys.Down:
				e.Handled = true;
				// Clamped to 0..5: with Value 0, Left gives Max(0, -1) = 0, and the setter returns
				// without an event because the value is unchanged.
				Value = (short)Math.Max(0, Value - 1);
				break;
			case Keys.Up:
			case Keys.Right:
				e.Handled = true;
				Value = (short)Math.Min(5, Value + 1);
				break;
			// Digit keys 0 to 5 set the rating directly; 6 to 9 fall through unchanged.
			case Keys.D0:
			case Keys.NumPad0:
				e.Handled = true;
				Value = 0;
				break;
			case Keys.D1:
			case Keys.NumPad1:
				e.Handled = true;
				Value = 1;
				break;
			case Keys.D2:
			case Keys.NumPad2:
				e.Handled = true;
				Value = 2;
				break;
			case Keys.D3:
			case Keys.NumPad3:
				e.Handled = true;
				Value = 3;
				break;
			case Keys.D4:
			case Keys.NumPad4:
				e.Handled = true;
				Value = 4;
				break;
			case Keys.D5:
			case Keys.NumPad5:
				e.Handled = true;
				Value = 5;
				break;
			case Keys.Select:
				break;
			case Keys.Print:
				break;
			case Keys.Execute:
				break;
			case Keys.Snapshot:
				break;
			case Keys.Insert:
				break;
			case Keys.Delete:
				break;
			case Keys.Help:
				break;
		}
		base.OnKeyDown(e);
	}

	/// <summary>
	/// Raises the MouseDown-Event
	/// </summary>
	/// <param name="e"></param>
	protected override void OnMouseDown(MouseEventArgs e)
	{
		// Taking focus on a click makes later key presses arrive at OnKeyDown.
		if (CanSelect) Select();
		base.OnMouseDown(e);
	}

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        try
        {
            base.OnPaintBackground(e);
            // The rectangle starts at x = 12, right of box0, so it only surrounds the stars; at
            // the designer size 78×14 it is 65×13 at (12, 0).
            if (Focused)
                ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(12, 0, ClientRectangle.Width - 13, ClientRectangle.Height - 1));
        }
        catch (InvalidOperationException ex)
        {
            // An InvalidOperationException while painting is reported to telemetry and not
            // rethrown.
            Telemetry.TrackException(ex);
        }
        
    }

    #region ValueChanged

    /// <summary>
    /// Occurs, when the value has changed.
    /// </summary>
    public event EventHandler ValueChanged;

	/// <summary>
	/// Raises the ValueChanged-Event
	/// </summary>
	protected virtual void OnValueChanged()
	{
		ValueChanged?.Invoke(this, EventArgs.Empty);
	}

	#endregion

	#endregion
	#region Constructors

	/// <summary>
	/// Creates a new instance of RatingEditor
	/// </summary>
	public RatingEditor()
	{
		InitializeComponent();
		// Needed because assigning Value = 0 would return early (it equals the default _value) and
		// leave the boxes without images.
		ShowValue(0);
	}
	#endregion
	#region Properties

	/// <summary>
	/// Gets or sets the Value.
	/// </summary>
	[DefaultValue(0)]
	public short Value
	{
		get { return _value; }
		set
		{
			// An equal value returns before the range check and raises no event; a new value is
			// stored and drawn before ValueChanged fires, so handlers read the updated Value.
			if (value == _value) return;
			if (value < 0 || value > 5) throw new ArgumentOutOfRangeException("Value must be between 0 and 5");
			_value = value;
			ShowValue(value);
			OnValueChanged();
		}
	}
	#endregion
	#region Methods

	/// <summary>
	/// Gets a value indicating whether the keyData with Up, Down, Left or Right is given and passes custom keys to the OnKeyDown event.
	/// </summary>
	/// <param name="keyData"></param>
	/// <returns></returns>
	protected override bool IsInputKey(Keys keyData)
	{
		// Arrow keys count as input keys so they reach OnKeyDown instead of moving focus to
		// another control.
		switch (keyData)
		{
			case Keys.Right:
			case Keys.Left:
			case Keys.Down:
			case Keys.Up:
				return true;
		}
		return base.IsInputKey(keyData);
	}
    #endregion

    private System.Windows.Forms.PictureBox box2;
    private System.Windows.Forms.PictureBox box3;
    private System.Windows.Forms.PictureBox box4;
    private System.Windows.Forms.PictureBox box5;
    private System.Windows.Forms.PictureBox box1;
    /// <summary>
    /// ShowValue never sets an image for box0; at x = 0 it is the target for setting the rating to
    /// 0.
    /// </summary>
    private System.Windows.Forms.PictureBox box0;

    #region Privates

    /// <summary>
    /// Rating n shows the one-point image in box1 to boxn and the no-point image in the rest, for
    /// example 3 fills box1 to box3 and leaves box4 and box5 empty; Zoom scales each image into its
    /// 12×12 box.
    /// </summary>
    private void ShowValue(short value)
	{
		switch (value)
		{
			case 0:
				box1.Image = Properties.Resources.RatingStarNoPoint12px;
				box2.Image = Properties.Resources.RatingStarNoPoint12px;
				box3.Image = Properties.Resources.RatingStarNoPoint12px;
				box4.Image = Properties.Resources.RatingStarNoPoint12px;
				box5.Image = Properties.Resources.RatingStarNoPoint12px;
				break;
			case 1:
				box1.Image = Properties.Resources.RatingStarOnePoint12px;
				box2.Image = Properties.Resources.RatingStarNoPoint12px;
				box3.Image = Properties.Resources.RatingStarNoPoint12px;
				box4.Image = Properties.Resources.RatingStarNoPoint12px;
				box5.Image = Properties.Resources.RatingStarNoPoint12px;
				break;
			case 2:
				box1.Image = Properties.Resources.RatingStarOnePoint12px;
				box2.Image = Properties.Resources.RatingStarOnePoint12px;
				box3.Image = Properties.Resources.RatingStarNoPoint12px;
				box4.Image = Properties.Resources.RatingStarNoPoint12px;
				box5.Image = Properties.Resources.RatingStarNoPoint12px;
				break;
			case 3:
				box1.Image = Properties.Resources.RatingStarOnePoint12px;
				box2.Image = Properties.Resources.RatingStarOnePoint12px;
				box3.Image = Properties.Resources.RatingStarOnePoint12px;
				box4.Image = Properties.Resources.RatingStarNoPoint12px;
				box5.Image = Properties.Resources.RatingStarNoPoint12px;
				break;
			case 4:
				box1.Image = Properties.Resources.RatingStarOnePoint12px;
				box2.Image = Properties.Resources.RatingStarOnePoint12px;
				box3.Image = Properties.Resources.RatingStarOnePoint12px;
				box4.Image = Properties.Resources.RatingStarOnePoint12px;
				box5.Image = Properties.Resources.RatingStarNoPoint12px;
				break;
			case 5:
				box1.Image = Properties.Resources.RatingStarOnePoint12px;
				box2.Image = Properties.Resources.RatingStarOnePoint12px;
				box3.Image = Properties.Resources.RatingStarOnePoint12px;
				box4.Image = Properties.Resources.RatingStarOnePoint12px;
				box5.Image = Properties.Resources.RatingStarOnePoint12px;
				break;
		}

		box1.SizeMode = PictureBoxSizeMode.Zoom;
		box2.SizeMode = PictureBoxSizeMode.Zoom;
		box3.SizeMode = PictureBoxSizeMode.Zoom;
		box4.SizeMode = PictureBoxSizeMode.Zoom;
		box5.SizeMode = PictureBoxSizeMode.Zoom;
	}

    #endregion
    #region Auto-Generated

    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null) components.Dispose();
            // Clearing ValueChanged drops the references the control holds to subscribers.
            ValueChanged = null;
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
	{
		this.box2 = new System.Windows.Forms.PictureBox();
		this.box3 = new System.Windows.Forms.PictureBox();
		this.box4 = new System.Windows.Forms.PictureBox();
		this.box5 = new System.Windows.Forms.PictureBox();
		this.box1 = new System.Windows.Forms.PictureBox();
		this.box0 = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.box2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.box3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.box4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.box5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.box1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.box0)).BeginInit();
		this.SuspendLayout();
		// 
		// box2
		// 
		this.box2.Cursor = System.Windows.Forms.Cursors.Hand;
		this.box2.Location = new System.Drawing.Point(26, 1);
		this.box2.Name = "box2";
		this.box2.Size = new System.Drawing.Size(12, 12);
		this.box2.TabIndex = 0;
		this.box2.TabStop = false;
		this.box2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.box_KeyDown);
		this.box2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.box2_MouseDown);
		this.box2.MouseEnter += new System.EventHandler(this.box2_MouseEnter);
		// 
		// box3
		// 
		this.box3.Cursor = System.Windows.Forms.Cursors.Hand;
		this.box3.Location = new System.Drawing.Point(39, 1);
		this.box3.Name = "box3";
		this.box3.Size = new System.Drawing.Size(12, 12);
		this.box3.TabIndex = 0;
		this.box3.TabStop = false;
		this.box3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.box_KeyDown);
		this.box3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.box3_MouseDown);
		this.box3.MouseEnter += new System.EventHandler(this.box3_MouseEnter);
		// 
		// box4
		// 
		this.box4.Cursor = System.Windows.Forms.Cursors.Hand;
		this.box4.Location = new System.Drawing.Point(52, 1);
		this.box4.Name = "box4";
		this.box4.Size = new System.Drawing.Size(12, 12);
		this.box4.TabIndex = 0;
		this.box4.TabStop = false;
		this.box4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.box_KeyDown);
		this.box4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.box4_MouseDown);
		this.box4.MouseEnter += new System.EventHandler(this.box4_MouseEnter);
		// 
		// box5
		// 
		this.box5.Cursor = System.Windows.Forms.Cursors.Hand;
		this.box5.Location = new System.Drawing.Point(65, 1);
		this.box5.Name = "box5";
		this.box5.Size = new System.Drawing.Size(12, 12);
		this.box5.TabIndex = 0;
		this.box5.TabStop = false;
		this.box5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.box_KeyDown);
		this.box5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.box5_MouseDown);
		this.box5.MouseEnter += new System.EventHandler(this.box5_MouseEnter);
		// 
		// box1
		// 
		this.box1.Cursor = System.Windows.Forms.Cursors.Hand;
		this.box1.Location = new System.Drawing.Point(13, 1);
		this.box1.Name = "box1";
		this.box1.Size = new System.Drawing.Size(12, 12);
		this.box1.TabIndex = 0;
		this.box1.TabStop = false;
		this.box1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.box_KeyDown);
		this.box1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.box1_MouseDown);
		this.box1.MouseEnter += new System.EventHandler(this.box1_MouseEnter);
		// 
		// box0
		// 
		this.box0.Cursor = System.Windows.Forms.Cursors.Hand;
		this.box0.Location = new System.Drawing.Point(0, 1);
		this.box0.Name = "box0";
		this.box0.Size = new System.Drawing.Size(12, 12);
		this.box0.TabIndex = 1;
		this.box0.TabStop = false;
		this.box0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.box_KeyDown);
		this.box0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.box0_MouseDown);
		this.box0.MouseEnter += new System.EventHandler(this.box0_MouseEnter);
		// 
		// RatingEditor
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.Controls.Add(this.box0);
		this.Controls.Add(this.box5);
		this.Controls.Add(this.box4);
		this.Controls.Add(this.box3);
		this.Controls.Add(this.box2);
		this.Controls.Add(this.box1);
		this.Margin = new System.Windows.Forms.Padding(0);
		this.Name = "RatingEditor";
		this.Size = new System.Drawing.Size(78, 14);
		((System.ComponentModel.ISupportInitialize)(this.box2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.box3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.box4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.box5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.box1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.box0)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
	#region Eventhandling

    private void box_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Because Handled is already true, OnKeyDown takes its early path straight to the base
        // class.
        e.Handled = true;
        OnKeyDown(e);
    }

	private void box0_MouseDown(object sender, MouseEventArgs e)
	{

		if (CanSelect) Select();

		if (e.Button == MouseButtons.Left)
		{
			Value = 0;
		}
	}

	private void box0_MouseEnter(object sender, EventArgs e)
	{
		// MouseButtons is the current button state, so holding the left button while sliding
		// across the boxes sets the rating of each box entered.
		if (MouseButtons == MouseButtons.Left)
		{
			Value = 0;
		}
	}

	private void box1_MouseDown(object sender, MouseEventArgs e)
	{
		if (CanSelect) Select();

		if (e.Button == MouseButtons.Left)
		{
			// Clicking the first star while the rating is 1 clears it to 0; otherwise the rating
			// becomes 1.
			Value = Value == 1 ? (short)0 : (short)1;
		}
	}

	private void box1_MouseEnter(object sender, EventArgs e)
	{
		if (MouseButtons == MouseButtons.Left)
		{
			Value = 1;
		}
	}

	private void box2_MouseDown(object sender, MouseEventArgs e)
	{
		// box2 to box5 follow the same pattern: take focus, then a left click sets that box's
		// fixed rating.
		if (CanSelect) Select();

		if (e.Button == MouseButtons.Left)
		{
			Value = 2;
		}
	}

	private void box2_MouseEnter(object sender, EventArgs e)
	{
		if (MouseButtons == MouseButtons.Left)
		{
			Value = 2;
		}
	}

	private void box3_MouseDown(object sender, MouseEventArgs e)
	{
		if (CanSelect) Select();

		if (e.Button == MouseButtons.Left)
		{
			Value = 3;
		}
	}

	private void box3_MouseEnter(object sender, EventArgs e)
	{
		if (MouseButtons == MouseButtons.Left)
		{
			Value = 3;
		}
	}

	private void box4_MouseDown(object sender, MouseEventArgs e)
	{
		if (CanSelect) Select();

		if (e.Button == MouseButtons.Left)
		{
			Value = 4;
		}
	}

	private void box4_MouseEnter(object sender, EventArgs e)
	{
		if (MouseButtons == MouseButtons.Left)
		{
			Value = 4;
		}
	}

	private void box5_MouseDown(object sender, MouseEventArgs e)
	{
		if (CanSelect) Select();

		if (e.Button == MouseButtons.Left)
		{
			Value = 5;
		}
	}

	private void box5_MouseEnter(object sender, EventArgs e)
	{
		if (MouseButtons == MouseButtons.Left)
		{
			Value = 5;
		}
    }
    #endregion
    #endregion
}
