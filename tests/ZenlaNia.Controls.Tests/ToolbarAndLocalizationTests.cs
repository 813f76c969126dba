/*
 * Tests the CommandbarManager wrapper around a ToolbarsManager: adding, inserting, finding and
 * removing buttons, menus and bars. It also checks that opening a popup menu gives its tools
 * distinct mnemonics. Last, LocalizationSupport must fill control texts and tool captions from the
 * resources.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	public class ToolbarAndLocalizationTests
	{
		[Fact]
		public void CommandbarsAddFindAndRemoveButtonsAndMenus()
		{
			using (var manager = new ToolbarsManager())
			{
				var commandbars = new CommandbarManager(manager);
				var bar = commandbars.AddCommandbar("Main");
				bar.AddCommandbarButton("Save", "Save");
				// -5 is clamped to 0, so Open lands before Save.
				bar.InsertCommandbarButton(-5, "Open", "Open");
				var menu = bar.AddCommandbarMenu("More", "More");
				menu.AddCommandbarButton("Print", "Print");

				// A negative index is clamped to the start.
				Assert.Equal(new[] { "Open", "Save", "More" }, bar.Toolbar.Tools.Select(tool => tool.Key));
				// Found by key through bar, then menu, then button.
				Assert.Equal("Print", commandbars.GetCommandbar("Main").GetCommandbarMenu("More").GetCommandbarButton("Print").Text);
				// A key of another kind is not found as a button.
				Assert.Null(bar.GetCommandbarButton("More"));

				bar.RemoveCommandbarButton("Save");
				Assert.Null(bar.GetCommandbarButton("Save"));
				// Removing from the bar also removes the tool from the manager's shared Tools.
				Assert.False(manager.Tools.Exists("Save"));

				commandbars.RemoveCommandbar("Main");
				Assert.Null(commandbars.GetCommandbar("Main"));
			}
		}

		[Fact]
		public void OpeningAMenuGivesItsToolsDistinctMnemonics()
		{
			using (var form = new Form())
			using (var manager = new ToolbarsManager())
			{
				// The popup needs the manager docked in a container to show on the form.
				manager.DockWithinContainer = form;
				var menu = new PopupMenuTool("Menu");
				manager.Tools.Add(menu);
				foreach (var caption in new[] { "Format", "File", "Extras", "&Help" })
				{
					// The key is the caption without '&', while the caption keeps it, so only Help
					// has a mnemonic of its own.
					manager.Tools.Add(new ButtonTool(caption.Replace("&", "")) { SharedProps = { Caption = caption } });
					menu.Tools.InsertTool(menu.Tools.Count, caption.Replace("&", ""));
				}
				form.Show();

				manager.ShowPopup("Menu", form);
				UI.Pump(50);

				// Format gets F; File cannot reuse F and gets i; Help keeps its own &H.
				Assert.Equal(new[] { "&Format", "F&ile", "E&xtras", "&Help" }, menu.Tools.Select(tool => tool.CaptionResolved));
			}
		}

		[Fact]
		public void ControlsAndToolsAreLocalized()
		{
			using (var form = new Form())
			using (var manager = new ToolbarsManager())
			{
				var okButton = new Button { Name = "okButton" };
				var cancelledButton = new Button { Name = "cancelledButton" };
				form.Controls.AddRange(new Control[] { okButton, cancelledButton });
				manager.Tools.Add(new ButtonTool("Undo"));
				manager.Tools.Add(new ButtonTool("Reformat") { SharedProps = { Caption = "Umformatieren" } });

				// The second button is named cancelledButton yet still takes the CancelButton
				// resource text.
				LocalizationSupport.LocalizeControls(form, okButton, cancelledButton);
				LocalizationSupport.LocalizeToolbar(form, manager, CultureInfo.InvariantCulture);

				Assert.Equal(ZenlaNia.Resources.ControlTexts.okButton, okButton.Text);
				Assert.Equal(ZenlaNia.Resources.ControlTexts.CancelButton, cancelledButton.Text);
				// "Undo" has one caption everywhere; other tools are looked up per form type, and
				// one without an entry keeps its caption.
				Assert.Equal(ZenlaNia.Resources.Tools.ResourceManager.GetString("Undo"), manager.Tools["Undo"].SharedProps.Caption);
				Assert.Equal("Umformatieren", manager.Tools["Reformat"].SharedProps.Caption);
			}
		}
	}
}
