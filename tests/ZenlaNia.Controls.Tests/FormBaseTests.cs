/*
 * Tests FormBase, the base form of the controls library. Settings tests give FormBase a static
 * FormSettings over a settings store, close a form to save its bounds and open a new instance to
 * read them back. Other tests load older XML form-settings files into that store. Command tests
 * send commands through PerformCommand and toolbar clicks, and the BeforePerformingCommand hook
 * can stop them. The rest check colour schemes on the toolbars, fading the opacity and localizing
 * texts. Every test that opens a form first assigns a fresh FormSettings, because that property is
 * static and shared by all forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using ZenlaNia.Drawing;
using ZenlaNia.Garvetro.Settings;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>
	/// xUnit runs the tests of one class one after another, so the tests here never overwrite the
	/// static FormBase.FormSettings while another test is using it.
	/// </summary>
	public class FormBaseTests
	{
		/// <summary>
		/// A resizable form with a toolbar holding the tools "DoIt" and "Disabled"; it records the
		/// commands it carries out.
		/// </summary>
		public class CommandForm : FormBase
		{
			/// <summary>
			/// Holds one entry per PerformCommand call, in call order, so tests can check how many
			/// commands ran and with which tool and tag; the list tool item is not kept.
			/// </summary>
			public readonly List<(string Key, ToolBase Tool, object Tag)> Performed = new List<(string, ToolBase, object)>();
			/// <summary>
			/// Copied into e.Handled on every BeforePerformingCommand; the routing test shows that
			/// true keeps PerformCommand from running.
			/// </summary>
			public bool HandleBeforePerforming;
			public readonly ToolbarsManager ToolbarsManager = new ToolbarsManager();

			public CommandForm()
			{
				// Each tool is added to the manager's Tools before InsertTool names it by key, and
				// inserting at toolbar.Tools.Count appends, so the toolbar reads DoIt, Disabled.
				ToolbarsManager.BeginInit();
				// Docks the toolbar in this form; the routing test later looks for the DoIt item
				// among the form's ToolStrip controls.
				ToolbarsManager.DockWithinContainer = this;
				var toolbar = ToolbarsManager.Toolbars.AddToolbar("Main");
				foreach (var key in new[] { "DoIt", "Disabled" })
				{
					ToolbarsManager.Tools.Add(new ButtonTool(key) { SharedProps = { Caption = key } });
					toolbar.Tools.InsertTool(toolbar.Tools.Count, key);
				}
				ToolbarsManager.EndInit();
			}

			protected override void OnBeforePerformingCommand(BeforePerformingCommandEventArgs e) => e.Handled = HandleBeforePerforming;

			protected override void PerformCommand(string key, ToolBase tool, ListToolItem listToolItem, object tag) => Performed.Add((key, tool, tag));
		}

		public class PlainForm : FormBase
		{
			public readonly List<string> Performed = new List<string>();

			protected override void PerformCommand(string key, ToolBase tool, ListToolItem listToolItem, object tag) => Performed.Add(key);
		}

		/// <summary>
		/// Without a store, each call gets a new in-memory user store, so no saved bounds carry
		/// over between tests; the conversion test passes an XML store that writes to a file.
		/// </summary>
		private static FormSettings NewFormSettings(ISettingsStore store = null) =>
			new FormSettings(new GarvetroSettingsProvider(store ?? new InMemorySettingsStore(IdentityType.User), GarvetroSettingsType.Preference));

		[Fact]
		public void SizeAndPositionAreSavedOnClosingAndRestoredOnTheNextOpening()
		{
			FormBase.FormSettings = NewFormSettings();
			var bounds = new Rectangle(60, 50, 300, 200);
			// Both forms use the same start position, so the second form only gets the bounds at
			// 60,50 by 300x200 if they were read back from the saved settings.
			using (var form = new CommandForm { StartPosition = FormStartPosition.WindowsDefaultLocation })
			{
				form.Show();
				form.DesktopBounds = bounds;
				UI.Pump(100);
				form.Close();
			}

			// Settings are keyed by the form type's full name, so both CommandForm instances read
			// and write one entry.
			var setting = FormBase.FormSettings.GetFormSetting(typeof(CommandForm).FullName);
			Assert.Equal(bounds, setting.DesktopBounds);

			using (var form = new CommandForm { StartPosition = FormStartPosition.WindowsDefaultLocation })
			{
				form.Show();
				UI.Pump(100);
				Assert.Equal(bounds, form.DesktopBounds);
				form.Close();
			}
		}

		[Fact]
		public void OldFormSettingsFileIsTakenOverAndRemoved()
		{
			// The "N" format gives 32 hex digits without hyphens, so every run gets its own folder
			// name.
			var folder = Path.Combine(Path.GetTempPath(), "FormSettingsTest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			var oldFile = Path.Combine(folder, "FormSettings.convert");
			File.WriteAllText(oldFile, "<FormSettings Version=\"4.0.0.0\">\n <FormSetting>\n  <FullName>Some.Form</FullName>\n  <X>10</X>\n  <Y>20</Y>\n  <Width>500</Width>\n  <Height>300</Height>\n  <WindowState>Maximized</WindowState>\n </FormSetting>\n</FormSettings>\n");
			var formSettings = NewFormSettings(new XmlSettingsStore(Path.Combine(folder, "settings.xml")));

			// GetAwaiter().GetResult() waits for the task and rethrows its exception unwrapped,
			// not inside an AggregateException.
			formSettings.LoadAsync(folder).GetAwaiter().GetResult();

			var setting = formSettings.GetFormSetting("Some.Form");
			// The old X, Y, Width and Height elements (10, 20, 500, 300) become one Rectangle.
			Assert.Equal(new Rectangle(10, 20, 500, 300), setting.DesktopBounds);
			Assert.Equal(FormWindowState.Maximized, setting.WindowState);
			// After a successful conversion the old file must be gone.
			Assert.False(File.Exists(oldFile));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void OldFormSettingsWithoutLineBreaksKeepEveryValue()
		{
			var oldFile = Path.GetTempFileName();
			// Holds the same values as the previous test, all on one line, so reading must not
			// depend on line breaks.
			File.WriteAllText(oldFile, "<FormSettings Version=\"4.0.0.0\"><FormSetting><FullName>Some.Form</FullName><X>10</X><Y>20</Y><Width>500</Width><Height>300</Height><WindowState>Maximized</WindowState></FormSetting></FormSettings>");
			var formSettings = NewFormSettings();

			formSettings.LoadC4Settings(oldFile);
			// The temp file is deleted before the asserts, so it is removed even when an assert
			// fails.
			File.Delete(oldFile);

			var setting = formSettings.GetFormSetting("Some.Form");
			Assert.Equal(new Rectangle(10, 20, 500, 300), setting.DesktopBounds);
			Assert.Equal(FormWindowState.Maximized, setting.WindowState);
		}

		[Fact]
		public void CommandsAreRoutedFromCallsAndToolbarClicks()
		{
			FormBase.FormSettings = NewFormSettings();
			using (var form = new CommandForm())
			{
				form.Show();
				UI.Pump(50);

				// A direct call has no tool, so the recorded tool is null and the tag is passed
				// through unchanged.
				form.PerformCommand("DoIt", "tag");
				Assert.Equal(("DoIt", (ToolBase)null, (object)"tag"), form.Performed.Single());

				// A toolbar click reaches the same routing, with the tool.
				var item = form.Controls.OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(i => i.Text == "DoIt");
				item.PerformClick();
				// Index 1, because the direct call above is entry 0; this time the tool is present
				// and its key is DoIt.
				Assert.Equal("DoIt", form.Performed[1].Key);
				Assert.Equal("DoIt", form.Performed[1].Tool.Key);

				// A handled BeforePerformingCommand stops the command.
				form.HandleBeforePerforming = true;
				// With the hook set to handled, the command is dropped and the count stays at 2.
				form.PerformCommand("DoIt");
				Assert.Equal(2, form.Performed.Count);
				form.Close();
			}

			// A form without toolbars still carries out the command.
			using (var plain = new PlainForm())
			{
				plain.PerformCommand("Anything");
				Assert.Equal(new[] { "Anything" }, plain.Performed);
			}
		}

		[Fact]
		public void ColourSchemeGoesToTheRegisteredToolbars()
		{
			FormBase.FormSettings = NewFormSettings();
			using (var form = new CommandForm())
			{
				form.Show();
				UI.Pump(50);
				// After Show, the form's toolbar uses ColorSchemes.Blue.
				Assert.Same(ColorSchemes.Blue, form.ToolbarsManager.ColorScheme);

				// Setting the form's scheme also sets the hot-track background of the toolbars to
				// the scheme's DarkDark colour.
				form.ColorScheme = ColorSchemes.Default;

				Assert.Same(ColorSchemes.Default, form.ToolbarsManager.ColorScheme);
				Assert.Equal(ColorSchemes.Default.DarkDark, form.ToolbarsManager.ToolbarSettings.HotTrackAppearance.BackColor);
				form.Close();
			}
		}

		[Fact]
		public void FadeMovesTheOpacityToTheTarget()
		{
			FormBase.FormSettings = NewFormSettings();
			// Fading must be on for Fade to change the opacity; the flag is static and stays false
			// for later tests.
			FormBase.FadingDisabled = false;
			using (var form = new PlainForm())
			{
				form.Show();
				form.Fade(10, 0.5m);
				// The opacity is compared within 0.001 of 0.5, not for exact equality.
				Assert.True(UI.PumpUntil(() => Math.Abs(form.Opacity - 0.5) < 0.001));
				// The fade's last tick keeps the target.
				UI.Pump(200);
				// Precision 3 compares both values rounded to three decimals, so 0.4996 counts as
				// 0.500.
				Assert.Equal(0.5, form.Opacity, 3);
				form.Close();
			}
		}

		[Fact]
		public void LocalizeTitlesTheFormAndItsControlsFromTheResources()
		{
			FormBase.FormSettings = NewFormSettings();
			using (var editor = new TextEditor())
			using (var zoomForm = new ZoomForm(editor))
			{
				// The expected title joins the form's resource text and the ProductName with " -
				// ".
				zoomForm.Localize();

				Assert.Equal(ZenlaNia.Resources.FormTexts.ZoomForm + " - " + zoomForm.ProductName, zoomForm.Text);
				// With searchAllChildren true, nested controls are searched too, and Single
				// requires exactly one control with this name.
				var cancelledButton = zoomForm.Controls.Find("cancelledButton", true).Single();
				Assert.Equal(ZenlaNia.Resources.ControlTexts.CancelButton, cancelledButton.Text);
			}
		}
	}
}
