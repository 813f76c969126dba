namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	partial class ExpandCollapseButtonControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpandCollapseButtonControl));
			this.mainButton = new System.Windows.Forms.Button();
			this.mainImageList = new System.Windows.Forms.ImageList(components);
			SuspendLayout();
			// 
			// mainButton
			// 
			this.mainButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.mainButton.FlatAppearance.BorderSize = 0;
			this.mainButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.mainButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.mainButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mainButton.ImageIndex = 0;
			this.mainButton.ImageList = this.mainImageList;
			this.mainButton.Location = new System.Drawing.Point(0, 0);
			this.mainButton.Margin = new System.Windows.Forms.Padding(0);
			this.mainButton.Name = "mainButton";
			this.mainButton.Size = new System.Drawing.Size(22, 22);
			this.mainButton.TabIndex = 0;
			this.mainButton.UseVisualStyleBackColor = true;
			this.mainButton.Click += new System.EventHandler(mainButton_Click);
			this.mainButton.Enter += new System.EventHandler(mainButton_Enter);
			this.mainButton.KeyDown += new System.Windows.Forms.KeyEventHandler(mainButton_KeyDown);
			this.mainButton.Leave += new System.EventHandler(mainButton_Leave);
			this.mainButton.MouseEnter += new System.EventHandler(mainButton_MouseEnter);
			this.mainButton.MouseLeave += new System.EventHandler(mainButton_MouseLeave);
			// 
			// mainImageList
			// 
			this.mainImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainImageList.ImageStream")));
			this.mainImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.mainImageList.Images.SetKeyName(0, "TriangleClosed.png");
			this.mainImageList.Images.SetKeyName(1, "TriangleOpen.png");
			this.mainImageList.Images.SetKeyName(2, "TriangleClosedHover.png");
			this.mainImageList.Images.SetKeyName(3, "TriangleOpenHover.png");
			// 
			// ExpandCollapseButtonControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.mainButton);
			this.Name = "ExpandCollapseButtonControl";
			this.Size = new System.Drawing.Size(22, 22);
			ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button mainButton;
		private System.Windows.Forms.ImageList mainImageList;
	}
}
