/*
 * Searches online citation styles by name, citation system, culture and concentration area,
 * previews the one picked and switches the active Word document to it. On load, Initialize fills
 * the filter combo boxes. After that, each change to the name box or one of the three combo boxes
 * runs criteriaTextEditor_TextChanged, which starts ExecuteQuery or, while a search is running,
 * queues one more through _searchPending. ExecuteQuery snapshots the filters with RefreshQuery,
 * awaits QueryCitationStyleAsync and passes the list to ShowResults, which rebuilds the tree.
 * Selecting or checking a node goes through ValidateNewSelection into
 * ChangeCitationStyleInformation, which refreshes the preview and help box; the apply button then
 * changes the document's style and closes the dialog.
 */
using Infragistics.Win.UltraWinTree;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Properties;
using ZenlaNia.Drawing;
using ZenlaNia.Controls;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Resources;
using ComboBox = System.Windows.Forms.ComboBox;
using Label = ZenlaNia.Controls.Label;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZenlaNia.Resources;

namespace ZenlaNia.Garvetro.WordAddIn.Forms
{
	public class CitationStyleDialog : FormBase
	{
		#region Variables

		/// <summary>
		/// Latest search result, replaced by each completed ExecuteQuery and read by ShowResults;
		/// null when the query threw.
		/// </summary>
		IEnumerable<KnownCitationStyle> _results;
		/// <summary>
		/// Set when a filter changes while a search is in flight, so ExecuteQuery runs once more
		/// with the newest filters instead of starting overlapping searches.
		/// </summary>
		private bool _searchPending = false;
		/// <summary>
		/// Filter snapshot written by RefreshQuery and read by QueryCitationStyleAsync, so a query
		/// uses the values present when it started.
		/// </summary>
		string _criteria;
		string _culture;
		ConcentrationArea _concentrationArea;
		/// <summary>
		/// True while a search runs; criteriaTextEditor_TextChanged checks it to decide between
		/// starting a search and queuing one.
		/// </summary>
		bool _searching;
		CitationSystem _citationSystem;
		KnownCitationStyle _selectedKnownCitationStyle;
		/// <summary>
		/// Every style shown so far, kept once per Id across searches.
		/// </summary>
		List<KnownCitationStyle> _cachedResultList = new();
		/// <summary>
		/// This flag is set to true during the initial loading phase (Initialize())
		/// so that criteriaTextEditor_TextChanged() does not run as it shouldn't.
		/// </summary>
		bool _isLoading = false;

		#endregion

		#region Constructors

		public CitationStyleDialog() : base()
		{
			InitializeComponent();
		}

		#endregion

		#region Overridden Methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// In the designer, the engine-dependent setup below is skipped.
			if (ZenlaNia.Environment.DesignTime) return;

			try
			{
				NativeMethods.SuspendDrawing(this);
				// Initialize is not awaited, so drawing resumes at its first await while
				// _isLoading stays true until it finishes, which keeps the combo box selections it
				// makes from firing searches.
				_isLoading = true;
				//Set Theme
				searchLabel.ForeColor = KnownColors.TitleBlue;
				availableLabel.ForeColor = KnownColors.TitleBlue;
				previewTitleLabel.Text = String.Empty;
				previewTitleLineLabel.Width = 0;
				previewTitleLineLabel.BackColor = KnownColors.LightLineGray;
				horizontalLineLabel.BackColor = KnownColors.LightLineGray;
				// Replaces the designer's standard node style so each result gets a check box that
				// AfterCheck can react to.
				citationStyleTree.Override.NodeStyle = NodeStyle.CheckBoxTriState;
				helpBox.ChangeColorScheme(WordEngine.ActiveDocumentWrapper.Project.ProjectSettings.ColorScheme);
				helpBox.ShowHelp(WordAddInHelpContext.CitationStyleDialog);
				Initialize();
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
			}
		}

		#endregion

		#region Methods

		async void ExecuteQuery()
		{
			// Marks that this call handed off to a recursive rerun, so its finally must leave
			// _searching and _searchPending to that rerun.
			bool restarted = false;
			try
			{
				_searching = true;
				RefreshQuery();
				_results = await QueryCitationStyleAsync();

				// If another search was queued, start the next search.
				if (_searchPending)
				{
					_searchPending = false;
					restarted = true;
					ExecuteQuery();
					return;
				}
				ShowResults();
			}
			finally
			{
				if (!restarted)
				{
					_searching = false;
					_searchPending = false;
				}
			}
		}

		async void ChangeCitationStyleInformation()
		{
			try
			{
				NativeMethods.SuspendDrawing(this);

				// No selection: the preview pane is emptied, apply is disabled and the dialog's
				// general help returns.
				if (_selectedKnownCitationStyle == null)
				{
					previewTitleLabel.Text = string.Empty;
					previewTitleLineLabel.Visible = false;
					citationStylePreviewControl.Hide();
					addCitationStyleButton.Enabled = false;
					helpBox.ShowHelp(WordAddInHelpContext.CitationStyleDialog);
				}
				else
				{
					citationStylePreviewControl.Visible = true;
					citationStylePreviewControl.RefreshPreview(WordEngine.GarvetroEngine.CitationStyleManager.GetCitationStylePreview(_selectedKnownCitationStyle));
					previewTitleLabel.Text = _selectedKnownCitationStyle.Name;
					previewTitleLineLabel.Visible = true;
					// The underline spans the title plus a scaled 5 px, so it follows the length
					// of the style name.
					previewTitleLineLabel.Width = previewTitleLabel.Width + Control2.ScaleX(5);
					previewTitleLineLabel.BringToFront();

					// The await sits inside the try, so drawing stays suspended until the help
					// text has been fetched and applied; without a help context the previous help
					// text stays.
					var helpContext = await WordEngine.GarvetroEngine.CitationStyleManager.GetCitationStyleHelpContextAsync(_selectedKnownCitationStyle, CancellationToken.None);

					if(helpContext is not null)
					{
						helpBox.SetRtf(helpContext);
					}
				}
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
			}
		}


		#endregion

		#region Event handlers

		public override void Localize()
		{
			Text = ControlTexts.CitationStyleFavoriteDialog_titleLabel;
			availableLabel.Text = ControlTexts.CitationStyleFavoriteDialog_availableLabel;
			addCitationStyleButton.Text = ControlTexts.OptionsDialog_applyButton;
			citationSystemLabel.Text = ControlTexts.CitationStyleFavoriteDialog_citationSystemLabel;
			closeButton.Text = ControlTexts.CancelButton;
			concentrationAreaLabel.Text = ControlTexts.CitationStyleFavoriteDialog_concentrationAreaLabel;
			cultureLabel.Text = ControlTexts.CitationStyleFavoriteDialog_cultureLabel;
			countLabel.Text = ControlTexts.CitationStyleFavoriteDialog_countLabel;
			nothingFoundLabel.Text = ControlTexts.CitationStyleFavoriteDialog_nothingFoundLabel;
			searchLabel.Text = ControlTexts.CitationStyleFavoriteDialog_searchLabel;
			criteriaLabel.Text = ControlTexts.CitationStyleFavoriteDialog_criteriaLabel;

			// For French, Spanish, Italian, Polish and Portuguese UI cultures the citation system
			// drop-down is widened to 250; the concentration area drop-down always gets 250.
			if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr" ||
				Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es" ||
				Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "it" ||
				Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "pl" ||
				Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "pt")
			{
				citationSystemTextEditor.DropDownWidth = 250;
			}
			concentrationAreaTextEditor.DropDownWidth = 250;
		}

		/// <summary>
		/// Lädt Spracheinträge und Zitiermethoden in die jeweiligen Kombinationsfelder. 
		/// Gibt die Rückmeldung, dass der Set-Vorgang abgeschlossen ist.
		/// </summary>

		async Task Initialize()
		{
			try
			{
				// The culture list comes from the online service, with Strings.AllLanguages passed
				// in for an all-languages entry.
				var cultures = await WordEngine.GarvetroEngine.CitationStyleManager.GetCitationStyleCulturesOnlineAsync(CancellationToken.None, Strings.AllLanguages);
				cultureTextEditor.Items.AddRange(cultures.ToArray());

				var comboBoxHelpers = new ComboBoxHelperCollection();

				// None is skipped in the loop and then inserted at index 0, so it heads the list
				// ahead of the real systems.
				foreach (CitationSystem cs in Enum.GetValues(typeof(CitationSystem)))
				{
					// Skip "None"
					if (cs == CitationSystem.None)
						continue;
					comboBoxHelpers.Add(cs, cs.GetEnumName());
				}

				comboBoxHelpers.Insert(0, new ComboBoxHelper(CitationSystem.None, CitationSystem.None.GetEnumName()));
				citationSystemTextEditor.Items.AddRange(comboBoxHelpers.ToArray());

				// Concentration areas are loaded only when their label is visible; otherwise that
				// combo box stays empty and its default selection below is skipped.
				if (concentrationAreaLabel.Visible)
				{
					comboBoxHelpers = new ComboBoxHelperCollection();
					List<int> omitValues = new List<int>() { 0 };

					foreach (ConcentrationArea value in Enum.GetValues(typeof(ConcentrationArea)))
					{
						// Skip None and Business
						if (value == ConcentrationArea.None || value == ConcentrationArea.Business)
							continue;

						comboBoxHelpers.Add(value, value.GetEnumName(omitValues));
					}

					// Sorting happens before the leading entry is inserted, so that entry stays at
					// index 0.
					comboBoxHelpers.Sort();

					comboBoxHelpers.Insert(0, new ComboBoxHelper(ConcentrationArea.None, ConcentrationArea.Business.GetEnumName()));
					
					concentrationAreaTextEditor.Items.AddRange(comboBoxHelpers.ToArray());
					concentrationAreaTextEditor.SelectedItem = ConcentrationArea.None;
				}

				countLabel.Text = string.Format(Strings.AvailableOnlineLibraries, WordEngine.GarvetroEngine.CitationStyleManager.CitationStylesOnlineCount);

				// Selecting index 0 raises the change events wired to
				// criteriaTextEditor_TextChanged; _isLoading, still true here, keeps those from
				// starting a search.
				if (concentrationAreaTextEditor.Items is not null && concentrationAreaTextEditor.Items.Count > 0) concentrationAreaTextEditor.SelectedIndex = 0;
				if (citationSystemTextEditor.Items is not null && citationSystemTextEditor.Items.Count > 0) citationSystemTextEditor.SelectedIndex = 0;
				if (cultureTextEditor.Items is not null && cultureTextEditor.Items.Count > 0) cultureTextEditor.SelectedIndex = 0;
			}
			catch (Exception ignored)
			{
				// Load failures are only reported to telemetry, so the dialog can open with partly
				// filled lists.
				Telemetry.TrackException(ignored, SeverityLevel.Error, ExceptionFlow.Eat);
			}
			finally
			{
				// Cleared even on failure, so later filter edits can start searches.
				_isLoading = false;
			}
		}

		async Task<IEnumerable<KnownCitationStyle>> QueryCitationStyleAsync()
		{
			try
			{
				// Only non-default filters are set: blank name, None values and the all-languages
				// entry leave their part of the query open.
				var simpleQuery = new CitationStyleInfoQuery();
				if (!string.IsNullOrWhiteSpace(_criteria)) simpleQuery.Name = _criteria;
				if (_concentrationArea != ConcentrationArea.None) simpleQuery.ConcentrationArea = _concentrationArea;
				if (_citationSystem != CitationSystem.None) simpleQuery.CitationSystem.Add(_citationSystem);
				if (!string.IsNullOrWhiteSpace(_culture) && _culture != Strings.AllLanguages) simpleQuery.Culture = _culture;
				return await WordEngine.GarvetroEngine.CitationStyleManager.FindAsync(simpleQuery, CancellationToken.None);
			}
			catch (Exception ignored)
			{
				Telemetry.TrackException(ignored, SeverityLevel.Error, ExceptionFlow.Eat);
				// A failed search yields null instead of a list.
				return null;
			}
			finally
			{
				_searching = false;
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the dialog here before any child control can handle the key.
			if (keyData == Keys.Escape)
			{
				base.Close();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void RefreshQuery()
		{
			if (concentrationAreaTextEditor.SelectedItem != null)
			{
				// When nothing is selected, the previous concentration area and citation system
				// stay in their fields.
				_concentrationArea = (ConcentrationArea)((ComboBoxHelper)concentrationAreaTextEditor.SelectedItem).Value;
			}

			// The name is trimmed and lowercased before it is used as the search name.
			_criteria = criteriaTextEditor.Text.Trim().ToLower();

			if (cultureTextEditor.SelectedItem != null && ((GarvetroCultureInfo)cultureTextEditor.SelectedItem).Culture != null)
			{
				_culture = ((GarvetroCultureInfo)cultureTextEditor.SelectedItem).Culture.Name;
			}
			else
			{
				_culture = string.Empty;
			}

			if (citationSystemTextEditor.SelectedItem != null)
			{
				_citationSystem = (CitationSystem)((ComboBoxHelper)citationSystemTextEditor.SelectedItem).Value;
			}
		}

		private void ShowResults()
		{
			// A search can finish after the dialog closed, so results are ignored on a disposed
			// form.
			if (Disposing || IsDisposed) return;
			try
			{
				citationStyleTree.BeginUpdate();
				citationStyleTree.Nodes.Clear();
				// Descending sort applies only while nodes are added and is turned off in the
				// finally, so the order stays fixed afterwards.
				citationStyleTree.Override.Sort = SortType.Descending;

				if (!_results.Any())
				{
					availableLabel.Visible = false;
					nothingFoundLabel.Visible = true;
					nothingFoundLabel.BringToFront();
				}
				else
				{
					availableLabel.Visible = true;
					nothingFoundLabel.Visible = false;

					foreach (var knownCitationStyle in _results)
					{
						// Each node is keyed by the style Id and carries the style in Tag, which
						// ValidateNewSelection reads back.
						var node = citationStyleTree.Nodes.Add(knownCitationStyle.Id.ToString(), knownCitationStyle.Name);
						node.Tag = knownCitationStyle;

						if (!_cachedResultList.Any(item => item.Id == knownCitationStyle.Id))
							_cachedResultList.Add(knownCitationStyle);

						// Styles already present in the manager's known list show up disabled.
						node.Enabled = !WordEngine.GarvetroEngine.CitationStyleManager.KnownCitationStyles.Any(item => item.Id == knownCitationStyle.Id);
					}
				}

				// Clearing the tree drops any selection, so the preview is reset to its empty
				// state.
				if (citationStyleTree.SelectedNodes.Count == 0)
				{
					_selectedKnownCitationStyle = null;
					ChangeCitationStyleInformation();
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
			}
			finally
			{
				if (!Disposing || IsDisposed)
				{
					citationStyleTree.Override.Sort = SortType.None;
					citationStyleTree.EndUpdate();

					availableLabel.Refresh();
				}
			}
		}

		private void ValidateNewSelection()
		{
			// Only the first selected node counts; it is also checked so that the check box
			// matches what the preview shows.
			var selectedNodes = citationStyleTree.SelectedNodes;

			if (selectedNodes == null || selectedNodes.Count == 0)
			{
				_selectedKnownCitationStyle = null;
			}
			else
			{
				// Only allow a single selected node, even though it seems possible (with ctrl, and maybe even shift?).
				var primaryNode = selectedNodes[0];
				_selectedKnownCitationStyle = primaryNode.Tag as KnownCitationStyle;

				// Making sure to sync it back to the check state, as selecting with shift/ctrl would result in this.
				primaryNode.CheckedState = CheckState.Checked;
			}

			// Apply is enabled only while a style is selected, and the preview then follows the
			// same selection.
			addCitationStyleButton.Enabled = _selectedKnownCitationStyle != null;

			ChangeCitationStyleInformation();
		}

		#endregion

		#region Event handlers

		private void addCitationStyleButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The selected known style is resolved through the manager; when that yields null,
				// the document is left unchanged.
				var citationStyle = WordEngine.GarvetroEngine.CitationStyleManager.Get(_selectedKnownCitationStyle);

				if( citationStyle is not null )
				{
					WordEngine.ActiveDocumentWrapper.ChangeCitationStyle(citationStyle.Id.ToString());
				}
			}
			catch(Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
			}

			// The dialog closes whether or not the change worked; errors go only to telemetry.
			Close();
		}

		private void citationStyleTree_AfterSelect(object sender, SelectEventArgs e)
		{
			ValidateNewSelection();
		}

		private void citationStyleTree_AfterCheck(object sender, NodeEventArgs e)
		{
			// Aligning the selection with the checked item.
			e.TreeNode.Selected = true;
			ValidateNewSelection();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ComboBox_DropDown(object sender, EventArgs e)
		{
			var comboBox = (ComboBox)sender;
			var width = comboBox.DropDownWidth;
			var g = comboBox.CreateGraphics();
			var font = comboBox.Font;

			// The scrollbar width is added only when the list is longer than the visible item
			// count.
			int scrollbarWidth = (comboBox.Items.Count > comboBox.MaxDropDownItems)
				? SystemInformation.VerticalScrollBarWidth
				: 0; // no scrollbar

			int newWidth;
			foreach (var item in ((ComboBox)sender).Items)
			{
				// The drop-down only grows: example, at width 181 an item measuring 240 px with a
				// scrollbar of 17 px gives 257, while narrower items leave it as it is.
				newWidth = (int)(g.MeasureString(item.ToString(), font)).Width + scrollbarWidth;
				if (width < newWidth)
				{
					width = newWidth;
				}
			}

			comboBox.DropDownWidth = width;
		}

		/// <summary>
		/// Shared handler for the name box's TextChanged, both SelectedIndexChanged events and the
		/// concentration area's SelectedValueChanged.
		/// </summary>
		private void criteriaTextEditor_TextChanged(object sender, EventArgs e)
		{
			// Skip the initial text/selection set up phase
			if (_isLoading) return;
			if (Disposing || IsDisposed) return;
			try
			{
				// Any filter change drops the current selection before the search.
				_selectedKnownCitationStyle = null;
				ConcentrationArea currentConfig = ConcentrationArea.None;
				if (concentrationAreaTextEditor.SelectedItem != null)
				{
					currentConfig = (ConcentrationArea)((ComboBoxHelper)concentrationAreaTextEditor.SelectedItem).Value;
				}

				string currentCriteria = criteriaTextEditor.Text.Trim().ToLower();
				string currentCulture = null;
				if (cultureTextEditor.SelectedItem != null && ((GarvetroCultureInfo)cultureTextEditor.SelectedItem).Culture != null)
				{
					currentCulture = ((GarvetroCultureInfo)cultureTextEditor.SelectedItem).Culture.Name;
				}
				else
				{
					_culture = string.Empty;
				}

				CitationSystem currentCitationSystem = CitationSystem.None;
				if (citationSystemTextEditor.SelectedItem != null)
				{
					currentCitationSystem = (CitationSystem)((ComboBoxHelper)citationSystemTextEditor.SelectedItem).Value;
				}

				// A search starts only with a name longer than one character or any filter set;
				// for example, "a" alone with default filters does nothing, while "ap" searches.
				if (currentCriteria.Trim().Length > 1 || currentConfig != ConcentrationArea.None || currentCulture != null || currentCitationSystem != CitationSystem.None)
				{
					if (_searching)
					{
						_searchPending = true;
						return;
					}

					ExecuteQuery();
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
			}
		}
		#endregion

		private System.Windows.Forms.Panel searchPanel;
		private ZenlaNia.Controls.Label searchLabel;
		private System.Windows.Forms.ComboBox cultureTextEditor;
		private ZenlaNia.Controls.Label cultureLabel;
		private ZenlaNia.Controls.Label criteriaLabel;
		private ZenlaNia.Controls.Label nothingFoundLabel;
		private ZenlaNia.Controls.Label concentrationAreaLabel;
		private System.Windows.Forms.ComboBox citationSystemTextEditor;
		private ZenlaNia.Controls.Label citationSystemLabel;
		private System.Windows.Forms.TextBox criteriaTextEditor;
		private ZenlaNia.Controls.Label availableLabel;
		private ZenlaNia.Controls.Label countLabel;
		private System.Windows.Forms.ComboBox concentrationAreaTextEditor;
		private ZenlaNia.Controls.Button addCitationStyleButton;
		private ZenlaNia.Controls.Button closeButton;
		private System.Windows.Forms.Label previewTitleLabel;
		private ZenlaNia.Controls.Label previewTitleLineLabel;
		private ZenlaNia.Garvetro.WordAddIn.Controls.CitationStylePreviewControl citationStylePreviewControl;
		private ZenlaNia.Controls.Label horizontalLineLabel;
		private ZenlaNia.Garvetro.WordAddIn.Controls.GarvetroHelpBox helpBox;
		private ZenlaNia.Controls.Tree citationStyleTree;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components only when called from Dispose, not from the
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CitationStyleDialog));
			Infragistics.Win.UltraWinTree.Override citationStyleTree_Override = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance Appearance = new Infragistics.Win.Appearance();
			searchPanel = new System.Windows.Forms.Panel();
			citationStyleTree = new ZenlaNia.Controls.Tree();
			nothingFoundLabel = new ZenlaNia.Controls.Label();
			searchLabel = new ZenlaNia.Controls.Label();
			cultureTextEditor = new System.Windows.Forms.ComboBox();
			cultureLabel = new ZenlaNia.Controls.Label();
			criteriaLabel = new ZenlaNia.Controls.Label();
			concentrationAreaLabel = new ZenlaNia.Controls.Label();
			citationSystemTextEditor = new System.Windows.Forms.ComboBox();
			criteriaTextEditor = new System.Windows.Forms.TextBox();
			citationSystemLabel = new ZenlaNia.Controls.Label();
			availableLabel = new ZenlaNia.Controls.Label();
			countLabel = new ZenlaNia.Controls.Label();
			concentrationAreaTextEditor = new System.Windows.Forms.ComboBox();
			addCitationStyleButton = new ZenlaNia.Controls.Button();
			closeButton = new ZenlaNia.Controls.Button();
			previewTitleLabel = new System.Windows.Forms.Label();
			previewTitleLineLabel = new ZenlaNia.Controls.Label();
			citationStylePreviewControl = new ZenlaNia.Garvetro.WordAddIn.Controls.CitationStylePreviewControl();
			horizontalLineLabel = new ZenlaNia.Controls.Label();
			helpBox = new ZenlaNia.Garvetro.WordAddIn.Controls.GarvetroHelpBox();
			panel1 = new System.Windows.Forms.Panel();
			searchPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)citationStyleTree).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// searchPanel
			// 
			searchPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			searchPanel.Controls.Add(citationStyleTree);
			searchPanel.Controls.Add(nothingFoundLabel);
			searchPanel.Controls.Add(searchLabel);
			searchPanel.Controls.Add(cultureTextEditor);
			searchPanel.Controls.Add(cultureLabel);
			searchPanel.Controls.Add(criteriaLabel);
			searchPanel.Controls.Add(concentrationAreaLabel);
			searchPanel.Controls.Add(citationSystemTextEditor);
			searchPanel.Controls.Add(criteriaTextEditor);
			searchPanel.Controls.Add(citationSystemLabel);
			searchPanel.Controls.Add(availableLabel);
			searchPanel.Controls.Add(countLabel);
			searchPanel.Controls.Add(concentrationAreaTextEditor);
			searchPanel.Location = new System.Drawing.Point(20, 20);
			searchPanel.Name = "searchPanel";
			searchPanel.Size = new System.Drawing.Size(348, 499);
			searchPanel.TabIndex = 1;
			// 
			// citationStyleTree
			// 
			citationStyleTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			citationStyleTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			citationStyleTree.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.False;
			citationStyleTree.ExpansionIndicatorImageCollapsed = Properties.Resources.TriangleClosed;
			citationStyleTree.ExpansionIndicatorImageCollapsedHotTracked = Properties.Resources.TriangleClosedHover;
			citationStyleTree.ExpansionIndicatorImageExpanded = Properties.Resources.TriangleOpen;
			citationStyleTree.ExpansionIndicatorImageExpandedHotTracked = Properties.Resources.TriangleOpenHover;
			citationStyleTree.ExpansionIndicatorSize = new System.Drawing.Size(16, 16);
			citationStyleTree.FullRowSelect = true;
			citationStyleTree.HideSelection = false;
			citationStyleTree.Location = new System.Drawing.Point(23, 168);
			citationStyleTree.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
			citationStyleTree.Name = "citationStyleTree";
			citationStyleTree_Override.AllowCopy = Infragistics.Win.DefaultableBoolean.False;
			citationStyleTree_Override.AllowCut = Infragistics.Win.DefaultableBoolean.False;
			citationStyleTree_Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			citationStyleTree_Override.AllowPaste = Infragistics.Win.DefaultableBoolean.False;
			citationStyleTree_Override.CellClickAction = CellClickAction.SelectNodeOnly;
			Appearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			citationStyleTree_Override.NodeAppearance = Appearance;
			citationStyleTree_Override.NodeStyle = NodeStyle.Standard;
			citationStyleTree_Override.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.True;
			citationStyleTree_Override.SelectionType = SelectType.None;
			citationStyleTree_Override.Sort = SortType.Descending;
			citationStyleTree.Override = citationStyleTree_Override;
			citationStyleTree.Scrollable = Scrollbar.Vertical;
			citationStyleTree.ScrollBounds = ScrollBounds.ScrollToLastItem;
			citationStyleTree.SettingsKey = "CitationStyleDialog.citationStyleTree";
			citationStyleTree.ShowLines = false;
			citationStyleTree.ShowRootLines = false;
			citationStyleTree.Size = new System.Drawing.Size(322, 301);
			citationStyleTree.TabIndex = 42;
			citationStyleTree.AfterCheck += citationStyleTree_AfterCheck;
			citationStyleTree.AfterSelect += citationStyleTree_AfterSelect;
			// 
			// nothingFoundLabel
			// 
			nothingFoundLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			nothingFoundLabel.AutoSize = false;
			nothingFoundLabel.Location = new System.Drawing.Point(20, 287);
			nothingFoundLabel.Margin = new System.Windows.Forms.Padding(0);
			nothingFoundLabel.Name = "nothingFoundLabel";
			nothingFoundLabel.Size = new System.Drawing.Size(328, 15);
			nothingFoundLabel.TabIndex = 40;
			nothingFoundLabel.Text = "Für diese Kriterien wurden keine Resultate gefunden.";
			nothingFoundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			nothingFoundLabel.Visible = false;
			// 
			// searchLabel
			// 
			searchLabel.Location = new System.Drawing.Point(0, 4);
			searchLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			searchLabel.Name = "searchLabel";
			searchLabel.Size = new System.Drawing.Size(49, 15);
			searchLabel.TabIndex = 41;
			searchLabel.Text = "Suchen:";
			// 
			// cultureTextEditor
			// 
			cultureTextEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			cultureTextEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
			cultureTextEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cultureTextEditor.Location = new System.Drawing.Point(164, 71);
			cultureTextEditor.Name = "cultureTextEditor";
			cultureTextEditor.Size = new System.Drawing.Size(181, 23);
			cultureTextEditor.TabIndex = 3;
			cultureTextEditor.SelectedIndexChanged += criteriaTextEditor_TextChanged;
			// 
			// cultureLabel
			// 
			cultureLabel.Location = new System.Drawing.Point(20, 75);
			cultureLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			cultureLabel.Name = "cultureLabel";
			cultureLabel.Size = new System.Drawing.Size(52, 15);
			cultureLabel.TabIndex = 36;
			cultureLabel.Text = "Sprache:";
			// 
			// criteriaLabel
			// 
			criteriaLabel.Location = new System.Drawing.Point(20, 31);
			criteriaLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			criteriaLabel.Name = "criteriaLabel";
			criteriaLabel.Size = new System.Drawing.Size(42, 15);
			criteriaLabel.TabIndex = 35;
			criteriaLabel.Text = "Name:";
			// 
			// concentrationAreaLabel
			// 
			concentrationAreaLabel.AutoSize = false;
			concentrationAreaLabel.Location = new System.Drawing.Point(20, 97);
			concentrationAreaLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			concentrationAreaLabel.Name = "concentrationAreaLabel";
			concentrationAreaLabel.Size = new System.Drawing.Size(138, 15);
			concentrationAreaLabel.TabIndex = 37;
			concentrationAreaLabel.Text = "Fachgebiet:";
			// 
			// citationSystemTextEditor
			// 
			citationSystemTextEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			citationSystemTextEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
			citationSystemTextEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			citationSystemTextEditor.Location = new System.Drawing.Point(164, 49);
			citationSystemTextEditor.Name = "citationSystemTextEditor";
			citationSystemTextEditor.Size = new System.Drawing.Size(181, 23);
			citationSystemTextEditor.TabIndex = 2;
			citationSystemTextEditor.SelectedIndexChanged += criteriaTextEditor_TextChanged;
			// 
			// criteriaTextEditor
			// 
			criteriaTextEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			criteriaTextEditor.Cursor = System.Windows.Forms.Cursors.IBeam;
			criteriaTextEditor.Location = new System.Drawing.Point(164, 27);
			criteriaTextEditor.Name = "criteriaTextEditor";
			criteriaTextEditor.Size = new System.Drawing.Size(181, 23);
			criteriaTextEditor.TabIndex = 1;
			criteriaTextEditor.TextChanged += criteriaTextEditor_TextChanged;
			// 
			// citationSystemLabel
			// 
			citationSystemLabel.Location = new System.Drawing.Point(20, 53);
			citationSystemLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			citationSystemLabel.Name = "citationSystemLabel";
			citationSystemLabel.Size = new System.Drawing.Size(85, 15);
			citationSystemLabel.TabIndex = 39;
			citationSystemLabel.Text = "Zitiermethode:";
			// 
			// availableLabel
			// 
			availableLabel.Location = new System.Drawing.Point(0, 143);
			availableLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			availableLabel.Name = "availableLabel";
			availableLabel.Size = new System.Drawing.Size(62, 15);
			availableLabel.TabIndex = 34;
			availableLabel.Text = "Gefunden:";
			availableLabel.Visible = false;
			// 
			// countLabel
			// 
			countLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			countLabel.Location = new System.Drawing.Point(0, 479);
			countLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			countLabel.Name = "countLabel";
			countLabel.Size = new System.Drawing.Size(116, 15);
			countLabel.TabIndex = 38;
			countLabel.Text = "Online verfügbar: {0}";
			// 
			// concentrationAreaTextEditor
			// 
			concentrationAreaTextEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			concentrationAreaTextEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
			concentrationAreaTextEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			concentrationAreaTextEditor.Location = new System.Drawing.Point(164, 93);
			concentrationAreaTextEditor.Name = "concentrationAreaTextEditor";
			concentrationAreaTextEditor.Size = new System.Drawing.Size(181, 23);
			concentrationAreaTextEditor.TabIndex = 4;
			concentrationAreaTextEditor.SelectedValueChanged += criteriaTextEditor_TextChanged;
			// 
			// addCitationStyleButton
			// 
			addCitationStyleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			addCitationStyleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			addCitationStyleButton.Enabled = false;
			addCitationStyleButton.Location = new System.Drawing.Point(528, 495);
			addCitationStyleButton.Name = "addCitationStyleButton";
			addCitationStyleButton.Size = new System.Drawing.Size(95, 23);
			addCitationStyleButton.TabIndex = 2;
			addCitationStyleButton.Text = "Übernehmen";
			addCitationStyleButton.Click += addCitationStyleButton_Click;
			// 
			// closeButton
			// 
			closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			closeButton.Location = new System.Drawing.Point(629, 495);
			closeButton.Name = "closeButton";
			closeButton.Size = new System.Drawing.Size(95, 23);
			closeButton.TabIndex = 3;
			closeButton.Text = "Schließen";
			closeButton.Click += closeButton_Click;
			// 
			// previewTitleLabel
			// 
			previewTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			previewTitleLabel.AutoEllipsis = true;
			previewTitleLabel.AutoSize = true;
			previewTitleLabel.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
			previewTitleLabel.Location = new System.Drawing.Point(0, 0);
			previewTitleLabel.MaximumSize = new System.Drawing.Size(351, 15);
			previewTitleLabel.Name = "previewTitleLabel";
			previewTitleLabel.Size = new System.Drawing.Size(47, 15);
			previewTitleLabel.TabIndex = 44;
			previewTitleLabel.Text = "Muster:";
			// 
			// previewTitleLineLabel
			// 
			previewTitleLineLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			previewTitleLineLabel.AutoSize = false;
			previewTitleLineLabel.Location = new System.Drawing.Point(0, 23);
			previewTitleLineLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			previewTitleLineLabel.Name = "previewTitleLineLabel";
			previewTitleLineLabel.Size = new System.Drawing.Size(250, 1);
			previewTitleLineLabel.TabIndex = 45;
			// 
			// citationStylePreviewControl
			// 
			citationStylePreviewControl.Font = new System.Drawing.Font("Segoe UI", 9F);
			citationStylePreviewControl.Location = new System.Drawing.Point(0, 47);
			citationStylePreviewControl.Name = "citationStylePreviewControl";
			citationStylePreviewControl.Size = new System.Drawing.Size(350, 421);
			citationStylePreviewControl.TabIndex = 46;
			// 
			// horizontalLineLabel
			// 
			horizontalLineLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			horizontalLineLabel.AutoSize = false;
			horizontalLineLabel.Location = new System.Drawing.Point(372, 26);
			horizontalLineLabel.Name = "horizontalLineLabel";
			horizontalLineLabel.Size = new System.Drawing.Size(1, 466);
			horizontalLineLabel.TabIndex = 47;
			// 
			// helpBox
			// 
			helpBox.CausesValidation = false;
			helpBox.Dock = System.Windows.Forms.DockStyle.Right;
			helpBox.Font = new System.Drawing.Font("Segoe UI", 9F);
			helpBox.Location = new System.Drawing.Point(734, 0);
			helpBox.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			helpBox.Name = "helpBox";
			helpBox.Padding = new System.Windows.Forms.Padding(20, 20, 0, 10);
			helpBox.Size = new System.Drawing.Size(250, 531);
			helpBox.TabIndex = 48;
			helpBox.TabStop = false;
			// 
			// panel1
			// 
			panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			panel1.Controls.Add(citationStylePreviewControl);
			panel1.Controls.Add(previewTitleLabel);
			panel1.Controls.Add(previewTitleLineLabel);
			panel1.Location = new System.Drawing.Point(376, 24);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(353, 468);
			panel1.TabIndex = 49;
			// 
			// CitationStyleDialog
			// 
			CancelButton = closeButton;
			ClientSize = new System.Drawing.Size(984, 531);
			Controls.Add(panel1);
			Controls.Add(helpBox);
			Controls.Add(horizontalLineLabel);
			Controls.Add(addCitationStyleButton);
			Controls.Add(closeButton);
			Controls.Add(searchPanel);
			Font = new System.Drawing.Font("Segoe UI", 9F);
			Icon = Properties.Resources.App;
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(1000, 570);
			Name = "CitationStyleDialog";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Zitationsstil wechseln";
			searchPanel.ResumeLayout(false);
			searchPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)citationStyleTree).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
