/*
 * Edits the collection returned by GetCommonTabStops, held in _tabStops, through a list, a
 * position editor and two radio groups. RefreshList rebuilds the list after every edit. Selecting
 * an entry loads its position, type and leader into the controls, which the Set button then reads
 * to create a stop. Each radio button carries its enum value in Tag, which maps between controls
 * and TabStop fields. _changed records any edit, and OK calls SetTabStops only when it is true.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Modal editor for the tab stops shared by a selection: stops are set (position, type and
	/// leader), cleared one by one or all at once; the list replaces the selection's stops only
	/// when OK is pressed after a change.
	/// </summary>
	public class TabStopDialog : FormBase
	{
		Selection _selection;
		TabStopCollection _tabStops;
		/// <summary>
		/// Set by every add or clear and never reset, so adding a stop and then clearing it still
		/// counts as a change.
		/// </summary>
		bool _changed;

		System.Windows.Forms.Panel redrawPanel;
		Label positionLabel;
		NumericEditor positionEditor;
		ListBox tabStopsListBox;
		GroupBox tabStopTypeGroupBox;
		RadioButton leftRadioButton;
		RadioButton centerRadioButton;
		RadioButton rightRadioButton;
		RadioButton decimalRadioButton;
		GroupBox leaderTypeGroupBox;
		RadioButton noLeaderRadioButton;
		RadioButton dotLeaderRadioButton;
		RadioButton hyphenLeaderRadioButton;
		RadioButton underlineLeaderRadioButton;
		Button newButton;
		Button clearButton;
		Button clearAllButton;
		Button okButton;
		Button cancelledButton;

		public TabStopDialog(Form dialogOwner, Selection selection) : base(dialogOwner)
		{
			_selection = selection;

			InitializeComponent();
			Icon = Properties.Resources.GarvetroProgramIcon;

			_tabStops = _selection.GetCommonTabStops();
			// With no stops FirstOrDefault yields null, nothing is selected, and RefreshList
			// disables both clear buttons.
			RefreshList(_tabStops.FirstOrDefault());
		}

		RadioButton[] TypeRadioButtons => new[] { leftRadioButton, centerRadioButton, rightRadioButton, decimalRadioButton };

		RadioButton[] LeaderRadioButtons => new[] { noLeaderRadioButton, dotLeaderRadioButton, hyphenLeaderRadioButton, underlineLeaderRadioButton };

		public override void Localize()
		{
			LocalizationSupport.LocalizeControls(this, positionLabel, tabStopTypeGroupBox, leaderTypeGroupBox, newButton, clearButton, clearAllButton, okButton, cancelledButton);
			leftRadioButton.Text = ZenlaNia.Resources.Strings.TabStopType_Left;
			centerRadioButton.Text = ZenlaNia.Resources.Strings.TabStopType_Centered;
			rightRadioButton.Text = ZenlaNia.Resources.Strings.TabStopType_Right;
			decimalRadioButton.Text = ZenlaNia.Resources.Strings.TabStopType_Decimal;
			noLeaderRadioButton.Text = ZenlaNia.Resources.Strings.TabStopLeaderType_None;
			base.Localize();
		}

		/// <summary>
		/// Non-metric regions show the positions in inches, as ParagraphFormatControl shows its
		/// indents.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (!RegionInfo.CurrentRegion.IsMetric)
			{
				positionEditor.DefaultMeasurementUnitType = MeasurementUnitType.Inches;
				// Rebuilding the list makes the Format handler render each position again in the
				// new unit, and the current selection is kept.
				RefreshList(tabStopsListBox.SelectedItem as TabStop);
			}
			base.OnLoad(e);
		}

		/// <summary>Lists the stops in the order of their positions and selects one of them.</summary>
		void RefreshList(TabStop selected)
		{
			tabStopsListBox.BeginUpdate();
			tabStopsListBox.Items.Clear();
			foreach (var tabStop in _tabStops)
				tabStopsListBox.Items.Add(tabStop);
			tabStopsListBox.EndUpdate();
			// Selecting an item loads it into the controls through SelectedIndexChanged; with null
			// the handler returns early and the controls keep their values.
			tabStopsListBox.SelectedItem = selected;
			clearButton.Enabled = clearAllButton.Enabled = _tabStops.Count != 0;
		}

		void tabStopsListBox_Format(object sender, ListControlConvertEventArgs e)
		{
			// Each entry shows its position formatted in the editor's current unit, not the stop's
			// ToString.
			e.Value = positionEditor.FormatTwips(((TabStop)e.ListItem).Position);
		}

		void tabStopsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!(tabStopsListBox.SelectedItem is TabStop tabStop))
				return;
			positionEditor.TwipsValue = tabStop.Position;
			foreach (var radioButton in TypeRadioButtons)
				radioButton.Checked = (TabStopType)radioButton.Tag == tabStop.TabStopType;
			foreach (var radioButton in LeaderRadioButtons)
				radioButton.Checked = (TabStopLeaderType)radioButton.Tag == tabStop.LeaderType;
		}

		void newButton_Click(object sender, EventArgs e)
		{
			// Nothing is added while the position editor shows no value.
			if (positionEditor.IsIndeterminate)
				return;
			// A stop set where one already is replaces it.
			var position = positionEditor.TwipsValue;
			// ToList takes the matches first, so the removals don't run while the query is still
			// enumerating _tabStops.
			foreach (var existing in _tabStops.Where(item => item.Position == position).ToList())
				_tabStops.Remove(existing);
			// First needs a checked button in each group; the designer checks Left and None at the
			// start, and a GroupBox keeps one checked.
			var tabStop = new TabStop(position,
				(TabStopType)TypeRadioButtons.First(item => item.Checked).Tag,
				(TabStopLeaderType)LeaderRadioButtons.First(item => item.Checked).Tag);
			_tabStops.InsertAuto(tabStop);
			_changed = true;
			RefreshList(tabStop);
		}

		void clearButton_Click(object sender, EventArgs e)
		{
			if (!(tabStopsListBox.SelectedItem is TabStop tabStop))
				return;
			_tabStops.Remove(tabStop);
			_changed = true;
			// After a removal the first remaining stop is selected, or none once the list is
			// empty.
			RefreshList(_tabStops.FirstOrDefault());
		}

		void clearAllButton_Click(object sender, EventArgs e)
		{
			_tabStops.Clear();
			_changed = true;
			RefreshList(null);
		}

		void okButton_Click(object sender, EventArgs e)
		{
			// SetTabStops replaces every stop of the selection, so it runs only after a change;
			// Cancel closes without touching the selection.
			if (_changed)
				_selection.SetTabStops(_tabStops);
			DialogResult = DialogResult.OK;
		}

		void InitializeComponent()
		{
			Infragistics.Win.Appearance positionAppearance = new Infragistics.Win.Appearance();
			this.redrawPanel = new System.Windows.Forms.Panel();
			this.positionLabel = new Label();
			this.positionEditor = new NumericEditor();
			this.tabStopsListBox = new ListBox();
			this.tabStopTypeGroupBox = new GroupBox();
			this.leftRadioButton = new RadioButton();
			this.centerRadioButton = new RadioButton();
			this.rightRadioButton = new RadioButton();
			this.decimalRadioButton = new RadioButton();
			this.leaderTypeGroupBox = new GroupBox();
			this.noLeaderRadioButton = new RadioButton();
			this.dotLeaderRadioButton = new RadioButton();
			this.hyphenLeaderRadioButton = new RadioButton();
			this.underlineLeaderRadioButton = new RadioButton();
			this.newButton = new Button();
			this.clearButton = new Button();
			this.clearAllButton = new Button();
			this.okButton = new Button();
			this.cancelledButton = new Button();
			this.redrawPanel.SuspendLayout();
			this.tabStopTypeGroupBox.SuspendLayout();
			this.leaderTypeGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// positionLabel
			// 
			this.positionLabel.Location = new Point(10, 10);
			this.positionLabel.Name = "positionLabel";
			this.positionLabel.TabIndex = 0;
			this.positionLabel.Text = "Tabstoppposition:";
			// 
			// positionEditor
			// 
			positionAppearance.TextHAlignAsString = "Right";
			this.positionEditor.Appearance = positionAppearance;
			this.positionEditor.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
			this.positionEditor.Location = new Point(10, 30);
			this.positionEditor.Name = "positionEditor";
			this.positionEditor.Size = new Size(150, 21);
			this.positionEditor.TabIndex = 1;
			// 
			// tabStopsListBox
			// 
			this.tabStopsListBox.FormattingEnabled = true;
			this.tabStopsListBox.Location = new Point(10, 55);
			this.tabStopsListBox.Name = "tabStopsListBox";
			this.tabStopsListBox.Size = new Size(150, 210);
			this.tabStopsListBox.TabIndex = 2;
			this.tabStopsListBox.Format += new ListControlConvertEventHandler(this.tabStopsListBox_Format);
			this.tabStopsListBox.SelectedIndexChanged += new EventHandler(this.tabStopsListBox_SelectedIndexChanged);
			// 
			// tabStopTypeGroupBox and leaderTypeGroupBox with their radio buttons
			// 
			this.tabStopTypeGroupBox.Location = new Point(170, 10);
			this.tabStopTypeGroupBox.Name = "tabStopTypeGroupBox";
			this.tabStopTypeGroupBox.Size = new Size(170, 125);
			this.tabStopTypeGroupBox.TabIndex = 3;
			this.tabStopTypeGroupBox.Text = "Ausrichtung";
			InitializeRadioButton(this.tabStopTypeGroupBox, this.leftRadioButton, "leftRadioButton", "Links", TabStopType.Left, 0);
			InitializeRadioButton(this.tabStopTypeGroupBox, this.centerRadioButton, "centerRadioButton", "Zentriert", TabStopType.Center, 1);
			InitializeRadioButton(this.tabStopTypeGroupBox, this.rightRadioButton, "rightRadioButton", "Rechts", TabStopType.Right, 2);
			InitializeRadioButton(this.tabStopTypeGroupBox, this.decimalRadioButton, "decimalRadioButton", "Dezimal", TabStopType.Decimal, 3);
			this.leftRadioButton.Checked = true;
			this.leaderTypeGroupBox.Location = new Point(170, 140);
			this.leaderTypeGroupBox.Name = "leaderTypeGroupBox";
			this.leaderTypeGroupBox.Size = new Size(170, 125);
			this.leaderTypeGroupBox.TabIndex = 4;
			this.leaderTypeGroupBox.Text = "Füllzeichen";
			// The leaders other than none are shown by the characters they repeat.
			InitializeRadioButton(this.leaderTypeGroupBox, this.noLeaderRadioButton, "noLeaderRadioButton", "Ohne", TabStopLeaderType.None, 0);
			InitializeRadioButton(this.leaderTypeGroupBox, this.dotLeaderRadioButton, "dotLeaderRadioButton", "........", TabStopLeaderType.Dot, 1);
			InitializeRadioButton(this.leaderTypeGroupBox, this.hyphenLeaderRadioButton, "hyphenLeaderRadioButton", "--------", TabStopLeaderType.Hyphen, 2);
			InitializeRadioButton(this.leaderTypeGroupBox, this.underlineLeaderRadioButton, "underlineLeaderRadioButton", "________", TabStopLeaderType.Underline, 3);
			this.noLeaderRadioButton.Checked = true;
			// 
			// newButton, clearButton, clearAllButton
			// 
			this.newButton.Location = new Point(10, 275);
			this.newButton.Name = "newButton";
			this.newButton.Size = new Size(100, 23);
			this.newButton.TabIndex = 5;
			this.newButton.Text = "Festlegen";
			this.newButton.Click += new EventHandler(this.newButton_Click);
			this.clearButton.Location = new Point(125, 275);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new Size(100, 23);
			this.clearButton.TabIndex = 6;
			this.clearButton.Text = "Löschen";
			this.clearButton.Click += new EventHandler(this.clearButton_Click);
			this.clearAllButton.Location = new Point(240, 275);
			this.clearAllButton.Name = "clearAllButton";
			this.clearAllButton.Size = new Size(100, 23);
			this.clearAllButton.TabIndex = 7;
			this.clearAllButton.Text = "Alle löschen";
			this.clearAllButton.Click += new EventHandler(this.clearAllButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.Location = new Point(185, 315);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 8;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelledButton
			// 
			this.cancelledButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelledButton.DialogResult = DialogResult.Cancel;
			this.cancelledButton.Location = new Point(265, 315);
			this.cancelledButton.Name = "cancelledButton";
			this.cancelledButton.Size = new Size(75, 23);
			this.cancelledButton.TabIndex = 9;
			this.cancelledButton.Text = "Abbrechen";
			// 
			// redrawPanel
			// 
			this.redrawPanel.Controls.Add(this.positionLabel);
			this.redrawPanel.Controls.Add(this.positionEditor);
			this.redrawPanel.Controls.Add(this.tabStopsListBox);
			this.redrawPanel.Controls.Add(this.tabStopTypeGroupBox);
			this.redrawPanel.Controls.Add(this.leaderTypeGroupBox);
			this.redrawPanel.Controls.Add(this.newButton);
			this.redrawPanel.Controls.Add(this.clearButton);
			this.redrawPanel.Controls.Add(this.clearAllButton);
			this.redrawPanel.Controls.Add(this.okButton);
			this.redrawPanel.Controls.Add(this.cancelledButton);
			this.redrawPanel.Dock = DockStyle.Fill;
			this.redrawPanel.Location = new Point(0, 0);
			this.redrawPanel.Size = new Size(350, 350);
			this.redrawPanel.Name = "redrawPanel";
			this.redrawPanel.TabIndex = 0;
			// 
			// TabStopDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelledButton;
			this.ClientSize = new Size(350, 350);
			this.Controls.Add(this.redrawPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TabStopDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Tabstopps";
			this.tabStopTypeGroupBox.ResumeLayout(false);
			this.leaderTypeGroupBox.ResumeLayout(false);
			this.redrawPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		static void InitializeRadioButton(GroupBox groupBox, RadioButton radioButton, string name, string text, object value, int row)
		{
			radioButton.AutoSize = true;
			// Rows are 24 pixels apart starting at y 25, so row 3 lands at y 97 inside the
			// 125-pixel group box.
			radioButton.Location = new Point(10, 25 + row * 24);
			radioButton.Name = name;
			radioButton.TabIndex = row;
			// The selection handler and newButton_Click cast Tag back, so value must be a
			// TabStopType in the type group and a TabStopLeaderType in the leader group.
			radioButton.Tag = value;
			radioButton.Text = text;
			groupBox.Controls.Add(radioButton);
		}
	}
}
