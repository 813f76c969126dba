/*
 * Builds the context menu that inserts the selected knowledge item into the Word document, either
 * through one-click layout buttons or through a panel of citation options confirmed with an OK
 * button. Initialize creates every entry once, tags it with a ContextMenuItemKey and wires its
 * events. Localize rewrites texts by tag, and RefreshContextMenu runs before each opening: it
 * cancels the menu unless a knowledge item is selected, resets the shared InsertParameters from
 * the document wrapper, and then sets visibility, enablement and selections from that object. The
 * change handlers write the user's choices into the same InsertParameters instance, and
 * Insert_ButtonClick completes it and raises OnItemClickedEx with the Insert key. That one object
 * is the state shared by the refresh, the handlers and the insert.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn.Controls;

/// <summary>
/// Entries are told apart only by the ContextMenuItemKey stored in their Tag (or in their inner
/// buttons' Tag), and every switch in this class dispatches on that key.
/// </summary>
public class InsertKnowledgeItemWithOptionsContextMenuStrip : ContextMenuStripBase
{
	/// <summary>
	/// Lookup of entries by key, filled in Initialize; menuItem_Click indexes it for the YearOnly,
	/// PersonOnly, PersonOnlyYearOnly and NoPar check items, so those keys must be registered or
	/// the indexer throws KeyNotFoundException.
	/// </summary>
	private Dictionary<ContextMenuItemKey, ToolStripItem> _items;
	/// <summary>
	/// Labels, separators and controls that apply only when the knowledge item has a Reference;
	/// RefreshContextMenu shows or hides the whole group with one ForEach.
	/// </summary>
	private List<ToolStripItem> _referenceItems;

	#region Properties

	/// <summary>
	/// Page range text written by TextBoxItem_TextChanged; RefreshContextMenu clears it, and
	/// Insert_ButtonClick applies it only when it is non-empty.
	/// </summary>
	private string _pageRange = "";
	/// <summary>
	/// The single parameters object that the refresh resets, the handlers mutate and
	/// Insert_ButtonClick passes on with the Insert event.
	/// </summary>
	private InsertParameters _parameters = new InsertParameters();

	/// <summary>
	/// Exposes the shared parameters object to the base class, which can also replace it through
	/// the setter.
	/// </summary>
	protected override InsertParameters Parameters
	{
		get => _parameters;
		set => _parameters = value;
	}

	#endregion

	/// <summary>
	/// The parent list view is passed to the base class; RefreshContextMenu later casts Parent back
	/// to GarvetroEntityListView to read its selected item.
	/// </summary>
	internal InsertKnowledgeItemWithOptionsContextMenuStrip(GarvetroEntityListView parent) : base(parent) => Renderer = new CheckStateToolStripRenderer();

	#region Methods

	/// <summary>
	/// Creates all entries in display order: the quick-insert section, then the reference-only
	/// options, then the OK button. Both collections are recreated at the start, so the
	/// Dictionary.Add calls below cannot clash with entries from an earlier run.
	/// </summary>
	protected override void Initialize()
	{
		_items = new Dictionary<ContextMenuItemKey, ToolStripItem>();
		_referenceItems = new List<ToolStripItem>();

		#region Quick Insert

		// Label1
		ToolStripItem item;
		// Bold section header for the one-click layout buttons; it has a Tag so that Localize can
		// retranslate it.
		item = new ToolStripLabel(Resources.WordAddIn.PublicationPane_ContextMenu_QuickInsert);
		item.Tag = ContextMenuItemKey.Label1;
		item.ImageScaling = ToolStripItemImageScaling.None;
		// The bold font is derived from the label's own default font so that only the style
		// changes, not the face or size.
		item.Font = new Font(((ToolStripLabel)item).Font, FontStyle.Bold);
		item.Margin = new Padding(0, 10, 0, 0);
		Items.Add(item);

		// QuickInsert
		item = new ButtonToolStripItem(new Padding(0, 10, 0, 25), 300);
		((ButtonToolStripItem)item).AddHorizontalButton(Resources.WordAddIn.InsertKnowledgeItemLayout_CitationOnly,                    ContextMenuItemKey.InsertKnowledgeItemLayout_CitationOnly ,                   100);
		((ButtonToolStripItem)item).AddHorizontalButton(Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndCitation,         ContextMenuItemKey.InsertKnowledgeItemLayout_CoreStatementAndCitation,        100);
		((ButtonToolStripItem)item).AddHorizontalButton(Resources.WordAddIn.InsertKnowledgeItemLayout_TextAndCitation,                 ContextMenuItemKey.InsertKnowledgeItemLayout_TextAndCitation,                 100);
		((ButtonToolStripItem)item).AddHorizontalButton(Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation, ContextMenuItemKey.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation, 100);
		// RefreshContextMenu addresses these four buttons by index, 0 citation only, 1 core
		// statement and citation, 2 text and citation, 3 all three, which is the order of the
		// calls above; reordering them must be mirrored there.
		Items.Add(item);
		// The strip itself carries QuickInsert, while each inner button carries its own layout
		// key, which Localize reads from button.Tag and which Insert_ButtonClick turns into a
		// layout.
		item.Tag = ContextMenuItemKey.QuickInsert;
		item.Image = Properties.Resources.ArrowBlueRight;
		item.ImageScaling = ToolStripItemImageScaling.None;
		((ButtonToolStripItem)item).ButtonClick += Insert_ButtonClick;
		item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		// Hovering selects the entry so that the highlight follows the mouse; the same handler is
		// attached to the other clickable rows.
		item.MouseEnter += SubMenuItem_MouseEnter;
		Items.Add(item);
		// Registered so that the quick-insert strip can be found by key.
		_items.Add(ContextMenuItemKey.QuickInsert, item);

		#endregion

		#region Other Options

		// Label2
		item = new ToolStripLabel(Resources.WordAddIn.PlaceholderParams_OtherOptions);
		// Header of the options panel; it is placed in the reference-only group below, so a
		// thought without a reference hides it.
		item.Tag          = ContextMenuItemKey.Label2;
		item.ImageScaling = ToolStripItemImageScaling.None;
		item.Font         = new Font(((ToolStripLabel)item).Font, FontStyle.Bold);
		item.Margin       = new Padding(0, 0, 0, 0);
		Items.Add(item);
		_referenceItems.Add(item);

		// ButtonToolStripItem
		item = new ButtonToolStripItem(new Padding(0, 10, 0, 10), 300);
		((ButtonToolStripItem)item).AddButton(Resources.WordAddIn.PlaceholderParams_PersonOnly_Sample,     ContextMenuItemKey.PersonOnly,          100);
		((ButtonToolStripItem)item).AddButton(Resources.WordAddIn.PlaceholderParams_YearOnly_Sample,       ContextMenuItemKey.YearOnly,            100);
		((ButtonToolStripItem)item).AddButton(Resources.WordAddIn.PlaceholderParams_PersonOnlyYearOnly,    ContextMenuItemKey.PersonOnlyYearOnly,  100);
		// One-click reference variants: the buttons are tagged PersonOnly, YearOnly and
		// PersonOnlyYearOnly, the same keys as the check items further down, and
		// Insert_ButtonClick handles those keys by resetting the parameters and setting a single
		// flag.
		item.Tag = ContextMenuItemKey.QuickInsertReference;
		item.Image = Properties.Resources.ArrowBlueRight;
		item.ImageScaling = ToolStripItemImageScaling.None;
		((ButtonToolStripItem)item).ButtonClick += Insert_ButtonClick;
		item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		item.MouseEnter += SubMenuItem_MouseEnter;
		Items.Add(item);
		_items.Add(ContextMenuItemKey.QuickInsertReference, item);
		// Both the strip and its key entry are kept, so that it can be found by key and hidden
		// with the reference group.
		_referenceItems.Add(item);

		// ToolStripSeparator
		ToolStripSeparator separator = new ToolStripSeparator();
		separator.Margin = new Padding(0,0,0,0);
		Items.Add(separator);
		// Separators are added to the reference group so that they disappear together with the
		// options they divide.
		_referenceItems.Add(separator);

		// YearOnly
		item = new ToolStripMenuItemEx(Resources.WordAddIn.PlaceholderParams_YearOnly);
		// Check item for the year-only variant. CheckOnClick lets a click toggle Checked, and
		// menuItem_Click then reads that state into Parameters and unchecks the conflicting items.
		item.Tag = ContextMenuItemKey.YearOnly;
		item.MouseEnter += SubMenuItem_MouseEnter;
		// Pressing Enter on this item (EnterPressed) inserts at once instead of toggling, because
		// it is wired to Insert_ButtonClick.
		item.Click += menuItem_Click;
		item.ImageScaling = ToolStripItemImageScaling.None;
		item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		((ToolStripMenuItem)item).CheckOnClick = true;
		((ToolStripMenuItemEx)item).EnterPressed += Insert_ButtonClick;
		Items.Add(item);
		// Registered so that menuItem_Click can uncheck it when PersonOnly or PersonOnlyYearOnly
		// is chosen.
		_items.Add(ContextMenuItemKey.YearOnly, item);
		_referenceItems.Add(item);

		// PersonOnly
		item                        = new ToolStripMenuItemEx(Resources.WordAddIn.PlaceholderParams_PersonOnly);
		// Check item for the person-only variant, wired like YearOnly.
		item.Tag                    = ContextMenuItemKey.PersonOnly;
		item.MouseEnter             += SubMenuItem_MouseEnter;
		((ToolStripMenuItem)item).CheckOnClick      = true;
		item.ImageScaling = ToolStripItemImageScaling.None;
		((ToolStripMenuItemEx)item).EnterPressed += Insert_ButtonClick;
		item.Click                  += menuItem_Click;
		Items.Add(item);
		_items.Add(ContextMenuItemKey.PersonOnly, item);
		_referenceItems.Add(item);

		// PersonOnlyYearOnly
		item = new ToolStripMenuItemEx(Resources.WordAddIn.PlaceholderParams_PersonOnlyYearOnly);
		// Check item for the combined variant; menuItem_Click makes it exclusive with both single
		// variants and with NoPar.
		item.Tag                    = ContextMenuItemKey.PersonOnlyYearOnly;
		item.MouseEnter             += SubMenuItem_MouseEnter;
		item.ImageScaling = ToolStripItemImageScaling.None;
		((ToolStripMenuItem)item).CheckOnClick = true;
		((ToolStripMenuItemEx)item).EnterPressed += Insert_ButtonClick;
		item.Click += menuItem_Click;
		Items.Add(item);
		_items.Add(ContextMenuItemKey.PersonOnlyYearOnly, item);
		_referenceItems.Add(item);

		// NoPar
		item = new ToolStripMenuItemEx(Resources.WordAddIn.PlaceholderParams_NoPar);
		// Check item for the NoPar flag; checking it clears the PersonOnlyYearOnly check item in
		// menuItem_Click.
		item.Tag                    = ContextMenuItemKey.NoPar;
		item.MouseEnter             += SubMenuItem_MouseEnter;
		((ToolStripMenuItem)item).CheckOnClick = true;
		((ToolStripMenuItemEx)item).EnterPressed += Insert_ButtonClick;
		item.Click += menuItem_Click;
		Items.Add(item);
		_items.Add(ContextMenuItemKey.NoPar, item);
		_referenceItems.Add(item);

		// ToolStripSeparator
		separator = new ToolStripSeparator();
		separator.Margin = new Padding(0, 0, 0, 0);
		Items.Add(separator);
		_referenceItems.Add(separator);

		// Prefix
		LabelTextBoxToolStripItem labelTextBoxItem = new LabelTextBoxToolStripItem(ZenlaNia.Resources.ControlTexts.prefixLabel);
		labelTextBoxItem.Tag = ContextMenuItemKey.Prefix;
		// Each text change goes straight into Parameters.Prefix, and Enter in the box inserts at
		// once. The handler casts sender to TextBox, so this item must raise TextChanged with its
		// inner TextBox as sender.
		Items.Add(labelTextBoxItem); labelTextBoxItem.TextChanged             += PrefixTextBoxItem_TextChanged;
		                             labelTextBoxItem.EnterPressed            += Insert_ButtonClick;
		                             _items.Add(ContextMenuItemKey.Prefix,item);
		                             _referenceItems.Add(labelTextBoxItem);

		// Suffix
		labelTextBoxItem = new LabelTextBoxToolStripItem(ZenlaNia.Resources.ControlTexts.suffixLabel);
		// Suffix box, wired the same way as the prefix box but writing Parameters.Suffix.
		labelTextBoxItem.Tag = ContextMenuItemKey.Suffix;
		labelTextBoxItem.TextChanged             += SuffixTextBoxItem_TextChanged;
		labelTextBoxItem.EnterPressed            += Insert_ButtonClick;
		Items.Add(labelTextBoxItem);
		_items.Add(ContextMenuItemKey.Suffix, item);
		_referenceItems.Add(labelTextBoxItem);

		// ToolStripSeparator
		separator = new ToolStripSeparator();
		separator.Margin = new Padding(0, 0, 0, 0);
		Items.Add(separator);
		_referenceItems.Add(separator);

		// Bibliography

		LabelComboBoxToolStrip labelComboItemBib = new LabelComboBoxToolStrip(120, Resources.WordAddIn.PlaceholderParams_NoBib_BibOnlyMenu, 300);
		// Bibliography override combo: index 0 is the default, 1 no bibliography, 2 bibliography
		// only. LabelComboBox_SelectedIndexChanged and RefreshContextMenu both depend on this
		// order.
		labelComboItemBib.Tag = ContextMenuItemKey.BibliographyOverride;
		labelComboItemBib.AddItem(Resources.Strings.Default);
		labelComboItemBib.AddItem(Resources.WordAddIn.PlaceholderParams_NoBib);
		labelComboItemBib.AddItem(Resources.WordAddIn.PlaceholderParams_BibOnly);
		labelComboItemBib.SelectedIndexChanged += LabelComboBox_SelectedIndexChanged;
		labelComboItemBib.Margin = new Padding(0, 3, 0, 0);
		labelComboItemBib.EnterPressed += Insert_ButtonClick;
		Items.Add(labelComboItemBib);
		_items.Add(ContextMenuItemKey.BibliographyOverride, labelComboItemBib);
		_referenceItems.Add(labelComboItemBib);

		// ToolStripSeparator
		separator = new ToolStripSeparator();
		separator.Margin = new Padding(0, 0, 0, 0);
		Items.Add(separator);
		_referenceItems.Add(separator);

		// Footnote

		labelComboItemBib = new LabelComboBoxToolStrip(120,  Resources.WordAddIn.PlaceholderParams_RuleSetMenu, 300);
		// Rule set override combo. Its index is cast straight to RuleSetOverride in both
		// directions, so the order of these four entries must match the enum's numeric values.
		labelComboItemBib.Tag                    = ContextMenuItemKey.RuleSetOverride;
		labelComboItemBib.AddItem(Resources.Strings.Default);
		labelComboItemBib.AddItem(Resources.WordAddIn.PlaceholderParams_BibCit);
		labelComboItemBib.AddItem(Resources.WordAddIn.PlaceholderParams_TextCit);
		labelComboItemBib.AddItem(Resources.WordAddIn.PlaceholderParams_FootCit);
		labelComboItemBib.SelectedIndexChanged   += LabelComboBox_SelectedIndexChanged;
		labelComboItemBib.Margin                 = new Padding(0, 3, 0, 0);
		labelComboItemBib.EnterPressed           += Insert_ButtonClick;
		Items.Add(labelComboItemBib);
		_items.Add(ContextMenuItemKey.RuleSetOverride, labelComboItemBib);
		_referenceItems.Add(labelComboItemBib);

		// ToolStripSeparator
		separator                                = new ToolStripSeparator();
		separator.Margin                         = new Padding(0, 0, 0, 0);
		Items.Add(separator);
		_referenceItems.Add(separator);

		// FormatOption

		labelComboItemBib = new LabelComboBoxToolStrip(120, Resources.WordAddIn.PublicationPane_ContextMenu_FormatOption, 300);
		// Starts with one placeholder entry. Localize fills in the four real entries with generic
		// names, and each refresh fills them with names from the citation style.
		labelComboItemBib.Tag = ContextMenuItemKey.FormatOption;
		labelComboItemBib.AddItem("");
		labelComboItemBib.SelectedIndexChanged += LabelComboBox_SelectedIndexChanged;
		labelComboItemBib.Margin                 = new Padding(0, 3, 0, 0);
		labelComboItemBib.EnterPressed           += Insert_ButtonClick;
		Items.Add(labelComboItemBib);
		_items.Add(ContextMenuItemKey.FormatOption, labelComboItemBib);
		_referenceItems.Add(labelComboItemBib);

		// ToolStripSeparator
		separator                                = new ToolStripSeparator();
		separator.Margin                         = new Padding(0, 0, 0, 0);
		Items.Add(separator);
		_referenceItems.Add(separator);

		// InsertLocation

		labelComboItemBib = new LabelComboBoxToolStrip(120, Resources.WordAddIn.PublicationPane_ContextMenu_InsertLocation, 300);
		// Insert location combo. Its index is cast straight to and from InsertPlaceholderLocation,
		// so these three entries must stay in the enum's order.
		labelComboItemBib.Tag = ContextMenuItemKey.InsertLocation;
		labelComboItemBib.AddItem(Resources.WordAddIn.InsertPlaceholderLocation_Default);
		labelComboItemBib.AddItem(Resources.WordAddIn.InsertPlaceholderLocation_InText);
		labelComboItemBib.AddItem(Resources.WordAddIn.InsertPlaceholderLocation_Footnote);
		labelComboItemBib.Text = Resources.WordAddIn.PublicationPane_ContextMenu_InsertLocation;
		labelComboItemBib.SelectedIndexChanged   += LabelComboBox_SelectedIndexChanged;
		labelComboItemBib.Margin                 = new Padding(0, 3, 0, 0);
		labelComboItemBib.EnterPressed           += Insert_ButtonClick;
		Items.Add(labelComboItemBib);
		_items.Add(ContextMenuItemKey.InsertLocation, labelComboItemBib);
		_referenceItems.Add(labelComboItemBib);

		#endregion

		// ButtonToolStripItem
		item                               = new ButtonToolStripItem(new Padding(0, 20, 0, 10), 300);
		((ButtonToolStripItem)item).AddButton(Resources.ControlTexts.okButton, ContextMenuItemKey.Insert, 85);
		// OK button tagged Insert. Insert_ButtonClick has no case for that key, so an insert
		// started here keeps the layout taken from the document properties.
		item.Tag                           = ContextMenuItemKey.Insert;
		item.ImageScaling                  = ToolStripItemImageScaling.None;
		item.Image                         = Properties.Resources.ArrowBlueRight;
		((ButtonToolStripItem)item).ButtonClick += Insert_ButtonClick;
		item.DisplayStyle                  = ToolStripItemDisplayStyle.ImageAndText;
		item.MouseEnter                    += SubMenuItem_MouseEnter;
		Items.Add(item);
		_items.Add(ContextMenuItemKey.Insert, item);

	}

	/// <summary>
	/// Retranslates every tagged entry in place. Combos are cleared and refilled, so any selection
	/// made before the call is lost, except the format option combo, which is set back to index 0.
	/// </summary>
	internal override void Localize()
	{
		foreach (ToolStripItem item in Items)
		{
			// Separators get no Tag, and unboxing a null Tag to the enum would throw, so untagged
			// entries are skipped.
			if (item.Tag == null) continue;
			switch ((ContextMenuItemKey)item.Tag)
			{
				case ContextMenuItemKey.QuickInsert:
					// The strip's own Text is not used; each inner button is relabelled from its
					// own key.
					foreach (System.Windows.Forms.Button button in ((ButtonToolStripItem)item).Buttons)
					{
						switch ((ContextMenuItemKey)button.Tag)
						{
							case ContextMenuItemKey.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation:
								button.Text = Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation;
								break;
							case ContextMenuItemKey.InsertKnowledgeItemLayout_TextAndCitation:
								button.Text = Resources.WordAddIn.InsertKnowledgeItemLayout_TextAndCitation;
								break;
							case ContextMenuItemKey.InsertKnowledgeItemLayout_CitationOnly:
								button.Text = Resources.WordAddIn.InsertKnowledgeItemLayout_CitationOnly;
								break;
							case ContextMenuItemKey.InsertKnowledgeItemLayout_CoreStatementAndCitation:
								button.Text = Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndCitation;
								break;
						}
					}
					break;
				case ContextMenuItemKey.Label1:
					item.Text = Resources.WordAddIn.PublicationPane_ContextMenu_QuickInsert;
					break;
				case ContextMenuItemKey.InsertKnowledgeItemLayout:
					var knowledgeItemLayout = (LabelComboBoxToolStrip)    item;
					knowledgeItemLayout.Clear();
					knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn .InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation);
					knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_TextAndCitation);
					knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_CitationOnly);
					knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndCitation);
					knowledgeItemLayout.Text = ZenlaNia.Resources.WordAddIn.PublicationPane_ContextMenu_CopyKnowledgeItemsLayout;
					break;
				case ContextMenuItemKey.Insert:
					item.Text = Resources.ControlTexts.okButton;
					break;
				case ContextMenuItemKey.Label2:
					item.Text = Resources.WordAddIn.PlaceholderParams_OtherOptions;
					break;
				case ContextMenuItemKey.BibliographyOverride:
					var biblographyOverride = (LabelComboBoxToolStrip)item;
					// Clearing before refilling keeps repeated localizations from appending a
					// second copy of each entry.
					biblographyOverride.Clear();
					biblographyOverride.AddItem(Resources.Strings.Default);
					biblographyOverride.AddItem(Resources.WordAddIn.PlaceholderParams_NoBib);
					biblographyOverride.AddItem(Resources.WordAddIn.PlaceholderParams_BibOnly);
					item.Text = Resources.WordAddIn.PlaceholderParams_NoBib_BibOnlyMenu;
					break;
				case ContextMenuItemKey.FormatOption:
					var formatOption = (LabelComboBoxToolStrip)item;
					formatOption.Clear();
					// Generic option names are used here; RefreshContextMenu replaces them with
					// the current citation style's names, where the style defines them.
					formatOption.AddItem(Resources.ResourceHelper.GetEnumName(PlaceholderEntryOption.OptionNone));
					string format = Resources.ResourceHelper.GetEnumName(PlaceholderEntryOption.Option1);
					formatOption.AddItem(format);
					format = Resources.ResourceHelper.GetEnumName(PlaceholderEntryOption.Option2);
					formatOption.AddItem(format);
					format = Resources.ResourceHelper.GetEnumName(PlaceholderEntryOption.Option3);
					formatOption.AddItem(format);
					formatOption.SelectedIndex = 0;
					item.Text = Resources.WordAddIn.PublicationPane_ContextMenu_FormatOption;
					break;
				case ContextMenuItemKey.InsertLocation:
					var insertLocation = (LabelComboBoxToolStrip)item;
					insertLocation.Clear();
					insertLocation.AddItem(Resources.WordAddIn.InsertPlaceholderLocation_Default);
					insertLocation.AddItem(Resources.WordAddIn.InsertPlaceholderLocation_InText);
					insertLocation.AddItem(Resources.WordAddIn.InsertPlaceholderLocation_Footnote);
					insertLocation.Text = Resources.WordAddIn.PublicationPane_ContextMenu_InsertLocation;
					break;
				case ContextMenuItemKey.NoPar:
					item.Text = Resources.WordAddIn.PlaceholderParams_NoPar;
					break;
				case ContextMenuItemKey.PageRange:
					item.Text = Resources.WordAddIn.PlaceholderParams_PageRange;
					break;
				case ContextMenuItemKey.PersonOnly:
					item.Text = Resources.WordAddIn.PlaceholderParams_PersonOnly;
					break;
				case ContextMenuItemKey.PersonOnlyYearOnly:
					item.Text = Resources.WordAddIn.PlaceholderParams_PersonOnlyYearOnly;
					break;
				case ContextMenuItemKey.Prefix:
					item.Text = Resources.WordAddIn.PlaceholderParams_Prefix;
					break;
				case ContextMenuItemKey.RuleSetOverride:
					var ruleSetOverride = (LabelComboBoxToolStrip)item;
					ruleSetOverride.Clear();
					ruleSetOverride.AddItem(Resources.Strings.Default);
					ruleSetOverride.AddItem(Resources.WordAddIn.PlaceholderParams_BibCit);
					ruleSetOverride.AddItem(Resources.WordAddIn.PlaceholderParams_TextCit);
					ruleSetOverride.AddItem(Resources.WordAddIn.PlaceholderParams_FootCit);
					item.Text = Resources.WordAddIn.PlaceholderParams_RuleSetMenu;
					break;
				case ContextMenuItemKey.Suffix:
					item.Text = Resources.WordAddIn.PlaceholderParams_Suffix;
					break;
				case ContextMenuItemKey.QuickInsertReference:
					// The person-only and year-only buttons get sample texts, while the combined
					// button reuses the plain label text.
					foreach (System.Windows.Forms.Button button in ((ButtonToolStripItem)item).Buttons)
					{
						switch ((ContextMenuItemKey)button.Tag)
						{
							case ContextMenuItemKey.PersonOnly:
								button.Text = Resources.WordAddIn.PlaceholderParams_PersonOnly_Sample;
								break;
							case ContextMenuItemKey.PersonOnlyYearOnly:
								button.Text = Resources.WordAddIn.PlaceholderParams_PersonOnlyYearOnly;
								break;
							case ContextMenuItemKey.YearOnly:
								button.Text = Resources.WordAddIn.PlaceholderParams_YearOnly_Sample;
								break;
						}
					}
					break;
				case ContextMenuItemKey.YearOnly:
					item.Text = Resources.WordAddIn.PlaceholderParams_YearOnly;
					break;
			}
		}
	}

	/// <summary>
	/// Runs before the menu opens, using the list view's current selection; setting e.Cancel keeps
	/// the menu closed when there is nothing to insert.
	/// </summary>
	protected override void RefreshContextMenu(System.ComponentModel.CancelEventArgs e)
	{
		// Get the selected listview item
		var item = ((GarvetroEntityListView)Parent).SelectedItem;
		// Cleared before the early returns so that a page range from an earlier opening never
		// survives, even when this opening is cancelled.
		_pageRange = "";
		if (item == null)
		{
			e.Cancel = true;
			return;
		}

		// Check if item is not a knowledge item
		if (item.Entity is not KnowledgeItem)
		{
			e.Cancel = true;
			return;
		}
		// Reset must come before the loop, which reads Parameters.BibOnly, NoBib, InsertLocation,
		// RuleSetOverride and InsertKnowledgeItemLayout to choose the selections it shows.
		Parameters.Reset(DocumentWrapper);

		var citationStyle = DocumentWrapper.CitationStyle;
		var knowledgeItem = (KnowledgeItem)item.Entity;
		// A knowledge item without a Reference is a thought: the whole reference group is hidden
		// and the quick-insert strip drops to two buttons.
		bool isThougth = knowledgeItem.Reference == null;
		_referenceItems.ForEach(item => item.Visible = !isThougth);

		// Resolved means the item has a non-empty address that resolves to a URI pointing at an
		// existing file; in that case the quick-insert strip disables every layout button except
		// the citation-only one.
		bool isResolved = !LinkedResource.IsNullOrEmpty(knowledgeItem.Address) && knowledgeItem.Address.ResolveSafe() is { } uri && uri.IsExistingFile();
		foreach (ToolStripItem toolItem in Items)
		{
			if (toolItem.Tag == null) continue;
			switch ((ContextMenuItemKey)toolItem.Tag)
			{
				case ContextMenuItemKey.QuickInsert:
					var buttonToolStripItem = (ButtonToolStripItem)toolItem;

					if (isThougth)
					{
						// For a thought, buttons 0 and 3 are hidden and buttons 1 and 2 are
						// relabelled with the thought texts and enabled. Because these texts
						// overwrite the normal ones, the other two branches set all four texts
						// again.
						buttonToolStripItem.ShowButton(3, false);
						buttonToolStripItem.SetText(2, Resources.WordAddIn.InsertKnowledgeItemLayout_Thougth_Text);
						buttonToolStripItem.SetText(1, Resources.WordAddIn.InsertKnowledgeItemLayout_Thougth_CoreStatemantAndText);
						buttonToolStripItem.EnableButton(2, true);
						buttonToolStripItem.EnableButton(1, true);
						buttonToolStripItem.ShowButton(0, false);
					}
					else if (isResolved)
					{
						// Resolved file: all four buttons are shown with their normal texts and
						// buttons 1 to 3 are disabled. Button 0 is not enabled or disabled here.
						buttonToolStripItem.ShowButton(0, true);
						buttonToolStripItem.ShowButton(3, true);
						buttonToolStripItem.SetText(3, Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation);
						buttonToolStripItem.SetText(2, Resources.WordAddIn.InsertKnowledgeItemLayout_TextAndCitation);
						buttonToolStripItem.SetText(1, Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndCitation);
						buttonToolStripItem.SetText (0, Resources.WordAddIn.InsertKnowledgeItemLayout_CitationOnly);
						buttonToolStripItem.EnableButton(3, false);
						buttonToolStripItem.EnableButton(2, false);
						buttonToolStripItem.EnableButton(1, false);
					}
					else
					{
						// Unresolved reference: all four buttons are shown, relabelled and
						// enabled.
						buttonToolStripItem.ShowButton(0, true);
						buttonToolStripItem.ShowButton(3, true);
						buttonToolStripItem.SetText(3, Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation);
						buttonToolStripItem.SetText(2, Resources.WordAddIn.InsertKnowledgeItemLayout_TextAndCitation);
						buttonToolStripItem.SetText(1, Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndCitation);
						buttonToolStripItem.SetText (0, Resources.WordAddIn.InsertKnowledgeItemLayout_CitationOnly);
						buttonToolStripItem.EnableButton(3, true);
						buttonToolStripItem.EnableButton(2, true);
						buttonToolStripItem.EnableButton(1, true);
					}

					break;
				case ContextMenuItemKey.InsertKnowledgeItemLayout:
					var knowledgeItemLayout = (LabelComboBoxToolStrip)    toolItem;
					knowledgeItemLayout.Clear();
					if (isThougth)
					{
						knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn .InsertKnowledgeItemLayout_Thougth_CoreStatemantAndText);
						knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_Thougth_Text);
						((LabelComboBoxToolStrip)toolItem).SelectedIndex = 0;
					}
					else
					{
						knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation);
						knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_TextAndCitation);
						knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_CoreStatementAndCitation);
						knowledgeItemLayout.AddItem(ZenlaNia.Resources.WordAddIn.InsertKnowledgeItemLayout_CitationOnly);
						switch (Parameters.InsertKnowledgeItemLayout)
						{
							case InsertKnowledgeItemLayout.CitationOnly:
								((LabelComboBoxToolStrip)toolItem).SelectedIndex = 2;
								break;
							case InsertKnowledgeItemLayout.CoreStatementAndCitation:
								((LabelComboBoxToolStrip)toolItem).SelectedIndex = 3;
								break;
							case InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation:
								((LabelComboBoxToolStrip)toolItem).SelectedIndex = 0;
								break;
							case InsertKnowledgeItemLayout.TextAndCitation:
								((LabelComboBoxToolStrip)toolItem).SelectedIndex = 1;
								break;
						}
					}
					break;
				// The combo's selection comes from the reset parameters, unless the reference
				// already has a placeholder in the document, in which case that placeholder's
				// BibOnly or NoBib flag is copied in first.
				case ContextMenuItemKey.BibliographyOverride:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					if (item.Entity is KnowledgeItem ki && ki.Reference is { } reference)
					{
						// Only the first placeholder found for this reference id is consulted.
						// When none exists, the flags stay as Reset left them.
						var placeholderEntry = DocumentWrapper.Publication.WordPlaceholders.GetFirstPlaceholderEntryByReferenceId(reference.Id);
						if (placeholderEntry != null)
						{
							if (placeholderEntry.BibOnly)
								Parameters.BibOnly = true;
							else if (placeholderEntry.NoBib)
								Parameters.NoBib = true;
						}
					}

					// BibOnly is checked before NoBib, so it wins if both are set. Example: a
					// reference already cited as bibliography-only gives index 2.
					if (Parameters.BibOnly)
						((LabelComboBoxToolStrip)toolItem).SelectedIndex = 2;
					else if (Parameters.NoBib)
						((LabelComboBoxToolStrip)toolItem).SelectedIndex = 1;
					else
						((LabelComboBoxToolStrip)toolItem).SelectedIndex = 0;
					break;
				// Rebuilt on every opening from the current citation style. Each option name falls
				// back to the generic enum name when the style's name is null or empty. For
				// example, a style without an Option2 name shows the generic Option2 text at index
				// 2.
				case ContextMenuItemKey.FormatOption:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					var formatOption = (LabelComboBoxToolStrip)toolItem;
					formatOption.Clear();
					formatOption.AddItem(Resources.ResourceHelper.GetEnumName(PlaceholderEntryOption.OptionNone));
					string format = citationStyle.CitationFormatOption1Name;
					if (string.IsNullOrEmpty(format))
						format = Resources.ResourceHelper.GetEnumName(PlaceholderEntryOption.Option1);
					formatOption.AddItem(format);
					format = citationStyle.CitationFormatOption2Name;
					if (string.IsNullOrEmpty(format))
						format = Resources.ResourceHelper.GetEnumName(PlaceholderEntryOption.Option2);
					formatOption.AddItem(format);
					format = citationStyle.CitationFormatOption3Name;
					if (string.IsNullOrEmpty(format))
						format = Resources.ResourceHelper.GetEnumName(PlaceholderEntryOption.Option3);
					formatOption.AddItem(format);
					formatOption.SelectedIndex = 0;
					break;
				case ContextMenuItemKey.InsertLocation:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					((LabelComboBoxToolStrip)toolItem).SelectedIndex = (int)Parameters.InsertLocation;
					break;
				case ContextMenuItemKey.NoPar:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					// Enabled only when InsertParameters reports the NoPar parameter as available
					// for this entity and citation style. The check mark is cleared on every
					// opening.
					toolItem.Enabled = InsertParameters.IsParameterAvalable(item.Entity, citationStyle, InsertParameterType.NoPar);
					((ToolStripMenuItem)toolItem).Checked = false;
					break;
				case ContextMenuItemKey.PersonOnly:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					toolItem.Enabled = InsertParameters.IsParameterAvalable(item.Entity, citationStyle, InsertParameterType.PersonOnly);
					((ToolStripMenuItem)toolItem).Checked = false;
					break;
				case ContextMenuItemKey.PersonOnlyYearOnly:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					toolItem.Enabled = InsertParameters.IsParameterAvalable(item.Entity, citationStyle, InsertParameterType.PersonOnlyYearOnly);
					((ToolStripMenuItem)toolItem).Checked = false;
					break;
				case ContextMenuItemKey.QuickInsertReference:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					// Each reference button is enabled by the same availability check as the check
					// item with the same key.
					foreach (System.Windows.Forms.Button button in ((ButtonToolStripItem)toolItem).Buttons)
					{
						switch ((ContextMenuItemKey)button.Tag)
						{
							case ContextMenuItemKey.PersonOnly:
								button.Enabled = InsertParameters.IsParameterAvalable(item.Entity, citationStyle, InsertParameterType.PersonOnly);
								break;
							case ContextMenuItemKey.PersonOnlyYearOnly:
								button.Enabled = InsertParameters.IsParameterAvalable(item.Entity, citationStyle, InsertParameterType.PersonOnlyYearOnly);
								break;
							case ContextMenuItemKey.YearOnly:
								button.Enabled = InsertParameters.IsParameterAvalable(item.Entity, citationStyle, InsertParameterType.YearOnly);
								break;
						}
					}

					break;
				case ContextMenuItemKey.RuleSetOverride:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					((LabelComboBoxToolStrip)toolItem).SelectedIndex = (int)Parameters.RuleSetOverride;
					break;
				// The text boxes are emptied on each opening, so that typed text is not shown
				// again the next time the menu opens.
				case ContextMenuItemKey.PageRange:
				case ContextMenuItemKey.Prefix:
				case ContextMenuItemKey.Suffix:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					((LabelTextBoxToolStripItem)toolItem).TextBoxText = string.Empty;
					break;
				// Selects the combo index equal to the numbering type of the entity's page range,
				// for both references and knowledge items.
				case ContextMenuItemKey.NumberingType:
					if (item.Entity is Reference)
					{
						var selectedNumberingType = ((Reference)item.Entity).PageRange.NumberingType;
						((LabelComboBoxToolStrip) toolItem).SelectedIndex = (int)selectedNumberingType;
					}
					else if (item.Entity is KnowledgeItem)
					{
						var selectedNumberingType = ((KnowledgeItem)item.Entity).PageRange.NumberingType;
						((LabelComboBoxToolStrip)toolItem).SelectedIndex = (int)selectedNumberingType;
					}
					break;
				case ContextMenuItemKey.YearOnly:
					if (isThougth)
					{
						toolItem.Visible = false;
						break;
					}
					toolItem.Visible = true;
					toolItem.Enabled = InsertParameters.IsParameterAvalable(item.Entity, citationStyle, InsertParameterType.YearOnly);
					((ToolStripMenuItem)toolItem).Checked = false;
					break;
			}
		}
	}

	/// <summary>
	/// Turns a combo's new index into Parameters fields, choosing the fields by the combo's Tag.
	/// </summary>
	private void LabelComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		var comboBox = sender as LabelComboBoxToolStrip;
		var tag      = (ContextMenuItemKey)comboBox.Tag;
		switch (tag)
		{
			case ContextMenuItemKey.InsertKnowledgeItemLayout:
				switch (comboBox.SelectedIndex)
				{
					case 0:
						Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation;
						break;
					case 1:
						Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.TextAndCitation;
						break;
					case 2:
						Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CoreStatementAndCitation;
						break;
					case 3:
						Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CitationOnly;
						break;
				}
				break;
			case ContextMenuItemKey.BibliographyOverride:
				// Keeps NoBib and BibOnly mutually exclusive: 0 clears both, 1 sets NoBib. Any
				// other index, including -1, reaches the last branch and sets BibOnly.
				if (comboBox.SelectedIndex == 0)
				{
					Parameters.BibOnly = false;
					Parameters.NoBib = false;
				}
				else if (comboBox.SelectedIndex == 1)
				{
					Parameters.NoBib = true;
					Parameters.BibOnly = false;
				}
				else
				{
					Parameters.NoBib = false;
					Parameters.BibOnly = true;
				}
				break;
			case ContextMenuItemKey.FormatOption:
				// Index 0 clears all three options and indexes 1 to 3 set exactly one of them; any
				// other index leaves the flags unchanged.
				switch (comboBox.SelectedIndex)
				{
					case 0:
						Parameters.Option1 = false;
						Parameters.Option2 = false;
						Parameters.Option3 = false;
						break;
					case 1:
						Parameters.Option1 = true;
						Parameters.Option2 = false;
						Parameters.Option3 = false;
						break;
					case 2:
						Parameters.Option1 = false;
						Parameters.Option2 = true;
						Parameters.Option3 = false;
						break;
					case 3:
						Parameters.Option1 = false;
						Parameters.Option2 = false;
						Parameters.Option3 = true;
						break;
				}
				break;
			case ContextMenuItemKey.InsertLocation:
				// Direct cast: index 2, for example, becomes the InsertPlaceholderLocation whose
				// numeric value is 2.
				Parameters.InsertLocation = (InsertPlaceholderLocation)comboBox.SelectedIndex;
				break;
			case ContextMenuItemKey.RuleSetOverride:
				Parameters.RuleSetOverride = (RuleSetOverride)comboBox.SelectedIndex;
				break;
		}
	}

	/// <summary>
	/// Selecting the entry under the mouse moves the highlight and keyboard focus to it; sender
	/// must be a ToolStripItem.
	/// </summary>
	private void SubMenuItem_MouseEnter(object sender, EventArgs e)
	{
		var item = sender as ToolStripItem;
		item.Select();
	}

	/// <summary>
	/// Shared handler for every insert path: the layout buttons, the reference buttons, the OK
	/// button and the Enter key in the option controls. It finishes Parameters and raises the
	/// Insert event.
	/// </summary>
	private void Insert_ButtonClick(object sender, EventArgs e)
	{
		// The layout starts from the document's default on every insert and is replaced only when
		// the sender's tag names a layout.
		Parameters.InsertKnowledgeItemLayout = DocumentWrapper.DocumentProperties.InsertKnowledgeItemLayout;
		// Senders are WinForms Buttons or ToolStripItems, which share no base type exposing Tag,
		// so Tag is read through runtime binding.
		if ((sender as dynamic).Tag != null)
		{
			var tag = (ContextMenuItemKey)(sender as dynamic).Tag;
			switch (tag)
			{
				case ContextMenuItemKey.InsertKnowledgeItemLayout_CitationOnly:
					Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CitationOnly;
					break;
				case ContextMenuItemKey.InsertKnowledgeItemLayout_CoreStatementAndTextAndCitation:
					Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CoreStatementAndTextAndCitation;
					break;
				case ContextMenuItemKey.InsertKnowledgeItemLayout_TextAndCitation:
					Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.TextAndCitation;
					break;
				case ContextMenuItemKey.InsertKnowledgeItemLayout_CoreStatementAndCitation:
					Parameters.InsertKnowledgeItemLayout = InsertKnowledgeItemLayout.CoreStatementAndCitation;
					break;
				case ContextMenuItemKey.PersonOnly:
					// Reset runs before the single flag is set, so the one-click reference buttons
					// start from the state Reset produces rather than from the current panel
					// choices.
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

		// Only a non-empty page range is applied; Update returns a new value, which is assigned
		// back.
		if (!string.IsNullOrEmpty(_pageRange))
		{
			Parameters.PageRange = Parameters.PageRange.Update(_pageRange);
		}

		// Raises the base class's item event with the Insert key and the shared parameters object.
		OnItemClickedEx(ContextMenuItemKey.Insert, Parameters);
	}

	/// <summary>
	/// Keeps the citation variant check items consistent. PersonOnly, YearOnly and
	/// PersonOnlyYearOnly exclude one another, and NoPar excludes PersonOnlyYearOnly. Each item's
	/// Checked already reflects the toggle made by CheckOnClick.
	/// </summary>
	private void menuItem_Click(object sender, EventArgs e)
	{
		if(sender == null) return;
		var menuItem = (ToolStripItem)sender;
		var         tag      = (ContextMenuItemKey)menuItem.Tag;
		switch (tag)
		{
			// Example: with YearOnly checked, clicking PersonOnly clears YearOnly and
			// PersonOnlyYearOnly in Parameters, sets PersonOnly to the new check state and
			// unchecks the other two items.
			case ContextMenuItemKey.PersonOnly:
				Parameters.PersonOnlyYearOnly = false;
				Parameters.YearOnly     = false;
				Parameters.PersonOnly   = ((ToolStripMenuItem)menuItem).Checked;
				((ToolStripMenuItem)_items[ContextMenuItemKey.YearOnly]).Checked = false;
				((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnlyYearOnly]).Checked = false;
				break;
			case ContextMenuItemKey.YearOnly:
				Parameters.PersonOnlyYearOnly = false;
				Parameters.PersonOnly = false;
				Parameters.YearOnly   = ((ToolStripMenuItem)menuItem).Checked;
				((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnly]).Checked = false;
				((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnlyYearOnly]).Checked = false;
				break;
			case ContextMenuItemKey.PersonOnlyYearOnly:
				Parameters.PersonOnlyYearOnly = ((ToolStripMenuItem)menuItem).Checked;

				// Unchecking the combined item clears both single flags and reloads NoPar from its
				// check item. Checking it unchecks the NoPar item.
				if (!Parameters.PersonOnlyYearOnly)
				{
					Parameters.PersonOnly = false;
					Parameters.YearOnly   = false;
					Parameters.NoPar      = ((ToolStripMenuItem)_items[ContextMenuItemKey.NoPar]).Checked;
				}
				else
				{
					((ToolStripMenuItem)_items[ContextMenuItemKey.NoPar]).Checked = false;
				}

				((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnly]).Checked = false;
				((ToolStripMenuItem)_items[ContextMenuItemKey.YearOnly]).Checked   = false;
				break;
			case ContextMenuItemKey.NoPar:
				// Turning NoPar on unchecks the combined item and, if the combined flag was set,
				// clears it together with both single flags.
				Parameters.NoPar = ((ToolStripMenuItem)menuItem).Checked;
				if (Parameters.NoPar)
				{
					((ToolStripMenuItem)_items[ContextMenuItemKey.PersonOnlyYearOnly]).Checked = false;
					if (Parameters.PersonOnlyYearOnly)
					{
						Parameters.PersonOnlyYearOnly = false;
						Parameters.YearOnly           = false;
						Parameters.PersonOnly         = false;
					}
				}

				break;
		}
	}

	/// <summary>
	/// Stores the typed page range for Insert_ButtonClick; sender must be a TextBox.
	/// </summary>
	private void TextBoxItem_TextChanged(object sender, EventArgs e)
	{
		_pageRange = ((TextBox)sender).Text;
	}

	/// <summary>
	/// Mirrors the prefix box into Parameters on every change, so the insert uses whatever the box
	/// holds at that moment.
	/// </summary>
	private void PrefixTextBoxItem_TextChanged(object sender, EventArgs e)
	{
		Parameters.Prefix = ((TextBox)sender).Text;
	}

	/// <summary>
	/// Mirrors the suffix box into Parameters in the same way.
	/// </summary>
	private void SuffixTextBoxItem_TextChanged(object sender, EventArgs e)
	{
		Parameters.Suffix = ((TextBox)sender).Text;
	}

	#endregion
}
