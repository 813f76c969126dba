/*
 * Shows a fixed-size dialog with publication statistics: the count of quoted references, plus word
 * and character counts that either include or leave out the publication's ranges, depending on a
 * checkbox. OnLoad runs Calculate(null) on the PublicationInformation passed to the constructor,
 * then Initialize copies its counts into the value labels. Toggling the checkbox only re-runs
 * Initialize, which switches between the two sets of counts already computed; nothing is
 * recalculated. Localize fills the caption labels from resource strings.
 */
using ZenlaNia.Controls;
using System;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Forms
{
    public class PublicationStatisticDialog : FormBase
    {
        #region Variables

        PublicationInformation _publicationInformation;
        private System.Windows.Forms.Button closeButton;
        private ZenlaNia.Controls.Label statisticTitleLabel;
        private ZenlaNia.Controls.Label quotedReferencesLabel;
        private ZenlaNia.Controls.Label quotedReferencesValueLabel;
        private ZenlaNia.Controls.Label wordsCountlabel;
        private ZenlaNia.Controls.Label wordsCountValueLabel;
        private ZenlaNia.Controls.Label charsCountLabel;
        private ZenlaNia.Controls.Label charsCountValueLabel;
        private ZenlaNia.Controls.Label charsCountWithSpacesLabel;
        private ZenlaNia.Controls.Label charsCountWithSpacesValueLabel;
        private ZenlaNia.Controls.CheckBox includePublicationRangesCheckBox;

        #endregion

        #region Events

        protected override void OnLoad(EventArgs e)
        {
            if (!Environment.DesignTime)
            {
                // This is skipped in the designer. Calculate must run before Initialize, because
                // Initialize only reads the counts that Calculate leaves behind.
                _publicationInformation.Calculate(null);
                Initialize();
            }

            base.OnLoad(e);
        }

        #endregion

        #region Constructors

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The information object is only stored here; it is calculated later, when the form loads.
        /// </summary>
        internal PublicationStatisticDialog(PublicationInformation publicationInformation)
        {
            InitializeComponent();
            _publicationInformation = publicationInformation;
        }

        #endregion

        #region Methods
        /// <summary>
        /// With the checkbox checked, the word and character labels take the
        /// DocumentWithPublication counts; otherwise they take the plain Document counts. The
        /// quoted references count is the same in both cases, and each value is shown as plain
        /// ToString text.
        /// </summary>
        private void Initialize()
        {
            quotedReferencesValueLabel.Text = _publicationInformation.QuotedReferencesCount.ToString();
            wordsCountValueLabel.Text = includePublicationRangesCheckBox.Checked ? _publicationInformation.DocumentWithPublicationWordsCount.ToString() : _publicationInformation.DocumentWordsCount.ToString();
            charsCountValueLabel.Text = includePublicationRangesCheckBox.Checked ? _publicationInformation.DocumentWithPublicationCharsCount.ToString() : _publicationInformation.DocumentCharsCount.ToString();
            charsCountWithSpacesValueLabel.Text = includePublicationRangesCheckBox.Checked ? _publicationInformation.DocumentWithPublicationCharsCountWithSpaces.ToString() : _publicationInformation.DocumentCharsCountWithSpaces.ToString();
        }

        /// <summary>
        /// Resource strings replace the German texts set by the designer, and base.Localize runs
        /// last.
        /// </summary>
        public override void Localize()
        {
            statisticTitleLabel.Text = Resources.WordAddIn.PublicationStatisticForm_titleLabel;
            quotedReferencesLabel.Text = Resources.WordAddIn.PublicationStatisticForm_quotedReferencesLabel;
            wordsCountlabel.Text = Resources.WordAddIn.PublicationStatisticForm_wordsCountlabel;
            charsCountLabel.Text = Resources.WordAddIn.PublicationStatisticForm_charsCountLabel;
            charsCountWithSpacesLabel.Text = Resources.WordAddIn.PublicationStatisticForm_charsCountWithSpacesLabel;
            includePublicationRangesCheckBox.Text = Resources.WordAddIn.PublicationStatisticForm_includePublicationRangesCheckBox;

            closeButton.Text = Resources.ControlTexts.CloseButton;
            base.Localize();
        }

        /// <summary>
        /// Reads no new data and re-renders from the counts computed at load.
        /// </summary>
        private void IncludePublicationRangesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Initialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. closeButton is both the form's CancelButton and has
        /// DialogResult.Cancel, so Escape and the button both close the dialog. The literal texts
        /// set here are overwritten whenever Localize runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublicationStatisticDialog));
            this.closeButton = new System.Windows.Forms.Button();
            this.statisticTitleLabel = new ZenlaNia.Controls.Label();
            this.quotedReferencesLabel = new ZenlaNia.Controls.Label();
            this.quotedReferencesValueLabel = new ZenlaNia.Controls.Label();
            this.wordsCountlabel = new ZenlaNia.Controls.Label();
            this.wordsCountValueLabel = new ZenlaNia.Controls.Label();
            this.charsCountLabel = new ZenlaNia.Controls.Label();
            this.charsCountValueLabel = new ZenlaNia.Controls.Label();
            this.charsCountWithSpacesLabel = new ZenlaNia.Controls.Label();
            this.charsCountWithSpacesValueLabel = new ZenlaNia.Controls.Label();
            this.includePublicationRangesCheckBox = new ZenlaNia.Controls.CheckBox();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(247, 223);
            this.closeButton.Name = "cancelButton";
            this.closeButton.Size = new System.Drawing.Size(85, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Schließen";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // statisticTitleLabel
            // 
            this.statisticTitleLabel.Location = new System.Drawing.Point(20, 20);
            this.statisticTitleLabel.Name = "statisticTitleLabel";
            this.statisticTitleLabel.Size = new System.Drawing.Size(65, 21);
            this.statisticTitleLabel.Style = ZenlaNia.Controls.LabelStyle.SubHeader;
            this.statisticTitleLabel.TabIndex = 1;
            this.statisticTitleLabel.Text = "Statistik";
            // 
            // quotedReferencesLabel
            // 
            this.quotedReferencesLabel.AutoSize = false;
            this.quotedReferencesLabel.Location = new System.Drawing.Point(21, 60);
            this.quotedReferencesLabel.Name = "quotedReferencesLabel";
            this.quotedReferencesLabel.Size = new System.Drawing.Size(165, 21);
            this.quotedReferencesLabel.TabIndex = 2;
            this.quotedReferencesLabel.Text = "Zitierte Titel";
            // 
            // quotedReferencesValueLabel
            // 
            this.quotedReferencesValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.quotedReferencesValueLabel.AutoSize = false;
            this.quotedReferencesValueLabel.Location = new System.Drawing.Point(212, 60);
            this.quotedReferencesValueLabel.Name = "quotedReferencesValueLabel";
            this.quotedReferencesValueLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.quotedReferencesValueLabel.Size = new System.Drawing.Size(70, 15);
            this.quotedReferencesValueLabel.TabIndex = 3;
            this.quotedReferencesValueLabel.Text = "-";
            // 
            // wordsCountlabel
            // 
            this.wordsCountlabel.AutoSize = false;
            this.wordsCountlabel.Location = new System.Drawing.Point(21, 91);
            this.wordsCountlabel.Margin = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.wordsCountlabel.Name = "wordsCountlabel";
            this.wordsCountlabel.Size = new System.Drawing.Size(165, 21);
            this.wordsCountlabel.TabIndex = 4;
            this.wordsCountlabel.Text = "Wörter";
            // 
            // wordsCountValueLabel
            // 
            this.wordsCountValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wordsCountValueLabel.AutoSize = false;
            this.wordsCountValueLabel.Location = new System.Drawing.Point(212, 91);
            this.wordsCountValueLabel.Name = "wordsCountValueLabel";
            this.wordsCountValueLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.wordsCountValueLabel.Size = new System.Drawing.Size(70, 15);
            this.wordsCountValueLabel.TabIndex = 5;
            this.wordsCountValueLabel.Text = "-";
            // 
            // charsCountLabel
            // 
            this.charsCountLabel.AutoSize = false;
            this.charsCountLabel.Location = new System.Drawing.Point(21, 112);
            this.charsCountLabel.Name = "charsCountLabel";
            this.charsCountLabel.Size = new System.Drawing.Size(165, 21);
            this.charsCountLabel.TabIndex = 6;
            this.charsCountLabel.Text = "Zeichen (keine Leerzeichen)";
            // 
            // charsCountValueLabel
            // 
            this.charsCountValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.charsCountValueLabel.AutoSize = false;
            this.charsCountValueLabel.Location = new System.Drawing.Point(212, 112);
            this.charsCountValueLabel.Name = "charsCountValueLabel";
            this.charsCountValueLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.charsCountValueLabel.Size = new System.Drawing.Size(70, 15);
            this.charsCountValueLabel.TabIndex = 7;
            this.charsCountValueLabel.Text = "-";
            // 
            // charsCountWithSpacesLabel
            // 
            this.charsCountWithSpacesLabel.AutoSize = false;
            this.charsCountWithSpacesLabel.Location = new System.Drawing.Point(21, 133);
            this.charsCountWithSpacesLabel.Name = "charsCountWithSpacesLabel";
            this.charsCountWithSpacesLabel.Size = new System.Drawing.Size(165, 21);
            this.charsCountWithSpacesLabel.TabIndex = 8;
            this.charsCountWithSpacesLabel.Text = "Zeichen (mit Leerzeichen)";
            // 
            // charsCountWithSpacesValueLabel
            // 
            this.charsCountWithSpacesValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.charsCountWithSpacesValueLabel.AutoSize = false;
            this.charsCountWithSpacesValueLabel.Location = new System.Drawing.Point(212, 133);
            this.charsCountWithSpacesValueLabel.Name = "charsCountWithSpacesValueLabel";
            this.charsCountWithSpacesValueLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.charsCountWithSpacesValueLabel.Size = new System.Drawing.Size(70, 15);
            this.charsCountWithSpacesValueLabel.TabIndex = 9;
            this.charsCountWithSpacesValueLabel.Text = "-";
            // 
            // includePublicationRangesCheckBox
            // 
            this.includePublicationRangesCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.includePublicationRangesCheckBox.Location = new System.Drawing.Point(24, 154);
            this.includePublicationRangesCheckBox.Name = "includePublicationRangesCheckBox";
            this.includePublicationRangesCheckBox.Size = new System.Drawing.Size(308, 47);
            this.includePublicationRangesCheckBox.TabIndex = 10;
            this.includePublicationRangesCheckBox.Text = "Wörter und Zeichen in Quellennachweisen und Literaturverzeichnis mitzählen";
            this.includePublicationRangesCheckBox.UseVisualStyleBackColor = true;
            this.includePublicationRangesCheckBox.CheckedChanged += new System.EventHandler(this.IncludePublicationRangesCheckBox_CheckedChanged);
            // 
            // PublicationStatisticForm
            // 
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(344, 258);
            this.Controls.Add(this.includePublicationRangesCheckBox);
            this.Controls.Add(this.charsCountWithSpacesValueLabel);
            this.Controls.Add(this.charsCountWithSpacesLabel);
            this.Controls.Add(this.charsCountValueLabel);
            this.Controls.Add(this.charsCountLabel);
            this.Controls.Add(this.wordsCountValueLabel);
            this.Controls.Add(this.wordsCountlabel);
            this.Controls.Add(this.quotedReferencesValueLabel);
            this.Controls.Add(this.quotedReferencesLabel);
            this.Controls.Add(this.statisticTitleLabel);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublicationStatisticForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Garvetro";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
