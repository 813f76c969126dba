/*
 * A context menu collects citation options for the selected reference and hands them on in one
 * insert event. Initialize builds every item once and registers each under its key in _items,
 * which the handlers later use to reach one another. RefreshContextMenu runs on each opening and
 * puts Parameters, the typed page range, the text boxes and the switches back to the start. While
 * the menu is open, the text boxes write into Parameters or _pageRange, and MenuItem_Click keeps
 * the switches consistent. Insert_ButtonClick merges the page range, closes the menu and raises
 * OnItemClickedEx with the options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// The menu that inserts the selected references with citation options: the quick buttons for
	/// person only, year only and both, then the page range, prefix and suffix, the switches and
	/// the OK button. Every way of confirming raises one Insert with the options.
	/// </summary>
	public class InsertReferenceWithOptionsContextMenuStrip : ContextMenuStripBase
	{
		#region Fields

		/// <summary>
		/// The options collected while the menu is open, reset from the document on each opening
		/// and by every quick button.
		/// </summary>
		InsertParameters _parameters = new InsertParameters();
		/// <summary>
		/// Lets the handlers reach the page range box and the other switches by key. Dictionary.Add
		/// throws on a key already present, so Initialize may run only once for each instance.
		/// </summary>
		readonly Dictionary<ContextMenuItemKey, ToolStripItem> _items = new Dictionary<ContextMenuItemKey, ToolStripItem>();
		/// <summary>
		/// The page range text is kept apart from Parameters and only merged into PageRange when
		/// inserting, and only when it is not empty.
		/// </summary>
		string _pageRange = string.Empty;

		#endregion

		#region Constructors

		internal InsertReferenceWithOptionsContextMenuStrip(GarvetroEntityListView parent) : base(parent)
		{
			Renderer = new CheckStateToolStripRenderer();
		}

		#endregion

		#region Properties

		protected override InsertParameters Parameters
		{
			get { return _parameters; }
			set { _parameters = value; }
		}

		#endregion

		#region Methods

		protected override void Initialize()
		{
			AutoSize = true;

			// The Label1 tag is what lets Localize find this label and set its text again.
			ToolStripItem item = new ToolStripLabel(Resources.WordAddIn.PublicationPane_ContextMenu_QuickInsert);
			item.Tag = ContextMenuItemKey.Label1;
			item.Font = new Font(((ToolStripLabel)item).Font, FontStyle.Bold);
			item.Margin = new Padding(0, 10, 0, 0);
			Items.Add(item);

			// Insert_ButtonClick picks a quick option from the Tag of the control that raised it,
			// so these three keys must match its cases.
			item = new ButtonToolStripItem(new Padding(0, 10, 0, 10), 300);
			((ButtonToolStripItem)item).AddButton(Resources.WordAddIn.PlaceholderParams_PersonOnly_Sample, ContextMenuItemKey.PersonOnly, 100);
			((ButtonToolStripItem)item).AddButton(Resources.WordAddIn.PlaceholderParams_YearOnly_Sample, ContextMenuItemKey.YearOnly, 100);
			((ButtonToolStripItem)item).AddButton(Resources.WordAddIn.PlaceholderParams_PersonOnlyYearOnly, ContextMenuItemKey.PersonOnlyYearOnly, 100);
			// Localize has no case for QuickInsertReference, so the text of this row never changes
			// after it is built.
			item.Tag = ContextMenuItemKey.QuickInsertReference;
			item.Image = Properties.Resources.ArrowBlueRight;
			item.ImageScaling = ToolStripItemImageScaling.None;
			item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			((ButtonToolStripItem)item).ButtonClick += Insert_ButtonClick;
			Items.Add(item);
			_items.Add(ContextMenuItemKey.QuickInsertReference, item);

			Items.Add(new ToolStripSeparator { Margin = new Padding(0) });

			var pageRangeItem = new LabelTextBoxToolStripItem(Resources.WordAddIn.PlaceholderParams_PageRange);
			pageRangeItem.Tag = ContextMenuItemKey.PageRange;
			// The page range is not written into Parameters here; Insert_ButtonClick applies it
			// later.
			pageRangeItem.TextChanged += (sender, e) => _pageRange = ((TextBox)sender).Text;
			// Enter in any field inserts with the options as they stand, just like the OK button.
			pageRangeItem.EnterPressed += Insert_ButtonClick;
			Items.Add(pageRangeItem);
			_items.Add(ContextMenuItemKey.PageRange, pageRangeItem);

			var prefixItem = new LabelTextBoxToolStripItem(ZenlaNia.Resources.ControlTexts.prefixLabel);
			prefixItem.Tag = ContextMenuItemKey.Prefix;
			prefixItem.TextChanged += (sender, e) => Parameters.Prefix = ((TextBox)sender).Text;
			prefixItem.EnterPressed += Insert_ButtonClick;
			Items.Add(prefixItem);
			_items.Add(ContextMenuItemKey.Prefix, prefixItem);

			var suffixItem = new LabelTextBoxToolStripItem(ZenlaNia.Resources.ControlTexts.suffixLabel);
			suffixItem.Tag = ContextMenuItemKey.Suffix;
			suffixItem.TextChanged += (sender, e) => Parameters.Suffix = ((TextBox)sender).Text;
			suffixItem.EnterPressed += Insert_ButtonClick;
			Items.Add(suffixItem);
			_items.Add(ContextMenuItemKey.Suffix, suffixItem);

			Items.Add(new ToolStripSeparator { Margin = new Padding(0) });

			// The keys given here are the _items keys that MenuItem_Click uses to uncheck the
			// other switches.
			AddSwitch(Resources.WordAddIn.PlaceholderParams_YearOnly, ContextMenuItemKey.YearOnly);
			AddSwitch(Resources.WordAddIn.PlaceholderParams_PersonOnly, ContextMenuItemKey.PersonOnly);
			AddSwitch(Resources.WordAddIn.PlaceholderParams_PersonOnlyYearOnly, ContextMenuItemKey.PersonOnlyYearOnly);
			AddSwitch(Resources.WordAddIn.PlaceholderParams_NoPar, ContextMenuItemKey.NoPar);

			// Insert is not one of the quick cases in Insert_ButtonClick, so OK keeps the switches
			// and fields as the user set them.
			item = new ButtonToolStripItem(new Padding(0, 20, 0, 10), 300);
			((ButtonToolStripItem)item).AddButton(ZenlaNia.Resources.ControlTexts.okButton, ContextMenuItemKey.Insert, 85);
			item.Tag = ContextMenuItemKey.Insert;
			item.Image = Properties.Resources.ArrowBlueRight;
			item.ImageScaling = ToolStripItemImageScaling.None;
			item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			((ButtonToolStripItem)item).ButtonClick += Insert_ButtonClick;
			Items.Add(item);
			_items.Add(ContextMenuItemKey.Insert, item);
		}

		/// <summary>
		/// With CheckOnClick, WinForms flips Checked before Click is raised, so MenuItem_Click
		/// reads the new state.
		/// </summary>
		void AddSwitch(string text, ContextMenuItemKey key)
		{
			var item = new ToolStripMenuItemEx(text);
			item.Tag = key;
			item.CheckOnClick = true;
			item.ImageScaling = ToolStripItemImageScaling.None;
			item.Click += MenuItem_Click;
			item.EnterPressed += Insert_ButtonClick;
			Items.Add(item);
			_items.Add(key, item);
		}

		/// <summary>
		/// Only items tagged with a key are handled; the separators have no tag and are skipped,
		/// and the quick row and the OK row have no case and keep their text.
		/// </summary>
		internal override void Localize()
		{
			foreach (ToolStripItem item in Items)
			{
				if (!(item.Tag is ContextMenuItemKey key)) continue;
				switch (key)
				{
					case ContextMenuItemKey.Label1: item.Text = Resources.WordAddIn.PublicationPane_ContextMenu_QuickInsert; break;
					case ContextMenuItemKey.PageRange: item.Text = Resources.WordAddIn.PlaceholderParams_PageRange; break;
					case ContextMenuItemKey.Prefix: item.Text = ZenlaNia.Resources.ControlTexts.prefixLabel; break;
					case ContextMenuItemKey.Suffix: item.Text = ZenlaNia.Resources.ControlTexts.suffixLabel; break;
					case ContextMenuItemKey.YearOnly: item.Text = Resources.WordAddIn.PlaceholderParams_YearOnly; break;
					case ContextMenuItemKey.PersonOnly: item.Text = Resources.WordAddIn.PlaceholderParams_PersonOnly; break;
					case ContextMenuItemKey.PersonOnlyYearOnly: item.Text = Resources.WordAddIn.PlaceholderParams_PersonOnlyYearOnly; break;
					case ContextMenuItemKey.NoPar: item.Text = Resources.WordAddIn.PlaceholderParams_NoPar; break;
				}
			}
		}

		/// <summary>
		/// Opens only for a selected reference, with the options of the document and the fields
		/// empty.
		/// </summary>
		protected override void RefreshContextMenu(CancelEventArgs e)
		{
			// Setting Cancel stops the menu from opening unless a reference is selected;
			// ShowWithPageRange relies on this through Visible.
			var item = ((GarvetroEntityListView)Parent).SelectedItem;
			if (item == null || !(item.Entity is Reference))
			{
				e.Cancel = true;
				return;
			}
			// Parameters and _pageRange are reset before the controls are cleared, so nothing left
			// from the last opening reaches the next insert.
			Parameters.Reset(DocumentWrapper);
			_pageRange = string.Empty;
			// Text boxes are emptied and menu items unchecked; any other item is left as it is.
			foreach (var entry in _items)
			{
				switch (entry.Value)
				{
					case LabelTextBoxToolStripItem textBoxItem:
						textBoxItem.TextBoxText = string.Empty;
						break;
					case ToolStripMenuItem menuItem:
						menuItem.Checked = false;
						break;
				}
			}
		}

		/// <summary>
		/// Opens the menu with a page range begun: the typed character stands in the page range
		/// field, whose numbering follows the reference.
		/// </summary>
		internal void ShowWithPageRange(string character, NumberingType numberingType)
		{
			// Opening as a drop-down of its owner item runs the same opening checks as a plain
			// Show.
			if (OwnerItem is ToolStripDropDownItem owner)
				owner.ShowDropDown();
			else
				Show(Parent, new Point(0, 0));

			// When the opening was cancelled, for example with no reference selected, the menu is
			// not visible and nothing is filled in.
			if (!Visible) return;
			// The numbering type is set in Parameters now; the typed text reaches PageRange only
			// through _pageRange when inserting.
			Parameters.PageRange = Parameters.PageRange.Update(numberingType);
			var pageRangeItem = (LabelTextBoxToolStripItem)_items[ContextMenuItemKey.PageRange];
			pageRangeItem.TextBoxText = character;
			pageRangeItem.TextBox.Focus();
			// The caret goes after the given character, so further typing extends it instead of
			// replacing it.
			pageRangeItem.TextBox.Select(pageRangeItem.TextBoxText.Length, 0);
		}

		/// <summary>
		/// Keeps at most one of PersonOnly, YearOnly and PersonOnlyYearOnly on, and never
		/// PersonOnlyYearOnly together with NoPar, updating both the flags and the checkmarks. For
		/// example, with PersonOnly checked, a click on YearOnly clears the PersonOnly flag and
		/// checkmark and sets YearOnly.
		/// </summary>
		void MenuItem_Click(object sender, EventArgs e)
		{
			var menuItem = (ToolStripMenuItem)sender;
			switch ((ContextMenuItemKey)menuItem.Tag)
			{
				case ContextMenuItemKey.PersonOnly:
					Parameters.PersonOnlyYearOnly = false;
					Parameters.YearOnly = false;
					Parameters.PersonOnly = menuItem.Checked;
					((ToolStripMenuItem)_items[ContextMenuItemKey.YearOnly]).Checked = false;
					((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnlyYearOnly]).Checked = false;
					break;
				case ContextMenuItemKey.YearOnly:
					Parameters.PersonOnlyYearOnly = false;
					Parameters.PersonOnly = false;
					Parameters.YearOnly = menuItem.Checked;
					((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnly]).Checked = false;
					((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnlyYearOnly]).Checked = false;
					break;
				case ContextMenuItemKey.PersonOnlyYearOnly:
					Parameters.PersonOnlyYearOnly = menuItem.Checked;
					Parameters.PersonOnly = false;
					Parameters.YearOnly = false;
					// Only turning the combined switch on clears NoPar; turning it off leaves
					// NoPar as it is.
					if (Parameters.PersonOnlyYearOnly)
						((ToolStripMenuItem)_items[ContextMenuItemKey.NoPar]).Checked = Parameters.NoPar = false;
					((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnly]).Checked = false;
					((ToolStripMenuItem)_items[ContextMenuItemKey.YearOnly]).Checked = false;
					break;
				case ContextMenuItemKey.NoPar:
					Parameters.NoPar = menuItem.Checked;
					// NoPar can stay on alongside PersonOnly or YearOnly; it only excludes the
					// combined switch.
					if (Parameters.NoPar && Parameters.PersonOnlyYearOnly)
					{
						Parameters.PersonOnlyYearOnly = false;
						((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnlyYearOnly]).Checked = false;
					}
					break;
			}
		}

		/// <summary>
		/// A quick button stands for its option alone; the OK button and Enter take the options as
		/// set. The typed page range joins them.
		/// </summary>
		void Insert_ButtonClick(object sender, EventArgs e)
		{
			// A quick button resets Parameters from the document before setting its one flag, so
			// the switches chosen lower down take no part. Any other sender, including the OK
			// button, keeps Parameters as set.
			if ((sender as Control)?.Tag is ContextMenuItemKey key)
			{
				switch (key)
				{
					case ContextMenuItemKey.PersonOnly:
						Parameters.Reset(DocumentWrapper);
						Parameters.PersonOnly = true;
						break;
					case ContextMenuItemKey.YearOnly:
						Parameters.Reset(DocumentWrapper);
						Parameters.YearOnly = true;
						break;
					case ContextMenuItemKey.PersonOnlyYearOnly:
						Parameters.Reset(DocumentWrapper);
						Parameters.PersonOnlyYearOnly = true;
						break;
				}
			}

			// When nothing was typed, PageRange keeps what the reset or ShowWithPageRange left in
			// it.
			if (!string.IsNullOrEmpty(_pageRange))
				Parameters.PageRange = Parameters.PageRange.Update(_pageRange);

			// The menu is closed before the event is raised, so it is gone when the insertion
			// runs.
			Close();
			OnItemClickedEx(ContextMenuItemKey.Insert, Parameters);
		}

		#endregion
	}
}
