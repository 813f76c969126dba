namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    partial class PlaceholderControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.placeholderEntityOptionsControl = new ZenlaNia.Garvetro.WordAddIn.Controls.PlaceholderEntryParametersControl();
            this.placeholderAssignReferenceControl = new ZenlaNia.Garvetro.WordAddIn.Controls.PlaceholderAssignReferenceControl();
            this.placeholderOptionsControl = new ZenlaNia.Garvetro.WordAddIn.Controls.PlaceholderOptionsControl();
            this.SuspendLayout();
            //
            // placeholderEntityOptionsControl
            //
            this.placeholderEntityOptionsControl.AutoSize = true;
            this.placeholderEntityOptionsControl.BackColor = System.Drawing.Color.White;
            this.placeholderEntityOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.placeholderEntityOptionsControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.placeholderEntityOptionsControl.Location = new System.Drawing.Point(1, 1);
            this.placeholderEntityOptionsControl.Name = "placeholderEntityOptionsControl";
            this.placeholderEntityOptionsControl.PanelAutoScroll = true;
            this.placeholderEntityOptionsControl.Size = new System.Drawing.Size(320, 573);
            this.placeholderEntityOptionsControl.TabIndex = 2;
            this.placeholderEntityOptionsControl.Visible = false;
            //
            // placeholderAssignReferenceControl
            //
            this.placeholderAssignReferenceControl.BackColor = System.Drawing.Color.White;
            this.placeholderAssignReferenceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.placeholderAssignReferenceControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.placeholderAssignReferenceControl.Location = new System.Drawing.Point(1, 1);
            this.placeholderAssignReferenceControl.Name = "placeholderReferenceSelectionControl";
            this.placeholderAssignReferenceControl.Size = new System.Drawing.Size(320, 573);
            this.placeholderAssignReferenceControl.TabIndex = 1;
            this.placeholderAssignReferenceControl.Visible = false;
            //
            // placeholderOptionsControl
            //
            this.placeholderOptionsControl.AutoSize = true;
            this.placeholderOptionsControl.BackColor = System.Drawing.Color.White;
            this.placeholderOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.placeholderOptionsControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.placeholderOptionsControl.Location = new System.Drawing.Point(1, 1);
            this.placeholderOptionsControl.Name = "placeholderOptionsControl";
            this.placeholderOptionsControl.Size = new System.Drawing.Size(320, 573);
            this.placeholderOptionsControl.TabIndex = 0;
            this.placeholderOptionsControl.Visible = false;
            //
            // PlaceholderControl
            //
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.placeholderOptionsControl);
            this.Controls.Add(this.placeholderEntityOptionsControl);
            this.Controls.Add(this.placeholderAssignReferenceControl);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "PlaceholderControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(322, 575);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private PlaceholderOptionsControl placeholderOptionsControl;
        private PlaceholderAssignReferenceControl placeholderAssignReferenceControl;
        private PlaceholderEntryParametersControl placeholderEntityOptionsControl;
    }
}
