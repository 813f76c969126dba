using ZenlaNia.Garvetro;
using ZenlaNia.WordProcessing;

namespace ZenlaNia.Controls.WordProcessor
{
  partial class WordProcessorControlEx
  {
    ComplexityLevel _complexityLevel = ComplexityLevel.Unset;
    TextFormat      _textFormat = TextFormat.Rtf;

    private System.Windows.Forms.Panel wrapperPanel;
    private WordProcessorControl editor;
    private FormattedLinkLabel complexityWarningLabel;
    private System.Windows.Forms.Panel searchPanel;
    private TextEditor searchTextEditor;
    private MenuButton3 backwardButton;
    private MenuButton3 forwardButton;
    private MenuButton3 closeSearchButton;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent( )
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      this.wrapperPanel = new System.Windows.Forms.Panel();
      this.editor = new ZenlaNia.Controls.WordProcessor.WordProcessorControl();
      this.searchPanel = new System.Windows.Forms.Panel();
      this.searchTextEditor = new ZenlaNia.Controls.TextEditor();
      this.backwardButton = new ZenlaNia.Controls.MenuButton3();
      this.forwardButton = new ZenlaNia.Controls.MenuButton3();
      this.closeSearchButton = new ZenlaNia.Controls.MenuButton3();
      this.complexityWarningLabel = new FormattedLinkLabel();
      this.wrapperPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.editor)).BeginInit();
      this.searchPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // wrapperPanel
      // 
      this.wrapperPanel.BackColor = System.Drawing.Color.White;
      this.wrapperPanel.Controls.Add(this.editor);
      this.wrapperPanel.Controls.Add(this.searchPanel);
      this.wrapperPanel.Controls.Add(this.complexityWarningLabel);
      this.wrapperPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wrapperPanel.Location = new System.Drawing.Point(0, 0);
      this.wrapperPanel.Name = "wrapperPanel";
      this.wrapperPanel.Size = new System.Drawing.Size(387, 197);
      this.wrapperPanel.TabIndex = 0;
      // 
      // editor
      // 
      this.editor.BorderMargin = false;
      this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.editor.DoClassCleanup = false;
      this.editor.FittedView = false;
      this.editor.HorzScrollBar = false;
      this.editor.InServer = false;
      this.editor.InWebPage = false;
      this.editor.IsAutoSpellCheckEnabled = false;
      this.editor.Location = new System.Drawing.Point(0, 54);
      this.editor.Name = "editor";
      this.editor.PageMode = true;
      this.editor.PrintViewMode = true;
      this.editor.ReadOnlyMode = false;
      this.editor.RTFOutput = true;
      this.editor.ShowRuler = false;
      this.editor.ShowStatusBar = false;
      this.editor.ShowToolBar = false;
      this.editor.ShowVertRuler = false;
      this.editor.Size = new System.Drawing.Size(387, 143);
      this.editor.TabIndex = 0;
      this.editor.UseWindow = true;
      this.editor.VertScrollBar = true;
      this.editor.WordWrap = true;
      // 
      // searchPanel
      // 
      this.searchPanel.BackColor = System.Drawing.Color.WhiteSmoke;
      this.searchPanel.Controls.Add(this.searchTextEditor);
      this.searchPanel.Controls.Add(this.backwardButton);
      this.searchPanel.Controls.Add(this.forwardButton);
      this.searchPanel.Controls.Add(this.closeSearchButton);
      this.searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.searchPanel.Location = new System.Drawing.Point(0, 24);
      this.searchPanel.Name = "searchPanel";
      this.searchPanel.Padding = new System.Windows.Forms.Padding(5);
      this.searchPanel.Size = new System.Drawing.Size(387, 30);
      this.searchPanel.TabIndex = 3;
      // 
      // searchTextEditor
      // 
      this.searchTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.searchTextEditor.Location = new System.Drawing.Point(5, 5);
      this.searchTextEditor.Name = "searchTextEditor";
      this.searchTextEditor.Size = new System.Drawing.Size(311, 20);
      this.searchTextEditor.TabIndex = 0;
      // 
      // backwardButton
      // 
      this.backwardButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.backwardButton.Image = global::ZenlaNia.Controls.Properties.Resources.previous_result_16x;
      this.backwardButton.Location = new System.Drawing.Point(316, 5);
      this.backwardButton.Name = "backwardButton";
      this.backwardButton.Size = new System.Drawing.Size(22, 20);
      this.backwardButton.TabIndex = 2;
      this.backwardButton.TabStop = false;
      this.backwardButton.UseVisualStyleBackColor = true;
      this.backwardButton.Click += new System.EventHandler(this.BackwardButtonClick);
      // 
      // forwardButton
      // 
      this.forwardButton.BackColor = System.Drawing.Color.Transparent;
      this.forwardButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.forwardButton.Image = global::ZenlaNia.Controls.Properties.Resources.next_result_16x;
      this.forwardButton.Location = new System.Drawing.Point(338, 5);
      this.forwardButton.Name = "forwardButton";
      this.forwardButton.Size = new System.Drawing.Size(22, 20);
      this.forwardButton.TabIndex = 1;
      this.forwardButton.TabStop = false;
      this.forwardButton.UseVisualStyleBackColor = false;
      this.forwardButton.Click += new System.EventHandler(this.ForwardButtonClick);
      // 
      // closeSearchButton
      // 
      this.closeSearchButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.closeSearchButton.Image = global::ZenlaNia.Controls.Properties.Resources.clear_16x;
      this.closeSearchButton.Location = new System.Drawing.Point(360, 5);
      this.closeSearchButton.Name = "closeSearchButton";
      this.closeSearchButton.Size = new System.Drawing.Size(22, 20);
      this.closeSearchButton.TabIndex = 3;
      this.closeSearchButton.TabStop = false;
      this.closeSearchButton.UseVisualStyleBackColor = true;
      this.closeSearchButton.Click += new System.EventHandler(this.CloseSearchButtonClick);
      // 
      // complexityWarningLabel
      // 
      appearance1.FontData.UnderlineAsString = "True";
      this.complexityWarningLabel.ActiveLinkAppearance = appearance1;
      appearance2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
      appearance2.FontData.BoldAsString = "False";
      appearance2.FontData.ItalicAsString = "False";
      appearance2.FontData.Name = "Microsoft Sans Serif";
      appearance2.FontData.SizeInPoints = 8.25F;
      appearance2.FontData.StrikeoutAsString = "False";
      appearance2.FontData.UnderlineAsString = "False";
      this.complexityWarningLabel.Appearance = appearance2;
      this.complexityWarningLabel.AutoSize = true;
      this.complexityWarningLabel.Dock = System.Windows.Forms.DockStyle.Top;
      appearance3.FontData.UnderlineAsString = "True";
      this.complexityWarningLabel.HotTrackLinkAppearance = appearance3;
      appearance4.FontData.UnderlineAsString = "False";
      appearance4.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
      this.complexityWarningLabel.LinkAppearance = appearance4;
      this.complexityWarningLabel.Location = new System.Drawing.Point(0, 0);
      this.complexityWarningLabel.Name = "complexityWarningLabel";
      this.complexityWarningLabel.Padding = new System.Drawing.Size(0, 5);
      this.complexityWarningLabel.Size = new System.Drawing.Size(387, 24);
      this.complexityWarningLabel.TabIndex = 2;
      this.complexityWarningLabel.TabStop = true;
      this.complexityWarningLabel.Value = "Schreibgeschützt, um Formatierungsverluste zu vermeiden. <a href=\"EnableEditor\">Bearbeiten</a> | <a href=\"https://www.reference-manager.example/complexity-warning\">Info</a>";
      appearance5.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
      this.complexityWarningLabel.VisitedLinkAppearance = appearance5;
      this.complexityWarningLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.LinkClicked);
      // 
      // WordProcessorControlEx
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.wrapperPanel);
      this.Name = "WordProcessorControlEx";
      this.Size = new System.Drawing.Size(387, 197);
      this.wrapperPanel.ResumeLayout(false);
      this.wrapperPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.editor)).EndInit();
      this.searchPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
