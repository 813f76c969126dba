/*
 * Shows a citation style as five stacked preview panes in a one-column table: in-text citation,
 * footnote citation, journal article, monograph and contribution. A row collapses to zero height
 * whenever its pane holds no text. OnLoad collapses all five rows before any preview arrives.
 * RefreshPreview then loads RTF into each pane in row order and sizes that row from the pane's
 * HasContent. ResetPreview empties the panes but leaves the row heights as they were.
 */
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public class CitationStylePreviewControl : ControlBase
    {
        #region Properties

        private Project _project;
        private Project PreviewProject
        {
            get
            {
                if (_project == null) _project = new Project();
                return _project;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rows 0 to 4 hold in-text, footnote, journal article, monograph and contribution panes in
        /// that order, and every row index used below depends on this order. Row 5 is a fixed
        /// 1-pixel filler.
        /// </summary>
        private TableLayoutPanel                  tableLayoutPanel;
        private CitationStyleReferenceTypePreviewControl contributionControl;
        private CitationStyleReferenceTypePreviewControl footnoteCitationPreviewControl;
        private CitationStyleReferenceTypePreviewControl inTextCitationPreviewControl;
        private CitationStyleReferenceTypePreviewControl journalArticlePreviewControl;
        private CitationStyleReferenceTypePreviewControl monographPreviewControl;

        #endregion
        /// <summary>
        /// At run time the five rows are collapsed first, so nothing shows until RefreshPreview
        /// sizes them. In the designer they keep their default sizing. The rows are collapsed
        /// before base.OnLoad, which sets the font and calls Localize through ControlBase.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!Environment.DesignTime)
            {
                tableLayoutPanel.RowStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanel.RowStyles[0].Height   = 0;
                tableLayoutPanel.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanel.RowStyles[1].Height   = 0;
                tableLayoutPanel.RowStyles[2].SizeType = SizeType.Absolute;
                tableLayoutPanel.RowStyles[2].Height   = 0;
                tableLayoutPanel.RowStyles[3].SizeType = SizeType.Absolute;
                tableLayoutPanel.RowStyles[3].Height   = 0;
                tableLayoutPanel.RowStyles[4].SizeType = SizeType.Absolute;
                tableLayoutPanel.RowStyles[4].Height   = 0;
            }
            base.OnLoad(e);
        }

        public CitationStylePreviewControl()
        {
            InitializeComponent();
            // Applies the Control2.AutoScaleSize factor to the layout that InitializeComponent has
            // just built.
            Scale(Control2.AutoScaleSize);
        }

        #region Methods

        /// <summary>
        /// Runs from ControlBase on load and again after each UI culture change, replacing every
        /// pane title with the resource text for the current culture.
        /// </summary>
        public override void Localize()
        {
            inTextCitationPreviewControl.SetTitle(ZenlaNia.Resources.ControlTexts.CitationStylePreviewControl_inTextCitationTitleLabel);
            footnoteCitationPreviewControl.SetTitle(ZenlaNia.Resources.ControlTexts.CitationStylePreviewControl_footnoteCitationLabel);
            journalArticlePreviewControl.SetTitle(ZenlaNia.Resources.ControlTexts.CitationStylePreviewControl_journalArticleLabel);
            monographPreviewControl.SetTitle(ZenlaNia.Resources.ControlTexts.CitationStylePreviewControl_monographLabel);
            contributionControl.SetTitle(ZenlaNia.Resources.ControlTexts.CitationStylePreviewControl_contributionLabel);
            base.Localize();
        }

        /// <summary>
        /// Each pane is filled and its row sized straight after, so HasContent reflects the RTF
        /// just loaded. The two citation rows get ScaleY(85) and the three reference rows get
        /// ScaleY(100). For example, if FootnoteCitation yields no text, only row 1 drops to 0 and
        /// the other rows keep their heights. A null preview throws at the first property access,
        /// and the finally still resumes layout.
        /// </summary>
        internal void RefreshPreview(CitationStylePreview preview)
        {
            try
            {
                Visible = true;
                // Layout is suspended for all five row changes so the table lays out once, in the
                // finally, even if a SetRtf call throws.
                SuspendLayout();
                inTextCitationPreviewControl.SetRtf(preview.InTextCitation);

                if (!inTextCitationPreviewControl.HasContent)
                {
                    tableLayoutPanel.RowStyles[0].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[0].Height = 0;
                }
                else
                {
                    tableLayoutPanel.RowStyles[0].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[0].Height = Control2.ScaleY(85);
                }

                footnoteCitationPreviewControl.SetRtf(preview.FootnoteCitation);

                if (!footnoteCitationPreviewControl.HasContent)
                {
                    tableLayoutPanel.RowStyles[1].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[1].Height   = 0;
                }
                else
                {
                    tableLayoutPanel.RowStyles[1].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[1].Height   = Control2.ScaleY(85);
                }

                journalArticlePreviewControl.SetRtf(preview.JournalArticleCitationPreview);

                if (!journalArticlePreviewControl.HasContent)
                {
                    tableLayoutPanel.RowStyles[2].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[2].Height   = 0;
                }
                else
                {
                    tableLayoutPanel.RowStyles[2].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[2].Height   = Control2.ScaleY(100);
                }

                monographPreviewControl.SetRtf(preview.BookCitationPreview);

                if (!monographPreviewControl.HasContent)
                {
                    tableLayoutPanel.RowStyles[3].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[3].Height = 0;
                }
                else
                {
                    tableLayoutPanel.RowStyles[3].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[3].Height = Control2.ScaleY(100);
                }

                contributionControl.SetRtf(preview.ContributionCitationPreview);

                if (!contributionControl.HasContent)
                {
                    tableLayoutPanel.RowStyles[4].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[4].Height = 0;
                }
                else
                {
                    tableLayoutPanel.RowStyles[4].SizeType = SizeType.Absolute;
                    tableLayoutPanel.RowStyles[4].Height = Control2.ScaleY(100);
                }
            }
            finally
            {
                ResumeLayout();
            }

        }

        /// <summary>
        /// Clears the text of all five panes. Row heights from the last RefreshPreview stay in
        /// place until the next refresh.
        /// </summary>
        internal void ResetPreview()
        {
            inTextCitationPreviewControl.Reset();
            footnoteCitationPreviewControl.Reset();
            journalArticlePreviewControl.Reset();
            monographPreviewControl.Reset();
            contributionControl.Reset();
        }

        #endregion
        /// <summary>
        /// Disposes the container if one exists, then defers to ControlBase.Dispose, which detaches
        /// the UI culture handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one full-width column, each pane added at its row index, and five rows
        /// with default style plus a 1-pixel absolute row at the end.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            contributionControl = new CitationStyleReferenceTypePreviewControl();
            footnoteCitationPreviewControl = new CitationStyleReferenceTypePreviewControl();
            inTextCitationPreviewControl = new CitationStyleReferenceTypePreviewControl();
            journalArticlePreviewControl = new CitationStyleReferenceTypePreviewControl();
            monographPreviewControl = new CitationStyleReferenceTypePreviewControl();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(contributionControl, 0, 4);
            tableLayoutPanel.Controls.Add(footnoteCitationPreviewControl, 0, 1);
            tableLayoutPanel.Controls.Add(inTextCitationPreviewControl, 0, 0);
            tableLayoutPanel.Controls.Add(journalArticlePreviewControl, 0, 2);
            tableLayoutPanel.Controls.Add(monographPreviewControl, 0, 3);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 6;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            tableLayoutPanel.Size = new Size(402, 449);
            tableLayoutPanel.TabIndex = 0;
            // 
            // contributionControl
            // 
            contributionControl.Location = new Point(3, 339);
            contributionControl.Name = "contributionControl";
            contributionControl.Size = new Size(396, 78);
            contributionControl.TabIndex = 5;
            // 
            // footnoteCitationPreviewControl
            // 
            footnoteCitationPreviewControl.Location = new Point(3, 87);
            footnoteCitationPreviewControl.Name = "footnoteCitationPreviewControl";
            footnoteCitationPreviewControl.Size = new Size(396, 78);
            footnoteCitationPreviewControl.TabIndex = 1;
            // 
            // inTextCitationPreviewControl
            // 
            inTextCitationPreviewControl.Location = new Point(3, 3);
            inTextCitationPreviewControl.Name = "inTextCitationPreviewControl";
            inTextCitationPreviewControl.Size = new Size(396, 78);
            inTextCitationPreviewControl.TabIndex = 0;
            // 
            // journalArticlePreviewControl
            // 
            journalArticlePreviewControl.Location = new Point(3, 171);
            journalArticlePreviewControl.Name = "journalArticlePreviewControl";
            journalArticlePreviewControl.Size = new Size(396, 78);
            journalArticlePreviewControl.TabIndex = 3;
            // 
            // monographPreviewControl
            // 
            monographPreviewControl.Location = new Point(3, 255);
            monographPreviewControl.Name = "monographPreviewControl";
            monographPreviewControl.Size = new Size(396, 78);
            monographPreviewControl.TabIndex = 4;
            // 
            // CitationStylePreviewControl
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(tableLayoutPanel);
            Name = "CitationStylePreviewControl";
            Size = new Size(402, 449);
            tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
