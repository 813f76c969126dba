/*
 * Builds and runs a context menu for inserting a category selected in the parent list view. The
 * top row holds four quick-insert buttons, followed by an options section with three
 * check-on-click items. Initialize creates the items and the default options, and Localize
 * re-applies their texts. RefreshContextMenu syncs the checks and enabled states each time the
 * menu opens. The option clicks turn the checks into the shared InsertParameters and two private
 * flags, and a quick-insert click combines these into an InsertCategoryLayout before raising the
 * insert event.
 */
using ZenlaNia.ApplicationInsights;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	public class InsertCategoryWithOptionsContextMenuStrip : ContextMenuStripBase
	{
		#region Fields

		/// <summary>
		/// Set in menuItem_Click to true when either knowledge-item option is checked, so it alone
		/// decides whether an insert layout includes knowledge items.
		/// </summary>
		private bool _includeKnowledgeItemsCoreStatement;
		/// <summary>
		/// Mirrors the knowledge-items check; RefreshContextMenu reads it back to restore that
		/// check on opening.
		/// </summary>
		private bool _includeKnowledgeItemsText;
		/// <summary>
		/// One instance is kept across openings, so options chosen once stay in effect until
		/// changed again.
		/// </summary>
		private InsertParameters _parameters = new InsertParameters();

		#endregion

		#region Constructors

		internal InsertCategoryWithOptionsContextMenuStrip(GarvetroEntityListView parent) : base(parent)
		{
			// The custom renderer draws the check states of the option items.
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

		/// <summary>
		/// The three option items get their tag's name as Name, because menuItem_Click looks them
		/// up by that name with Items.Find.
		/// </summary>
		protected override void Initialize()
		{
			AutoSize = true;

			#region QuickInsert
			ToolStripItem button;
			// One strip item hosts four horizontal buttons, each tagged with the key that
			// Insert_ButtonClick maps to a layout.
			button = new ButtonToolStripItem(new Padding(0, 10, 0, 25), 300);
			(button as ButtonToolStripItem).AddHorizontalButton(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_Subcategories, ContextMenuItemKey.InsertSubcategories, 400);
			(button as ButtonToolStripItem).AddHorizontalButton(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_CategoryAndSubcategories, ContextMenuItemKey.InsertCategoryAndSubcategories, 400);
			(button as ButtonToolStripItem).AddHorizontalButton(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_Category, ContextMenuItemKey.Insert, 400);
			(button as ButtonToolStripItem).AddHorizontalButton(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_AllCategories, ContextMenuItemKey.InsertAllCategories, 400);
			button.Tag = ContextMenuItemKey.QuickInsert;
			button.ImageScaling = ToolStripItemImageScaling.None;
			(button as ButtonToolStripItem).ButtonClick += Insert_ButtonClick;
			button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			// Hovering selects the strip item, so the highlight follows the mouse onto the button
			// row.
			button.MouseEnter += SubMenuItem_MouseEnter;
			Items.Add(button);
			#endregion

			#region Options
			button = new ToolStripLabel(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_OptionsLabel);
			(button as ToolStripLabel).Font = new Font(((ToolStripLabel)button).Font, FontStyle.Bold);
			button.Margin = new Padding(0, 0, 0, 0);
			button.Tag = ContextMenuItemKey.Label1;
			button.ImageScaling = ToolStripItemImageScaling.None;
			Items.Add(button);

			var separator = new ToolStripSeparator();
			Items.Add(separator);

			button = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_IncludeKnowledgeItems);
			button.Tag = ContextMenuItemKey.InsertCategoryIncludeKnowledgeItems;
			button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			button.Name = button.Tag.ToString();
			button.ImageScaling = ToolStripItemImageScaling.None;
			(button as ToolStripMenuItem).CheckOnClick = true;
			(button as ToolStripMenuItem).Click += menuItem_Click;
			Items.Add(button);

			button = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_IncludeCoreStatement);
			button.Tag = ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeCoreStatement;
			button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			button.Name = button.Tag.ToString();
			button.ImageScaling = ToolStripItemImageScaling.None;
			(button as ToolStripMenuItem).CheckOnClick = true;
			(button as ToolStripMenuItem).Click += menuItem_Click;
			Items.Add(button);

			// The label speaks of excluding empty categories while the tag and parameter speak of
			// including them, so this check is the inverse of the parameter.
			button = new ToolStripMenuItem(Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_ExcludeEmptyCategories);
			button.Tag = ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories;
			button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			button.Name = button.Tag.ToString();
			button.ImageScaling = ToolStripItemImageScaling.None;
			(button as ToolStripMenuItem).CheckOnClick = true;
			(button as ToolStripMenuItem).Click += menuItem_Click;
			button.Margin = new Padding(0, 0, 0, 10);
			Items.Add(button);
			#endregion

			// The defaults are set last, after every option item exists.
			SetDefaultParameters();
		}

		/// <summary>
		/// Re-applies every text by tag, so items without a ContextMenuItemKey tag, such as the
		/// separator, are skipped.
		/// </summary>
		internal override void Localize()
		{
			foreach (ToolStripItem item in Items)
			{
				if (item.Tag is not ContextMenuItemKey tag) continue;

				switch (tag)
				{
					case ContextMenuItemKey.InsertCategoryIncludeKnowledgeItems:
						item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_IncludeKnowledgeItems;
						break;
					case ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeCoreStatement:
						item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_IncludeCoreStatement;
						break;
					case ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories:
						item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_ExcludeEmptyCategories;
						break;
					case ContextMenuItemKey.QuickInsert:
						// The quick-insert buttons are plain Buttons inside the strip item and
						// need their own pass by button tag.
						foreach (Button button in (item as ButtonToolStripItem).Buttons)
						{
							switch ((ContextMenuItemKey)button.Tag)
							{
								case ContextMenuItemKey.InsertAllCategories:
									button.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_AllCategories;
									break;
								case ContextMenuItemKey.InsertCategoryAndSubcategories:
									button.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_CategoryAndSubcategories;
									break;
								case ContextMenuItemKey.InsertSubcategories:
									button.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_Subcategories;
									break;
								case ContextMenuItemKey.Insert:
									button.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_Category;
									break;
							}
						}
						break;
					case ContextMenuItemKey.Label1:
						item.Text = Resources.WordAddIn.PublicationPane_MenuItem_InsertCategory_OptionsLabel;
						break;
				}

			}
		}

		protected override void RefreshContextMenu(CancelEventArgs e)
		{
			var selectedItem = (Parent as GarvetroEntityListView).SelectedItem;
			// Opening is cancelled when nothing is selected or the selection is no category (a row
			// without entity or a keyword, which the chapters list shows below the categories), so the
			// menu never shows without a category.
			if (selectedItem is null)
			{
				e.Cancel = true;
				return;
			}
			if (selectedItem.Entity is not Category)
			{
				e.Cancel = true;
				return;
			}

			foreach (ToolStripItem item in Items)
			{
				if (item.Tag is not ContextMenuItemKey tag) continue;

				switch (tag)
				{
					case ContextMenuItemKey.QuickInsert:
						foreach (Button button in (item as ButtonToolStripItem).Buttons)
						{
							switch ((ContextMenuItemKey)button.Tag)
							{
								case ContextMenuItemKey.InsertAllCategories:
								case ContextMenuItemKey.InsertCategoryAndSubcategories:
									// Both inserts that reach below the selected category are
									// disabled for a category without children.
									button.Enabled = (selectedItem.Entity as Category).HasChildren;
									break;
							}
						}
						break;
					case ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeCoreStatement:
						(item as ToolStripMenuItem).CheckState = Parameters.InsertKnowledgeItemLayout == InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation || Parameters.InsertKnowledgeItemLayout == InsertKnowledgeItemLayout.CoreStatementAndCitation
						? CheckState.Checked
						: CheckState.Unchecked;
						break;
					case ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories:
						(item as ToolStripMenuItem).CheckState = Parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories ? CheckState.Unchecked : CheckState.Checked;
						break;
					case ContextMenuItemKey.InsertCategoryIncludeKnowledgeItems:
						(item as ToolStripMenuItem).CheckState = _includeKnowledgeItemsText ? CheckState.Checked : CheckState.Unchecked;
						break;
				}
			}
		}

		/// <summary>
		/// The defaults give text-and-citation layout with empty categories kept. The text flag
		/// starts true, so inserts include knowledge items until the user unchecks that option.
		/// </summary>
		private void SetDefaultParameters()
		{
			Parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories = true;
			Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.TextAndCitation;
			_includeKnowledgeItemsText = true;
		}

		private void SubMenuItem_MouseEnter(object sender, EventArgs e)
		{
			var button = sender as ToolStripItem;
			button.Select();
		}

		#endregion

		#region Events

		/// <summary>
		/// CheckOnClick has already toggled the clicked item when Click fires, so the states read
		/// here are the new ones. Any exception is reported to telemetry and swallowed, so the menu
		/// stays usable.
		/// </summary>
		private void menuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (sender is null) return;

				var menuItem = (sender as ToolStripItem);
				ContextMenuItemKey key = (ContextMenuItemKey)menuItem.Tag;
				switch (key)
				{
					case ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeCoreStatement:
					case ContextMenuItemKey.InsertCategoryIncludeKnowledgeItems:

						// Both option items are read together, because the layout depends on the
						// pair and not only on the clicked one.
						var coreStatementMenuItem = this.Items.Find(ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeCoreStatement.ToString(), true).FirstOrDefault() as ToolStripMenuItem;
						var textMenuItem = this.Items.Find(ContextMenuItemKey.InsertCategoryIncludeKnowledgeItems.ToString(), true).FirstOrDefault() as ToolStripMenuItem;

						// Core checked with text checked gives CoreStatementAndTextAndCitation;
						// core checked with text unchecked gives CoreStatementAndCitation; core
						// unchecked gives TextAndCitation whatever the text check is.
						if (coreStatementMenuItem.CheckState == CheckState.Checked)
						{
							Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation;
							if (textMenuItem.CheckState == CheckState.Unchecked) Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CoreStatementAndCitation;
						}
						else
						{
							Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.TextAndCitation;
						}

						// For example, core unchecked and text checked gives true here, so an
						// insert still includes knowledge items; only both unchecked gives false.
						if (textMenuItem is not null) _includeKnowledgeItemsCoreStatement = coreStatementMenuItem.CheckState == CheckState.Checked || textMenuItem.Checked;
						else _includeKnowledgeItemsCoreStatement = coreStatementMenuItem.CheckState == CheckState.Checked;
						_includeKnowledgeItemsText = textMenuItem.CheckState == CheckState.Checked;
						break;
					case ContextMenuItemKey.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories:
						// Checked means exclude, so the parameter becomes true only when the item
						// is unchecked.
						Parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories = (menuItem as ToolStripMenuItem).CheckState == CheckState.Unchecked;
						break;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}
		/// <summary>
		/// The sender is read through dynamic because the buttons come from the strip item, and
		/// only its Tag is used.
		/// </summary>
		private void Insert_ButtonClick(object sender, EventArgs e)
		{
			if (((dynamic)sender).Tag != null)
			{
				ContextMenuItemKey key = (ContextMenuItemKey)((dynamic)sender).Tag;
				switch (key)
				{
					case ContextMenuItemKey.InsertAllCategories:
						// Each key has a plain layout and a knowledge-items layout; either flag
						// picks the latter. For example, Insert with both options unchecked gives
						// InsertCategory, while with text checked it gives
						// InsertCategoryAndKnowledgeItems.
						if (_includeKnowledgeItemsCoreStatement || _includeKnowledgeItemsText)
						{
							Parameters.InsertCategoryLayout = InsertCategoryLayout.InsertAllCategoriesAndKnowledgeItems;
						}
						else
						{
							Parameters.InsertCategoryLayout = InsertCategoryLayout.InsertAllCategories;
						}
						break;
					case ContextMenuItemKey.Insert:
						if (_includeKnowledgeItemsCoreStatement || _includeKnowledgeItemsText)
						{
							Parameters.InsertCategoryLayout = InsertCategoryLayout.InsertCategoryAndKnowledgeItems;
						}
						else
						{
							Parameters.InsertCategoryLayout = InsertCategoryLayout.InsertCategory;
						}
						break;
					case ContextMenuItemKey.InsertSubcategories:
						if (_includeKnowledgeItemsCoreStatement || _includeKnowledgeItemsText)
						{
							Parameters.InsertCategoryLayout = InsertCategoryLayout.InsertSubcategoriesAndKnowledgeItems;
						}
						else
						{
							Parameters.InsertCategoryLayout = InsertCategoryLayout.InsertSubcategories;
						}
						break;
					case ContextMenuItemKey.InsertCategoryAndSubcategories:
						// Category-and-subcategories with knowledge items maps to
						// InsertCategoriesAndKnowledgeItems.
						if (_includeKnowledgeItemsCoreStatement || _includeKnowledgeItemsText)
						{
							Parameters.InsertCategoryLayout = InsertCategoryLayout.InsertCategoriesAndKnowledgeItems;
						}
						else
						{
							Parameters.InsertCategoryLayout = InsertCategoryLayout.InsertCategoryAndSubcategories;
						}
						break;
				}
			}

			// Every button raises the event under the Insert key; the chosen action travels in
			// Parameters.InsertCategoryLayout. With a null Tag, the layout left from before is
			// sent unchanged.
			OnItemClickedEx(ContextMenuItemKey.Insert, Parameters);
			// The layout is reset after the event, so the next click starts from None while the
			// option settings in Parameters are kept.
			Parameters.InsertCategoryLayout = InsertCategoryLayout.None;
		}
		#endregion
	}
}
