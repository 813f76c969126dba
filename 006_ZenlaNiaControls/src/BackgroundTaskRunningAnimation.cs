/*
 * A small user control that stacks an alert image above a one-pixel-high running animation strip
 * docked at the bottom. IsRunning is passed straight through to that animation. Clicks on the
 * control itself and on the alert image both end up in OnClicked, which raises Clicked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	public class BackgroundTaskRunningAnimation : UserControl
	{
		/// <summary>
		/// Raised for clicks on the control surface and on the alert image, because the picture box
		/// fills most of the control and would otherwise take those clicks.
		/// </summary>
		public event MouseEventHandler Clicked;
		private RunningAnimation runningAnimation;
		private Panel panel1;
		private PictureBox alertImagePictureBox;

		public bool IsRunning
		{
			get => runningAnimation.IsRunning;
			set => runningAnimation.IsRunning = value;
		}

		private System.ComponentModel.IContainer components = null;

		public BackgroundTaskRunningAnimation()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so it replaces the unscaled resource image assigned
			// there.
			alertImagePictureBox.Image = Control2.ScaleBitmap(Properties.Resources.Alert);
			alertImagePictureBox.MouseClick += (o, e) => OnClicked(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			OnClicked(e);
		}

		protected void OnClicked(MouseEventArgs e)
		{
			Clicked?.Invoke(this, e);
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
			this.panel1 = new Panel();
			this.runningAnimation = new RunningAnimation();
			this.alertImagePictureBox = new PictureBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.alertImagePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.alertImagePictureBox);
			this.panel1.Controls.Add(this.runningAnimation);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(25, 25);
			this.panel1.TabIndex = 2;
			// 
			// runningAnimation
			// 
			this.runningAnimation.CurrentProgressSize = 13;
			this.runningAnimation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.runningAnimation.IsRunning = true;
			this.runningAnimation.Location = new System.Drawing.Point(0, 24);
			this.runningAnimation.Margin = new System.Windows.Forms.Padding(2);
			this.runningAnimation.MaxProgressSize = 20;
			this.runningAnimation.Name = "runningAnimation";
			this.runningAnimation.PaintInterval = 20;
			this.runningAnimation.ProgressColor = System.Drawing.Color.Blue;
			this.runningAnimation.Size = new System.Drawing.Size(25, 1);
			this.runningAnimation.TabIndex = 1;
			// 
			// alertImagePictureBox
			// 
			this.alertImagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.alertImagePictureBox.Image = global::ZenlaNia.Controls.Properties.Resources.Alert;
			this.alertImagePictureBox.Location = new System.Drawing.Point(0, 0);
			this.alertImagePictureBox.Margin = new System.Windows.Forms.Padding(2);
			this.alertImagePictureBox.Name = "alertImagePictureBox";
			this.alertImagePictureBox.Size = new System.Drawing.Size(25, 24);
			this.alertImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.alertImagePictureBox.TabIndex = 0;
			this.alertImagePictureBox.TabStop = false;
			// 
			// BackgroundTaskRunningAnimation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MaximumSize = new System.Drawing.Size(33, 32);
			this.Name = "BackgroundTaskRunningAnimation";
			this.Size = new System.Drawing.Size(25, 25);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.alertImagePictureBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
