/*
 * Shows and edits the per-document options held in the active document wrapper's
 * DocumentProperties: how items are inserted, where placeholders go, the bibliography heading and
 * hyperlinks, whether reference data is stored in the document, and which Word styles apply.
 * OnLoad calls Initialize, which copies the properties into the controls and fills the style lists
 * through LoadStyles. Localize sets the captions and rebuilds the insert-location list. On OK,
 * Accept writes the controls back to the same properties object and raises the public
 * FormatPublication and RefreshRibbon flags. The help box follows focus and mouse through
 * ChangeHelpContext, and the repair button repairs and reformats the document on a background
 * worker.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Garvetro.WordAddIn.Properties;
using ZenlaNia.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using RadioButton = System.Windows.Forms.RadioButton;

namespace ZenlaNia.Garvetro.WordAddIn.Forms
{
	public class DocumentOptionsDialog : FormBase
	{
		#region Variables

		private ComboBox copyKnowledgeItemsLayoutComboBox;
		private System.Windows.Forms.Label copyKnowledgeItemsLayoutLabel;
		private ComboBox defaultInsertLocationComboBox;
		private System.Windows.Forms.Label defaultInsertLocationLabel;
		private ZenlaNia.Controls.Label publicationTitleLabel;
		private ComboBox summaryStyleComboBox;
		private System.Windows.Forms.Label summaryStyleLabel;
		private ComboBox indirectQuotationComboBox;
		private System.Windows.Forms.Label indirectQuotationLabel;
		private ComboBox commentStyleComboBox;
		private System.Windows.Forms.Label commentStyleLabel;
		private ComboBox directQuotationStyleComboBox;
		private System.Windows.Forms.Label directQuotationSytleLabel;
		private ComboBox subheadingStyleComboBox;
		private System.Windows.Forms.Label subheadingStyleLabel;
		private ComboBox categoryStylesComboBox;
		private System.Windows.Forms.Label categoryStylesLabel;
		private ZenlaNia.Controls.Label stylesTitleLabel;
		private GarvetroHelpBox helpBox;
		private Button okButton;
		private Button cancelledButton;
		private CheckBox instantFormattingCheckBox;
		private Button repairButton;
		private CheckBox loadCustomStylesCheckBox;
		private TextBox bibliographyCustomHeadingTextBox;
		private ZenlaNia.Controls.Label bibliographyTitleLabel;
		private RadioButton bibliographyAutoHeadingRadioButton;
		private CheckBox bibliographyNoCheckBox;
		private RadioButton bibliographyNoHeadingRadioButton;
		private RadioButton bibliographyCustomHeadingRadioButton;
		private System.Windows.Forms.Label bibliographyHeadingTitleLabel;
		private CheckBox bibliographyWithHyperlinksCheckBox;
		private CheckBox travelingLibraryCheckBox;

		/// <summary>
		/// Set to true when the stored-references option or any bibliography heading or hyperlink
		/// setting changes in Accept; nothing in this class sets it back to false.
		/// </summary>
		public bool FormatPublication { get; private set; }
		/// <summary>
		/// Set to true only when the bibliography hyperlink option changes.
		/// </summary>
		public bool RefreshRibbon { get; private set; }

		#endregion

		#region Constructors

		public DocumentOptionsDialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// The comparisons against the stored properties must run before those properties are
		/// overwritten further down. If the order were reversed, needsUpdate would always stay
		/// false.
		/// </summary>
		private void Accept()
		{
			var needsUpdate = false;
			var props = WordEngine.ActiveDocumentWrapper.DocumentProperties;

			if (props.BibliographyNoHeading != bibliographyNoHeadingRadioButton.Checked)
			{
				needsUpdate = true;
			}
			if (props.BibliographyCustomHeading != bibliographyCustomHeadingRadioButton.Checked)
			{
				needsUpdate = true;
			}
			// A changed heading text counts only while the custom-heading option is selected.
			// Editing the text box while the automatic heading is selected does not mark the
			// publication for formatting.
			if (props.BibliographyCustomHeadingText != bibliographyCustomHeadingTextBox.Text && bibliographyCustomHeadingRadioButton.Checked)
			{
				needsUpdate = true;
			}

			var wsh = bibliographyWithHyperlinksCheckBox.Checked;

			if (wsh != props.BibliographyWithHyperlinks)
			{
				props.BibliographyWithHyperlinks = wsh;
				RefreshRibbon = true;
				needsUpdate = true;
			}

			props.BibliographyNoHeading = bibliographyNoHeadingRadioButton.Checked;
			props.BibliographyCustomHeading = bibliographyCustomHeadingRadioButton.Checked;
			// The custom heading text is stored as an empty string whenever another heading option
			// is chosen, so the old text is discarded.
			props.BibliographyCustomHeadingText = bibliographyCustomHeadingRadioButton.Checked ? bibliographyCustomHeadingTextBox.Text : string.Empty;
			
			// The indexes match the order in which Initialize adds the layout items. SelectedIndex
			// -1, meaning no selection, matches no case and leaves the stored layout unchanged.
			switch (copyKnowledgeItemsLayoutComboBox.SelectedIndex)
			{
				case 0:
					props.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation;
					break;

				case 1:
					props.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.TextAndCitation;
					break;

				case 2:
					props.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CoreStatementAndCitation;
					break;

				case 3:
					props.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CitationOnly;
					break;
			}

			// The settings from here on are written every time OK is pressed, and changing them
			// does not set FormatPublication.
			props.SuppressBibliography = this.bibliographyNoCheckBox.Checked;
			// The combo index is cast straight to the enum, so the order of the items added in
			// Localize must follow the enum's numeric order.
			props.InsertPlaceholderLocation = (InsertPlaceholderLocation)this.defaultInsertLocationComboBox.SelectedIndex;
			props.CategoryFormatStyle = (WordStyle)this.categoryStylesComboBox.SelectedItem;
			props.CommentFormatStyle = (WordStyle)this.commentStyleComboBox.SelectedItem;
			props.SubheadingFormatStyle = (WordStyle)this.subheadingStyleComboBox.SelectedItem;
			props.DirectQuotationFormatStyle = (WordStyle)this.directQuotationStyleComboBox.SelectedItem;
			props.IndirectQuotationFormatStyle = (WordStyle)this.indirectQuotationComboBox.SelectedItem;
			props.SummaryFormatStyle = (WordStyle)this.summaryStyleComboBox.SelectedItem;
			props.LoadCustomStyles = loadCustomStylesCheckBox.Checked;
			props.InstantFormatting = instantFormattingCheckBox.Checked;


			// Changing this option alone is enough to request formatting of the publication.
			if (props.TravelingLibrary != travelingLibraryCheckBox.Checked)
			{
				props.TravelingLibrary = travelingLibraryCheckBox.Checked;
				FormatPublication = true;
			}

			if (needsUpdate)
				FormatPublication = true;
		}

		/// <summary>
		/// Picks the help topic for the given control by reference comparison, in branch order.
		/// bibliographyTitleLabel is caught by the first bibliography branch, so it never reaches
		/// the heading topic. A null control, and any control not listed (for example the OK button
		/// or the publication title), shows the general Options topic.
		/// </summary>
		private void ChangeHelpContext(Control c)
		{
			if (c is null)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.Options);
			}
			else if (c == this.bibliographyNoCheckBox || c == this.bibliographyTitleLabel)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsBibliography);
			}
			else if (c == this.bibliographyCustomHeadingTextBox || c == this.bibliographyAutoHeadingRadioButton || c == bibliographyCustomHeadingRadioButton || c == bibliographyNoHeadingRadioButton || c == bibliographyHeadingTitleLabel || c == bibliographyTitleLabel)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsBibliographyHeading);
			}
			else if (c == categoryStylesComboBox || c == categoryStylesLabel)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsCategoryStyle);
			}
			else if (c == defaultInsertLocationComboBox || c == defaultInsertLocationLabel)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsDefaultInsertLocation);
			}
			else if (c == bibliographyWithHyperlinksCheckBox)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsHyperlinks);
			}
			else if (c == instantFormattingCheckBox)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsInstantFormatting);
			}
			else if (c == copyKnowledgeItemsLayoutComboBox || c == copyKnowledgeItemsLayoutLabel)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsKnowledgeItemLayout);
			}
			else if (c == loadCustomStylesCheckBox)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsLoadCustomStyles);
			}
			else if (c == repairButton)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsRepair);
			}
			else if (c == directQuotationSytleLabel
				|| c == stylesTitleLabel
				|| c == subheadingStyleComboBox
				|| c == subheadingStyleLabel
				|| c == summaryStyleComboBox
				|| c == summaryStyleLabel
				|| c == directQuotationStyleComboBox
				|| c == directQuotationSytleLabel
				|| c == indirectQuotationComboBox
				|| c == indirectQuotationLabel
				|| c == commentStyleComboBox
				|| c == commentStyleLabel
			)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsStyleTemplates);
			}
			else if (c == travelingLibraryCheckBox)
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.OptionsSaveReferenceInformation);
			}
			else
			{
				this.helpBox.ShowHelp(WordAddInHelpContext.Options);
			}
		}

		/// <summary>
		/// Loads the stored document properties into the controls. Any exception is sent to
		/// telemetry and swallowed, which leaves the dialog open with whatever values were set
		/// before the failure.
		/// </summary>
		private void Initialize()
		{
			try
			{
				var props = WordEngine.ActiveDocumentWrapper.DocumentProperties;

				bibliographyNoCheckBox.Checked = props.SuppressBibliography;
				defaultInsertLocationComboBox.SelectedIndex = (int)props.InsertPlaceholderLocation;
				instantFormattingCheckBox.Checked = props.InstantFormatting;
				travelingLibraryCheckBox.Checked = props.TravelingLibrary;
				// Checking one radio button clears the others in the same container. If neither
				// stored flag is true, the automatic heading option is selected below.
				bibliographyNoHeadingRadioButton.Checked = props.BibliographyNoHeading;
				bibliographyCustomHeadingRadioButton.Checked = props.BibliographyCustomHeading;
				
				// The saved heading text is shown only when the custom heading is the stored
				// choice.
				if (bibliographyCustomHeadingRadioButton.Checked)
				{
					bibliographyCustomHeadingTextBox.Text = props.BibliographyCustomHeadingText;
				}

				if (!props.BibliographyNoHeading && !props.BibliographyCustomHeading)
				{
					bibliographyAutoHeadingRadioButton.Checked = true;
				}
				bibliographyWithHyperlinksCheckBox.Checked = props.BibliographyWithHyperlinks;
				
				// The layout items are added here, not in Localize. Their order fixes the index
				// mapping that both this switch and the one in Accept rely on.
				copyKnowledgeItemsLayoutComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation);
				copyKnowledgeItemsLayoutComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_TextAndCitation);
				copyKnowledgeItemsLayoutComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndCitation);
				copyKnowledgeItemsLayoutComboBox.Items.Add(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_CitationOnly);
				switch (props.InsertKnowledgeItemLayout)
				{
					case InsertKnowledgeItemLayout.CitationOnly:
						copyKnowledgeItemsLayoutComboBox.SelectedIndex = 3;
						break;
					case InsertKnowledgeItemLayout.CoreStatementAndCitation:
						copyKnowledgeItemsLayoutComboBox.SelectedIndex = 2;
						break;
					case InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation:
						copyKnowledgeItemsLayoutComboBox.SelectedIndex = 0;
						break;
					case InsertKnowledgeItemLayout.TextAndCitation:
						copyKnowledgeItemsLayoutComboBox.SelectedIndex = 1;
						break;
				}

				// The style lists are filled before the checkbox is set. Setting it raises
				// CheckedChanged, but the value then equals the stored one, so the handler does
				// not force a second reload.
				LoadStyles(false);
				
				loadCustomStylesCheckBox.Checked = props.LoadCustomStyles;
				
				if (WordEngine.ActiveDocumentWrapper != null && WordEngine.ActiveDocumentWrapper.Project != null)
				{
					helpBox.ChangeColorScheme(WordEngine.ActiveDocumentWrapper.Project.ProjectSettings.ColorScheme);
				}
				else
				{
					helpBox.ChangeColorScheme(Drawing.ColorSchemes.Blue);
				}
				
				ChangeHelpContext(null);
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}

		/// <summary>
		/// Sets the title to the active document's name and replaces the captions with localized
		/// resource strings.
		/// </summary>
		public override void Localize()
		{
			Text = string.Format(ZenlaNia.Resources.WordAddIn.DocumentOptionsDialog_Text, WordEngine.ActiveDocumentWrapper.Document.Name);
			repairButton.Text = ZenlaNia.Resources.WordAddIn.DocumentOptionsDialog_Repair;
			// Clearing the items resets the selection, so the index is saved here and restored
			// after the three localized entries are added.
			int insertPlaceHolderLocationIndex = defaultInsertLocationComboBox.SelectedIndex;
			defaultInsertLocationComboBox.Items.Clear();
			defaultInsertLocationComboBox.Items.AddRange(new string[]
			{
				ZenlaNia.Resources.WordAddIn.InsertPlaceholderLocation_Default,
				ZenlaNia.Resources.WordAddIn.InsertPlaceholderLocation_InText,
				ZenlaNia.Resources.WordAddIn.InsertPlaceholderLocation_Footnote
			});
			defaultInsertLocationComboBox.SelectedIndex = insertPlaceHolderLocationIndex;
			bibliographyAutoHeadingRadioButton.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_bibliographyAutoHeadingRadioButton;
			bibliographyNoCheckBox.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_bibliographyNoCheckBox;
			bibliographyNoHeadingRadioButton.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_bibliographyNoHeadingRadioButton;
			bibliographyCustomHeadingRadioButton.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_bibliographyCustomHeadingRadioButton;
			bibliographyHeadingTitleLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_bibliographyHeadingTitleLabel;
			bibliographyTitleLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_bibliographyTitleLabel;
			publicationTitleLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_publicationTitleLabel;
			defaultInsertLocationLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_defaultInsertLocationLabel;
			copyKnowledgeItemsLayoutLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_copyKnowledgeItemsLayoutLabel;
			instantFormattingCheckBox.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_instantFormattingCheckBox;
			travelingLibraryCheckBox.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_travelingLibraryCheckBox;
			stylesTitleLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_stylesTitleLabel;
			categoryStylesLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_categoryStylesLabel;
			commentStyleLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_commentStyleLabel;
			indirectQuotationLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_indirectQuotationLabel;
			directQuotationSytleLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_directQuotationSytleLabel;
			summaryStyleLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_summaryStyleLabel;
			subheadingStyleLabel.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_subheadingStyleLabel;
			loadCustomStylesCheckBox.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_loadCustomStylesCheckBox;
			bibliographyWithHyperlinksCheckBox.Text = ZenlaNia.Resources.WordAddIn.OptionsDialog_bibliographyWithHyperlinksCheckBox;
			LocalizationSupport.LocalizeControls(this, cancelledButton, okButton);
		}

		/// <summary>
		/// Refills the six style combo boxes from the document's style collection and reselects the
		/// stored styles. forceReload is passed on to the collection's Reload. The quotation style
		/// set fills four lists: direct quotation, indirect quotation, summary and comment.
		/// Exceptions are sent to telemetry and swallowed.
		/// </summary>
		private void LoadStyles(bool forceReload)
		{
			try
			{
				var props = WordEngine.ActiveDocumentWrapper.DocumentProperties;
				var styles = WordEngine.ActiveDocumentWrapper.WordStyles;
				styles.Reload(forceReload);
				categoryStylesComboBox.Items.Clear();
				foreach (var styleInfo in styles.CategoryStyles)
				{
					categoryStylesComboBox.Items.Add(styleInfo);
				}
				subheadingStyleComboBox.Items.Clear();
				foreach (var styleInfo in styles.SubheadingStyles)
				{
					subheadingStyleComboBox.Items.Add(styleInfo);
				}
				directQuotationStyleComboBox.Items.Clear();
				foreach (var styleInfo in styles.QuotationStyles)
				{
					directQuotationStyleComboBox.Items.Add(styleInfo);
				}
				indirectQuotationComboBox.Items.Clear();
				foreach (var styleInfo in styles.QuotationStyles)
				{
					indirectQuotationComboBox.Items.Add(styleInfo);
				}
				summaryStyleComboBox.Items.Clear();
				foreach (var styleInfo in styles.QuotationStyles)
				{
					summaryStyleComboBox.Items.Add(styleInfo);
				}
				commentStyleComboBox.Items.Clear();
				foreach (var styleInfo in styles.QuotationStyles)
				{
					commentStyleComboBox.Items.Add(styleInfo);
				}
				categoryStylesComboBox.SelectedItem = props.CategoryFormatStyle;
				subheadingStyleComboBox.SelectedItem = props.SubheadingFormatStyle;
				directQuotationStyleComboBox.SelectedItem = props.DirectQuotationFormatStyle;
				indirectQuotationComboBox.SelectedItem = props.IndirectQuotationFormatStyle;
				summaryStyleComboBox.SelectedItem = props.SummaryFormatStyle;
				commentStyleComboBox.SelectedItem = props.CommentFormatStyle;
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}
		#endregion

		/// <summary>
		/// Initialize is skipped at design time, so the forms designer never reads from the active
		/// Word document.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (Environment.DesignTime == false)
			{
				Initialize();
			}
		}

		#region Events

		/// <summary>
		/// Widens a combo box's drop-down to fit its widest item text. Scrollbar width is added
		/// when there are more items than MaxDropDownItems. The width only grows. For example, a
		/// width of 256 with twelve items, eight visible, a 300-pixel item and a 17-pixel scrollbar
		/// becomes 317.
		/// </summary>
		private void ComboBox_DropDown(object sender, EventArgs e)
		{
			var ownerComboBox = (ComboBox)sender;
			int dropDownWidth = ownerComboBox.DropDownWidth;

			using (var graphics = ownerComboBox.CreateGraphics())
			{
				var font = ownerComboBox.Font;
				int vertScrollBarWidth = ((ownerComboBox.Items.Count > ownerComboBox.MaxDropDownItems) ?
					SystemInformation.VerticalScrollBarWidth : 0);

				int newWidth;
				foreach (var item in ((ComboBox)sender).Items)
				{
					newWidth = (int)graphics.MeasureString(item.ToString(), font).Width + vertScrollBarWidth;
					if (dropDownWidth < newWidth)
					{
						dropDownWidth = newWidth;
					}
				}
			}
			ownerComboBox.DropDownWidth = dropDownWidth;
		}

		/// <summary>
		/// Shared Enter and MouseEnter handler. A sender that is not a Control becomes null, which
		/// shows the general topic.
		/// </summary>
		private void ChangeHelpContext(object sender, EventArgs e)
		{
			ChangeHelpContext(sender as Control);
		}

		/// <summary>
		/// Writes the options before the button's DialogResult closes the form.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			this.Accept();
		}

		/// <summary>
		/// Asks for confirmation, requires a successful SaveAs, then runs Repair and
		/// FormatPublication on a background thread. A progress dialog is shown meanwhile.
		/// Cancelling either step returns with the options dialog still open.
		/// </summary>
		private void repairButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (WordEngine.ShowInformationMsgBox(ZenlaNia.Resources.WordAddIn.RepairDocumentMsgBoxText, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
				{
					return;
				}

				if (!WordEngine.ActiveDocumentWrapper.SaveAs())
					return;


				Exception workerError = null;
				using (var progressDialog = new ProgressDialog())
				using (var backgroundWorker = new BackgroundWorker())
				{
					progressDialog.StartPosition = FormStartPosition.CenterParent;
					// The work runs off the UI thread. An exception thrown here does not escape;
					// it arrives as e2.Error in the completed handler.
					backgroundWorker.DoWork += (s, e2) =>
					{
						WordEngine.ActiveDocumentWrapper.Repair();
						WordEngine.ActiveDocumentWrapper.FormatPublication(loadCitationStyle: false);
					};
					backgroundWorker.RunWorkerCompleted += (s, e2) =>
					{
						// The error is captured before the progress dialog is closed, because
						// closing it is what lets ShowDialog below return.
						workerError = e2.Error;
						progressDialog.Close();
					};
					backgroundWorker.RunWorkerAsync();
					// Blocks as a modal loop until the completed handler closes the progress
					// dialog.
					progressDialog.ShowDialog(this);
				}

				if (workerError != null)
				{
					WordEngine.ShowExceptionDialog(workerError);
					return;
				}

				// Closes the options dialog without calling Accept, so unsaved edits in this
				// dialog are not applied.
				Close();
			}
			catch (Exception ex)
			{
				WordEngine.ShowExceptionDialog(ex);
			}
		}

		/// <summary>
		/// Unlike the other options, this one is written to the document properties right away, so
		/// cancelling the dialog does not undo it. The style lists are then rebuilt with a forced
		/// reload.
		/// </summary>
		private void loadCustomStylesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			var loadState = loadCustomStylesCheckBox.Checked;
			if (WordEngine.ActiveDocumentWrapper.DocumentProperties.LoadCustomStyles != loadState)
			{
				WordEngine.ActiveDocumentWrapper.DocumentProperties.LoadCustomStyles = loadState;
				LoadStyles(true);
			}
		}
		#endregion

		#region Windows Form Designer

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentOptionsDialog));
            this.copyKnowledgeItemsLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.copyKnowledgeItemsLayoutLabel = new System.Windows.Forms.Label();
            this.defaultInsertLocationComboBox = new System.Windows.Forms.ComboBox();
            this.defaultInsertLocationLabel = new System.Windows.Forms.Label();
            this.publicationTitleLabel = new ZenlaNia.Controls.Label();
            this.summaryStyleComboBox = new System.Windows.Forms.ComboBox();
            this.summaryStyleLabel = new System.Windows.Forms.Label();
            this.indirectQuotationComboBox = new System.Windows.Forms.ComboBox();
            this.indirectQuotationLabel = new System.Windows.Forms.Label();
            this.commentStyleComboBox = new System.Windows.Forms.ComboBox();
            this.commentStyleLabel = new System.Windows.Forms.Label();
            this.directQuotationStyleComboBox = new System.Windows.Forms.ComboBox();
            this.directQuotationSytleLabel = new System.Windows.Forms.Label();
            this.subheadingStyleComboBox = new System.Windows.Forms.ComboBox();
            this.subheadingStyleLabel = new System.Windows.Forms.Label();
            this.categoryStylesComboBox = new System.Windows.Forms.ComboBox();
            this.categoryStylesLabel = new System.Windows.Forms.Label();
            this.stylesTitleLabel = new ZenlaNia.Controls.Label();
            this.helpBox = new ZenlaNia.Garvetro.WordAddIn.Controls.GarvetroHelpBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelledButton = new System.Windows.Forms.Button();
            this.instantFormattingCheckBox = new System.Windows.Forms.CheckBox();
            this.repairButton = new System.Windows.Forms.Button();
            this.loadCustomStylesCheckBox = new System.Windows.Forms.CheckBox();
            this.bibliographyCustomHeadingTextBox = new System.Windows.Forms.TextBox();
            this.bibliographyTitleLabel = new ZenlaNia.Controls.Label();
            this.bibliographyAutoHeadingRadioButton = new System.Windows.Forms.RadioButton();
            this.bibliographyNoCheckBox = new System.Windows.Forms.CheckBox();
            this.bibliographyNoHeadingRadioButton = new System.Windows.Forms.RadioButton();
            this.bibliographyCustomHeadingRadioButton = new System.Windows.Forms.RadioButton();
            this.bibliographyHeadingTitleLabel = new System.Windows.Forms.Label();
            this.bibliographyWithHyperlinksCheckBox = new System.Windows.Forms.CheckBox();
            this.travelingLibraryCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // copyKnowledgeItemsLayoutComboBox
            // 
            this.copyKnowledgeItemsLayoutComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copyKnowledgeItemsLayoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.copyKnowledgeItemsLayoutComboBox.FormattingEnabled = true;
            this.copyKnowledgeItemsLayoutComboBox.Location = new System.Drawing.Point(309, 57);
            this.copyKnowledgeItemsLayoutComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.copyKnowledgeItemsLayoutComboBox.Name = "copyKnowledgeItemsLayoutComboBox";
            this.copyKnowledgeItemsLayoutComboBox.Size = new System.Drawing.Size(256, 23);
            this.copyKnowledgeItemsLayoutComboBox.TabIndex = 2;
            this.copyKnowledgeItemsLayoutComboBox.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.copyKnowledgeItemsLayoutComboBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.copyKnowledgeItemsLayoutComboBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // copyKnowledgeItemsLayoutLabel
            // 
            this.copyKnowledgeItemsLayoutLabel.Location = new System.Drawing.Point(39, 60);
            this.copyKnowledgeItemsLayoutLabel.Name = "copyKnowledgeItemsLayoutLabel";
            this.copyKnowledgeItemsLayoutLabel.Size = new System.Drawing.Size(222, 15);
            this.copyKnowledgeItemsLayoutLabel.TabIndex = 1;
            this.copyKnowledgeItemsLayoutLabel.Text = "Wissenselemente zitieren:";
            this.copyKnowledgeItemsLayoutLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // defaultInsertLocationComboBox
            // 
            this.defaultInsertLocationComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultInsertLocationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultInsertLocationComboBox.FormattingEnabled = true;
            this.defaultInsertLocationComboBox.Location = new System.Drawing.Point(309, 79);
            this.defaultInsertLocationComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.defaultInsertLocationComboBox.Name = "defaultInsertLocationComboBox";
            this.defaultInsertLocationComboBox.Size = new System.Drawing.Size(256, 23);
            this.defaultInsertLocationComboBox.TabIndex = 4;
            this.defaultInsertLocationComboBox.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.defaultInsertLocationComboBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.defaultInsertLocationComboBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // defaultInsertLocationLabel
            // 
            this.defaultInsertLocationLabel.Location = new System.Drawing.Point(39, 82);
            this.defaultInsertLocationLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.defaultInsertLocationLabel.Name = "defaultInsertLocationLabel";
            this.defaultInsertLocationLabel.Size = new System.Drawing.Size(271, 15);
            this.defaultInsertLocationLabel.TabIndex = 3;
            this.defaultInsertLocationLabel.Text = "Standard-Einfügeposition für Nachweise:";
            this.defaultInsertLocationLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // publicationTitleLabel
            // 
            this.publicationTitleLabel.Location = new System.Drawing.Point(29, 29);
            this.publicationTitleLabel.Margin = new System.Windows.Forms.Padding(20, 20, 0, 10);
            this.publicationTitleLabel.Name = "publicationTitleLabel";
            this.publicationTitleLabel.Size = new System.Drawing.Size(192, 21);
            this.publicationTitleLabel.Style = ZenlaNia.Controls.LabelStyle.TitleMedium;
            this.publicationTitleLabel.TabIndex = 0;
            this.publicationTitleLabel.Text = "Optionen für das Einfügen";
            // 
            // summaryStyleComboBox
            // 
            this.summaryStyleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.summaryStyleComboBox.DisplayMember = "NameLocal";
            this.summaryStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.summaryStyleComboBox.FormattingEnabled = true;
            this.summaryStyleComboBox.Location = new System.Drawing.Point(309, 470);
            this.summaryStyleComboBox.Name = "summaryStyleComboBox";
            this.summaryStyleComboBox.Size = new System.Drawing.Size(256, 23);
            this.summaryStyleComboBox.Sorted = true;
            this.summaryStyleComboBox.TabIndex = 23;
            this.summaryStyleComboBox.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.summaryStyleComboBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.summaryStyleComboBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // summaryStyleLabel
            // 
            this.summaryStyleLabel.AutoEllipsis = true;
            this.summaryStyleLabel.Location = new System.Drawing.Point(39, 473);
            this.summaryStyleLabel.Name = "summaryStyleLabel";
            this.summaryStyleLabel.Size = new System.Drawing.Size(222, 15);
            this.summaryStyleLabel.TabIndex = 22;
            this.summaryStyleLabel.Text = "Zusammenfassung:";
            this.summaryStyleLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // indirectQuotationComboBox
            // 
            this.indirectQuotationComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.indirectQuotationComboBox.DisplayMember = "NameLocal";
            this.indirectQuotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.indirectQuotationComboBox.FormattingEnabled = true;
            this.indirectQuotationComboBox.Location = new System.Drawing.Point(309, 448);
            this.indirectQuotationComboBox.Name = "indirectQuotationComboBox";
            this.indirectQuotationComboBox.Size = new System.Drawing.Size(256, 23);
            this.indirectQuotationComboBox.Sorted = true;
            this.indirectQuotationComboBox.TabIndex = 21;
            this.indirectQuotationComboBox.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.indirectQuotationComboBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.indirectQuotationComboBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // indirectQuotationLabel
            // 
            this.indirectQuotationLabel.AutoEllipsis = true;
            this.indirectQuotationLabel.Location = new System.Drawing.Point(39, 451);
            this.indirectQuotationLabel.Name = "indirectQuotationLabel";
            this.indirectQuotationLabel.Size = new System.Drawing.Size(243, 15);
            this.indirectQuotationLabel.TabIndex = 20;
            this.indirectQuotationLabel.Text = "Indirektes Zitat:";
            this.indirectQuotationLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // commentStyleComboBox
            // 
            this.commentStyleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commentStyleComboBox.DisplayMember = "NameLocal";
            this.commentStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.commentStyleComboBox.FormattingEnabled = true;
            this.commentStyleComboBox.Location = new System.Drawing.Point(309, 492);
            this.commentStyleComboBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.commentStyleComboBox.Name = "commentStyleComboBox";
            this.commentStyleComboBox.Size = new System.Drawing.Size(256, 23);
            this.commentStyleComboBox.Sorted = true;
            this.commentStyleComboBox.TabIndex = 25;
            this.commentStyleComboBox.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.commentStyleComboBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.commentStyleComboBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // commentStyleLabel
            // 
            this.commentStyleLabel.AutoEllipsis = true;
            this.commentStyleLabel.Location = new System.Drawing.Point(39, 495);
            this.commentStyleLabel.Name = "commentStyleLabel";
            this.commentStyleLabel.Size = new System.Drawing.Size(230, 15);
            this.commentStyleLabel.TabIndex = 24;
            this.commentStyleLabel.Text = "Kommentar:";
            this.commentStyleLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // directQuotationStyleComboBox
            // 
            this.directQuotationStyleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.directQuotationStyleComboBox.DisplayMember = "NameLocal";
            this.directQuotationStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.directQuotationStyleComboBox.FormattingEnabled = true;
            this.directQuotationStyleComboBox.Location = new System.Drawing.Point(309, 426);
            this.directQuotationStyleComboBox.Name = "directQuotationStyleComboBox";
            this.directQuotationStyleComboBox.Size = new System.Drawing.Size(256, 23);
            this.directQuotationStyleComboBox.Sorted = true;
            this.directQuotationStyleComboBox.TabIndex = 19;
            this.directQuotationStyleComboBox.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.directQuotationStyleComboBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.directQuotationStyleComboBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // directQuotationSytleLabel
            // 
            this.directQuotationSytleLabel.AutoEllipsis = true;
            this.directQuotationSytleLabel.Location = new System.Drawing.Point(39, 429);
            this.directQuotationSytleLabel.Name = "directQuotationSytleLabel";
            this.directQuotationSytleLabel.Size = new System.Drawing.Size(230, 15);
            this.directQuotationSytleLabel.TabIndex = 18;
            this.directQuotationSytleLabel.Text = "Wörtliches Zitat:";
            this.directQuotationSytleLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // subheadingStyleComboBox
            // 
            this.subheadingStyleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subheadingStyleComboBox.DisplayMember = "NameLocal";
            this.subheadingStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subheadingStyleComboBox.FormattingEnabled = true;
            this.subheadingStyleComboBox.Location = new System.Drawing.Point(309, 514);
            this.subheadingStyleComboBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.subheadingStyleComboBox.Name = "subheadingStyleComboBox";
            this.subheadingStyleComboBox.Size = new System.Drawing.Size(256, 23);
            this.subheadingStyleComboBox.Sorted = true;
            this.subheadingStyleComboBox.TabIndex = 27;
            this.subheadingStyleComboBox.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.subheadingStyleComboBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.subheadingStyleComboBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // subheadingStyleLabel
            // 
            this.subheadingStyleLabel.AutoEllipsis = true;
            this.subheadingStyleLabel.Location = new System.Drawing.Point(39, 517);
            this.subheadingStyleLabel.Name = "subheadingStyleLabel";
            this.subheadingStyleLabel.Size = new System.Drawing.Size(230, 15);
            this.subheadingStyleLabel.TabIndex = 26;
            this.subheadingStyleLabel.Text = "Zwischentitel:";
            this.subheadingStyleLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // categoryStylesComboBox
            // 
            this.categoryStylesComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryStylesComboBox.DisplayMember = "NameLocal";
            this.categoryStylesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryStylesComboBox.FormattingEnabled = true;
            this.categoryStylesComboBox.Location = new System.Drawing.Point(309, 101);
            this.categoryStylesComboBox.Name = "categoryStylesComboBox";
            this.categoryStylesComboBox.Size = new System.Drawing.Size(256, 23);
            this.categoryStylesComboBox.Sorted = true;
            this.categoryStylesComboBox.TabIndex = 6;
            this.categoryStylesComboBox.DropDown += new System.EventHandler(this.ComboBox_DropDown);
            this.categoryStylesComboBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.categoryStylesComboBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // categoryStylesLabel
            // 
            this.categoryStylesLabel.AutoEllipsis = true;
            this.categoryStylesLabel.Location = new System.Drawing.Point(39, 104);
            this.categoryStylesLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.categoryStylesLabel.Name = "categoryStylesLabel";
            this.categoryStylesLabel.Size = new System.Drawing.Size(268, 20);
            this.categoryStylesLabel.TabIndex = 5;
            this.categoryStylesLabel.Text = "Kategorien-Überschriften beginnen ab:";
            this.categoryStylesLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // stylesTitleLabel
            // 
            this.stylesTitleLabel.Location = new System.Drawing.Point(29, 398);
            this.stylesTitleLabel.Margin = new System.Windows.Forms.Padding(0, 15, 0, 10);
            this.stylesTitleLabel.Name = "stylesTitleLabel";
            this.stylesTitleLabel.Size = new System.Drawing.Size(278, 21);
            this.stylesTitleLabel.Style = ZenlaNia.Controls.LabelStyle.TitleMedium;
            this.stylesTitleLabel.TabIndex = 17;
            this.stylesTitleLabel.Text = "Formatvorlagen automatisch zuweisen";
            // 
            // helpBox
            // 
            this.helpBox.CausesValidation = false;
            this.helpBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.helpBox.Location = new System.Drawing.Point(595, 0);
            this.helpBox.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.helpBox.Name = "helpBox";
            this.helpBox.Padding = new System.Windows.Forms.Padding(23, 23, 0, 12);
            this.helpBox.Size = new System.Drawing.Size(229, 611);
            this.helpBox.TabIndex = 32;
            this.helpBox.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(389, 576);
            this.okButton.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 23);
            this.okButton.TabIndex = 29;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelledButton
            // 
            this.cancelledButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelledButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cancelledButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelledButton.Location = new System.Drawing.Point(480, 576);
            this.cancelledButton.Name = "cancelledButton";
            this.cancelledButton.Size = new System.Drawing.Size(85, 23);
            this.cancelledButton.TabIndex = 30;
            this.cancelledButton.Text = "Cancel";
            this.cancelledButton.UseVisualStyleBackColor = true;
            // 
            // instantFormattingCheckBox
            // 
            this.instantFormattingCheckBox.AutoSize = true;
            this.instantFormattingCheckBox.Location = new System.Drawing.Point(42, 132);
            this.instantFormattingCheckBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.instantFormattingCheckBox.Name = "instantFormattingCheckBox";
            this.instantFormattingCheckBox.Size = new System.Drawing.Size(342, 19);
            this.instantFormattingCheckBox.TabIndex = 7;
            this.instantFormattingCheckBox.Text = "Formatierungsanweisung des Zitationsstils sofort anwenden";
            this.instantFormattingCheckBox.UseVisualStyleBackColor = true;
            this.instantFormattingCheckBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.instantFormattingCheckBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // repairButton
            // 
            this.repairButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.repairButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repairButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.repairButton.Location = new System.Drawing.Point(33, 576);
            this.repairButton.Name = "repairButton";
            this.repairButton.Size = new System.Drawing.Size(95, 23);
            this.repairButton.TabIndex = 31;
            this.repairButton.Text = "Reparieren";
            this.repairButton.UseVisualStyleBackColor = true;
            this.repairButton.Click += new System.EventHandler(this.repairButton_Click);
            this.repairButton.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.repairButton.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // loadCustomStylesCheckBox
            // 
            this.loadCustomStylesCheckBox.AutoSize = true;
            this.loadCustomStylesCheckBox.Location = new System.Drawing.Point(309, 543);
            this.loadCustomStylesCheckBox.Name = "loadCustomStylesCheckBox";
            this.loadCustomStylesCheckBox.Size = new System.Drawing.Size(207, 19);
            this.loadCustomStylesCheckBox.TabIndex = 28;
            this.loadCustomStylesCheckBox.Text = "Selbstdefinierte Vorlagen anzeigen";
            this.loadCustomStylesCheckBox.UseVisualStyleBackColor = true;
            this.loadCustomStylesCheckBox.CheckedChanged += new System.EventHandler(this.loadCustomStylesCheckBox_CheckedChanged);
            this.loadCustomStylesCheckBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.loadCustomStylesCheckBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // bibliographyCustomHeadingTextBox
            // 
            this.bibliographyCustomHeadingTextBox.Location = new System.Drawing.Point(309, 353);
            this.bibliographyCustomHeadingTextBox.Name = "bibliographyCustomHeadingTextBox";
            this.bibliographyCustomHeadingTextBox.Size = new System.Drawing.Size(256, 23);
            this.bibliographyCustomHeadingTextBox.TabIndex = 16;
            this.bibliographyCustomHeadingTextBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.bibliographyCustomHeadingTextBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // bibliographyTitleLabel
            // 
            this.bibliographyTitleLabel.Location = new System.Drawing.Point(29, 194);
            this.bibliographyTitleLabel.Margin = new System.Windows.Forms.Padding(0, 15, 0, 10);
            this.bibliographyTitleLabel.Name = "bibliographyTitleLabel";
            this.bibliographyTitleLabel.Size = new System.Drawing.Size(209, 21);
            this.bibliographyTitleLabel.Style = ZenlaNia.Controls.LabelStyle.TitleMedium;
            this.bibliographyTitleLabel.TabIndex = 9;
            this.bibliographyTitleLabel.Text = "Literaturverzeichnis erstellen";
            this.bibliographyTitleLabel.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.bibliographyTitleLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // bibliographyAutoHeadingRadioButton
            // 
            this.bibliographyAutoHeadingRadioButton.AutoSize = true;
            this.bibliographyAutoHeadingRadioButton.Location = new System.Drawing.Point(42, 304);
            this.bibliographyAutoHeadingRadioButton.Name = "bibliographyAutoHeadingRadioButton";
            this.bibliographyAutoHeadingRadioButton.Size = new System.Drawing.Size(197, 19);
            this.bibliographyAutoHeadingRadioButton.TabIndex = 13;
            this.bibliographyAutoHeadingRadioButton.TabStop = true;
            this.bibliographyAutoHeadingRadioButton.Text = "Automatisch gemäß Zitationsstil";
            this.bibliographyAutoHeadingRadioButton.UseVisualStyleBackColor = true;
            this.bibliographyAutoHeadingRadioButton.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.bibliographyAutoHeadingRadioButton.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // bibliographyNoCheckBox
            // 
            this.bibliographyNoCheckBox.AutoSize = true;
            this.bibliographyNoCheckBox.Location = new System.Drawing.Point(42, 229);
            this.bibliographyNoCheckBox.Name = "bibliographyNoCheckBox";
            this.bibliographyNoCheckBox.Size = new System.Drawing.Size(204, 19);
            this.bibliographyNoCheckBox.TabIndex = 10;
            this.bibliographyNoCheckBox.Text = "Kein Literaturverzeichnis einfügen";
            this.bibliographyNoCheckBox.UseVisualStyleBackColor = true;
            this.bibliographyNoCheckBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.bibliographyNoCheckBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // bibliographyNoHeadingRadioButton
            // 
            this.bibliographyNoHeadingRadioButton.AutoSize = true;
            this.bibliographyNoHeadingRadioButton.Location = new System.Drawing.Point(42, 329);
            this.bibliographyNoHeadingRadioButton.Name = "bibliographyNoHeadingRadioButton";
            this.bibliographyNoHeadingRadioButton.Size = new System.Drawing.Size(115, 19);
            this.bibliographyNoHeadingRadioButton.TabIndex = 14;
            this.bibliographyNoHeadingRadioButton.TabStop = true;
            this.bibliographyNoHeadingRadioButton.Text = "Keine Überschrift";
            this.bibliographyNoHeadingRadioButton.UseVisualStyleBackColor = true;
            this.bibliographyNoHeadingRadioButton.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.bibliographyNoHeadingRadioButton.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // bibliographyCustomHeadingRadioButton
            // 
            this.bibliographyCustomHeadingRadioButton.AutoSize = true;
            this.bibliographyCustomHeadingRadioButton.Location = new System.Drawing.Point(42, 354);
            this.bibliographyCustomHeadingRadioButton.Name = "bibliographyCustomHeadingRadioButton";
            this.bibliographyCustomHeadingRadioButton.Size = new System.Drawing.Size(117, 19);
            this.bibliographyCustomHeadingRadioButton.TabIndex = 15;
            this.bibliographyCustomHeadingRadioButton.TabStop = true;
            this.bibliographyCustomHeadingRadioButton.Text = "Neue Überschrift:";
            this.bibliographyCustomHeadingRadioButton.UseVisualStyleBackColor = true;
            this.bibliographyCustomHeadingRadioButton.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.bibliographyCustomHeadingRadioButton.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // bibliographyHeadingTitleLabel
            // 
            this.bibliographyHeadingTitleLabel.Location = new System.Drawing.Point(39, 280);
            this.bibliographyHeadingTitleLabel.Name = "bibliographyHeadingTitleLabel";
            this.bibliographyHeadingTitleLabel.Size = new System.Drawing.Size(222, 15);
            this.bibliographyHeadingTitleLabel.TabIndex = 12;
            this.bibliographyHeadingTitleLabel.Text = "Überschrift:";
            this.bibliographyHeadingTitleLabel.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.bibliographyHeadingTitleLabel.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // bibliographyWithHyperlinksCheckBox
            // 
            this.bibliographyWithHyperlinksCheckBox.AutoSize = true;
            this.bibliographyWithHyperlinksCheckBox.Location = new System.Drawing.Point(42, 254);
            this.bibliographyWithHyperlinksCheckBox.Name = "bibliographyWithHyperlinksCheckBox";
            this.bibliographyWithHyperlinksCheckBox.Size = new System.Drawing.Size(307, 19);
            this.bibliographyWithHyperlinksCheckBox.TabIndex = 11;
            this.bibliographyWithHyperlinksCheckBox.Text = "Link in-text citations to references in the bibliography";
            this.bibliographyWithHyperlinksCheckBox.UseVisualStyleBackColor = true;
            this.bibliographyWithHyperlinksCheckBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.bibliographyWithHyperlinksCheckBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // travelingLibraryCheckBox
            // 
            this.travelingLibraryCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.travelingLibraryCheckBox.AutoEllipsis = true;
            this.travelingLibraryCheckBox.Location = new System.Drawing.Point(42, 157);
            this.travelingLibraryCheckBox.Name = "travelingLibraryCheckBox";
            this.travelingLibraryCheckBox.Size = new System.Drawing.Size(523, 21);
            this.travelingLibraryCheckBox.TabIndex = 33;
            this.travelingLibraryCheckBox.Text = "Titeldaten im Dokument speichern";
            this.travelingLibraryCheckBox.UseVisualStyleBackColor = true;
            this.travelingLibraryCheckBox.Enter += new System.EventHandler(this.ChangeHelpContext);
            this.travelingLibraryCheckBox.MouseEnter += new System.EventHandler(this.ChangeHelpContext);
            // 
            // DocumentOptionsDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelledButton;
            this.ClientSize = new System.Drawing.Size(824, 611);
            this.Controls.Add(this.travelingLibraryCheckBox);
            this.Controls.Add(this.bibliographyWithHyperlinksCheckBox);
            this.Controls.Add(this.bibliographyHeadingTitleLabel);
            this.Controls.Add(this.bibliographyCustomHeadingRadioButton);
            this.Controls.Add(this.bibliographyNoHeadingRadioButton);
            this.Controls.Add(this.bibliographyNoCheckBox);
            this.Controls.Add(this.bibliographyAutoHeadingRadioButton);
            this.Controls.Add(this.bibliographyTitleLabel);
            this.Controls.Add(this.bibliographyCustomHeadingTextBox);
            this.Controls.Add(this.loadCustomStylesCheckBox);
            this.Controls.Add(this.repairButton);
            this.Controls.Add(this.instantFormattingCheckBox);
            this.Controls.Add(this.defaultInsertLocationComboBox);
            this.Controls.Add(this.copyKnowledgeItemsLayoutComboBox);
            this.Controls.Add(this.directQuotationStyleComboBox);
            this.Controls.Add(this.indirectQuotationComboBox);
            this.Controls.Add(this.summaryStyleComboBox);
            this.Controls.Add(this.cancelledButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.helpBox);
            this.Controls.Add(this.summaryStyleLabel);
            this.Controls.Add(this.indirectQuotationLabel);
            this.Controls.Add(this.commentStyleComboBox);
            this.Controls.Add(this.commentStyleLabel);
            this.Controls.Add(this.directQuotationSytleLabel);
            this.Controls.Add(this.subheadingStyleComboBox);
            this.Controls.Add(this.subheadingStyleLabel);
            this.Controls.Add(this.categoryStylesComboBox);
            this.Controls.Add(this.categoryStylesLabel);
            this.Controls.Add(this.stylesTitleLabel);
            this.Controls.Add(this.copyKnowledgeItemsLayoutLabel);
            this.Controls.Add(this.defaultInsertLocationLabel);
            this.Controls.Add(this.publicationTitleLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::ZenlaNia.Garvetro.WordAddIn.Properties.Resources.App;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Garvetro";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
