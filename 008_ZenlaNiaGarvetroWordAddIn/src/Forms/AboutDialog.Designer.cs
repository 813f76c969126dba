namespace ZenlaNia.Garvetro.WordAddIn.Forms
{
    partial class AboutDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.vistitLabel = new ZenlaNia.Controls.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.versionBuildValueLabel = new System.Windows.Forms.Label();
            this.garvetroLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.versionLabel = new System.Windows.Forms.Label();
            this.enableTraceCheckBox = new System.Windows.Forms.CheckBox();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.garvetroLogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // vistitLabel
            // 
            this.vistitLabel.Location = new System.Drawing.Point(14, 118);
            this.vistitLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.vistitLabel.Name = "vistitLabel";
            this.vistitLabel.ShowFocusRectangle = false;
            this.vistitLabel.Size = new System.Drawing.Size(92, 15);
            this.vistitLabel.Style = ZenlaNia.Controls.LabelStyle.Link;
            this.vistitLabel.TabIndex = 20;
            this.vistitLabel.TabStop = true;
            this.vistitLabel.Text = "www.product.example";
            this.vistitLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.vistitLabel_LinkClicked);
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copyrightLabel.Location = new System.Drawing.Point(248, 118);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(282, 43);
            this.copyrightLabel.TabIndex = 19;
            this.copyrightLabel.Text = "Copyright © by Example Labs GmbH. All rights reserved.";
            // 
            // versionBuildValueLabel
            // 
            this.versionBuildValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.versionBuildValueLabel.Location = new System.Drawing.Point(330, 19);
            this.versionBuildValueLabel.Name = "versionBuildValueLabel";
            this.versionBuildValueLabel.Size = new System.Drawing.Size(201, 17);
            this.versionBuildValueLabel.TabIndex = 18;
            this.versionBuildValueLabel.Text = "3.1243";
            // 
            // garvetroLogoPictureBox
            // 
            this.garvetroLogoPictureBox.BackgroundImage = ZenlaNia.Garvetro.WordAddIn.Properties.Resources.GarvetroLogo;
            this.garvetroLogoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garvetroLogoPictureBox.Location = new System.Drawing.Point(17, 19);
            this.garvetroLogoPictureBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.garvetroLogoPictureBox.Name = "garvetroLogoPictureBox";
            this.garvetroLogoPictureBox.Size = new System.Drawing.Size(169, 55);
            this.garvetroLogoPictureBox.TabIndex = 17;
            this.garvetroLogoPictureBox.TabStop = false;
            // 
            // versionLabel
            // 
            this.versionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.versionLabel.Location = new System.Drawing.Point(248, 19);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(77, 17);
            this.versionLabel.TabIndex = 16;
            this.versionLabel.Text = "Version:";
            // 
            // enableTraceCheckBox
            // 
            this.enableTraceCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.enableTraceCheckBox.AutoEllipsis = true;
            this.enableTraceCheckBox.Location = new System.Drawing.Point(12, 202);
            this.enableTraceCheckBox.Name = "enableTraceCheckBox";
            this.enableTraceCheckBox.Size = new System.Drawing.Size(233, 22);
            this.enableTraceCheckBox.TabIndex = 22;
            this.enableTraceCheckBox.Text = "Ablaufverfolgung aktivieren";
            this.enableTraceCheckBox.UseVisualStyleBackColor = true;
            this.enableTraceCheckBox.CheckedChanged += new System.EventHandler(this.enableTraceCheckBox_CheckedChanged);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(446, 201);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(85, 23);
            this.closeButton.TabIndex = 23;
            this.closeButton.Text = "Schließen";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // AboutDialog
            // 
            this.ClientSize = new System.Drawing.Size(543, 236);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.enableTraceCheckBox);
            this.Controls.Add(this.vistitLabel);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.versionBuildValueLabel);
            this.Controls.Add(this.garvetroLogoPictureBox);
            this.Controls.Add(this.versionLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ZenlaNia.Garvetro.WordAddIn.Properties.Resources.App;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Garvetro";
            ((System.ComponentModel.ISupportInitialize)(this.garvetroLogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZenlaNia.Controls.Label vistitLabel;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.Label versionBuildValueLabel;
        private System.Windows.Forms.PictureBox garvetroLogoPictureBox;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.CheckBox enableTraceCheckBox;
        private System.Windows.Forms.Button closeButton;
    }
}
