/*
 * Exercises GarvetroSettingsBase with GarvetroSettingsProvider over XML-file and in-memory stores.
 * Small settings classes mimic the program's two styles: collections created on first read, and
 * named values with DefaultValue attributes. Tests cover round trips through a file, several
 * classes sharing one file, loading from a swapped store, how Load merges with values already set,
 * and defaults before anything is stored. Each test gets its own temporary folder, deleted in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;
using ZenlaNia.Garvetro.Settings;

namespace ZenlaNia.Garvetro.Tests
{
	public class SettingsTests : IDisposable
	{
		public class Bounds
		{
			public string Name { get; set; }
			public int Width { get; set; }
		}

		// Shaped like the program's settings classes: a dictionary created on first read, and a plain value.
		class WindowSettings : GarvetroSettingsBase
		{
			public WindowSettings(GarvetroSettingsProvider provider) : base(provider) { }

			public Dictionary<string, Bounds> Windows
			{
				// If nothing was stored, a new empty dictionary is returned, so callers can index
				// into it without a null check.
				get => GetValueOrCreateInstance<Dictionary<string, Bounds>>();
				set => SetValue(value);
			}

			/// <summary>
			/// Read-only, so Panes changes only by filling the instance it returns.
			/// </summary>
			public Dictionary<string, Bounds> Panes => GetValueOrCreateInstance<Dictionary<string, Bounds>>();
		}

		// Shaped like the add-in's settings: named values with their defaults.
		class EngineSettings : GarvetroSettingsBase
		{
			public EngineSettings(GarvetroSettingsProvider provider) : base(provider) { }

			[System.ComponentModel.DefaultValue(true)]
			public bool ShowPane
			{
				// Until a value is set or loaded, the DefaultValue attribute supplies the result.
				get => GetValue<bool>(nameof(ShowPane));
				set => SetValue(value);
			}

			[System.ComponentModel.DefaultValue(DayOfWeek.Friday)]
			public DayOfWeek Day
			{
				get => GetValue<DayOfWeek>(nameof(Day));
				set => SetValue(value);
			}

			public string Path
			{
				get => GetValue<string>(nameof(Path));
				set => SetValue(value);
			}
		}

		class OtherSettings : GarvetroSettingsBase
		{
			public OtherSettings(GarvetroSettingsProvider provider) : base(provider) { }

			public List<string> Names => GetValueOrCreateInstance<List<string>>();
		}

		/// <summary>
		/// xUnit creates one instance per test, so each test writes into its own folder.
		/// </summary>
		readonly string _folder = Path.Combine(Path.GetTempPath(), "garvetro-settings-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// The delete is recursive because the tests leave XML files inside the folder.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Each call builds a new provider, so reading back through it sees only what reached the
		/// file.
		/// </summary>
		static GarvetroSettingsProvider XmlProvider(string path) => new GarvetroSettingsProvider(new XmlSettingsStore(path), GarvetroSettingsType.Preference);

		[Fact]
		public async Task ValueSavedToXmlFile_IsReadBackByNewProvider_AndMissingValueIsCreated()
		{
			var path = Path.Combine(_folder, "settings.xml");
			var settings = new WindowSettings(XmlProvider(path));
			await settings.LoadAsync();
			settings.Windows["Main"] = new Bounds { Name = "Main", Width = 640 };
			await settings.SaveAsync();

			// The dictionary key is in the file, showing SaveAsync wrote through to disk.
			Assert.Contains("Main", File.ReadAllText(path));

			var reloaded = new WindowSettings(XmlProvider(path));
			await reloaded.LoadAsync();
			Assert.Equal(640, reloaded.Windows["Main"].Width);

			// Panes was never stored: it comes as a new instance, and what is put into it is saved.
			Assert.Empty(reloaded.Panes);
			reloaded.Panes["Left"] = new Bounds { Width = 200 };
			await reloaded.SaveAsync();

			var third = new WindowSettings(XmlProvider(path));
			await third.LoadAsync();
			Assert.Equal(200, third.Panes["Left"].Width);
			Assert.Equal(640, third.Windows["Main"].Width);
		}

		[Fact]
		public async Task SavingOneSettingsClass_KeepsTheOtherClassesInTheSameFile()
		{
			var path = Path.Combine(_folder, "settings.xml");
			var other = new OtherSettings(XmlProvider(path));
			other.Names.Add("kept");
			// The folder does not exist yet, and this save creates it along with the file.
			await other.SaveAsync();

			var windows = new WindowSettings(XmlProvider(path));
			windows.Windows["Main"] = new Bounds { Width = 1 };
			await windows.SaveAsync();

			var reloaded = new OtherSettings(XmlProvider(path));
			await reloaded.LoadAsync();
			Assert.Equal(new[] { "kept" }, reloaded.Names);
			// Each settings class is one Section element under the root, so the second save added
			// a section beside the first.
			Assert.Equal(2, XDocument.Load(path).Root.Elements("Section").Count());
		}

		[Fact]
		public async Task SwappedStore_LoadsFromTheOldFileAndSavesToTheCurrentStore()
		{
			// The way an older settings file is taken over: load with the old file as store, put the
			// current store back, save.
			var oldPath = Path.Combine(_folder, "old.xml");
			var old = new WindowSettings(XmlProvider(oldPath));
			old.Windows["Main"] = new Bounds { Width = 300 };
			await old.SaveAsync();

			var current = new InMemorySettingsStore(IdentityType.User);
			var provider = new GarvetroSettingsProvider(current, GarvetroSettingsType.Preference);
			var settings = new WindowSettings(provider);
			// LocalStore can be replaced between calls, and LoadAsync reads from whichever store
			// is set at that moment.
			provider.LocalStore = new XmlSettingsStore(oldPath);
			await settings.LoadAsync();
			provider.LocalStore = current;
			// SaveAsync writes to the restored store, so the old file's values end up in it.
			await settings.SaveAsync();

			var again = new WindowSettings(new GarvetroSettingsProvider(current, GarvetroSettingsType.Preference));
			await again.LoadAsync();
			Assert.Equal(300, again.Windows["Main"].Width);
		}

		[Fact]
		public async Task Load_ReplacesStoredValues_AndKeepsValuesTheStoreLacks()
		{
			var store = new InMemorySettingsStore(IdentityType.User);
			var saved = new WindowSettings(new GarvetroSettingsProvider(store, GarvetroSettingsType.Preference));
			saved.Windows = new Dictionary<string, Bounds> { ["Main"] = new Bounds { Width = 5 } };
			await saved.SaveAsync();

			var settings = new WindowSettings(new GarvetroSettingsProvider(store, GarvetroSettingsType.Preference));
			settings.Windows["Main"] = new Bounds { Width = 9 };
			settings.Panes["Left"] = new Bounds { Width = 7 };
			// Load replaces Windows with the stored dictionary but leaves Panes, which the store
			// lacks, untouched.
			await settings.LoadAsync();

			Assert.Equal(5, settings.Windows["Main"].Width);
			Assert.Equal(7, settings.Panes["Left"].Width);
		}

		[Fact]
		public void NamedValuesFallBackToTheirDefaultUntilSetAndStored()
		{
			var path = System.IO.Path.Combine(_folder, "engine.xml");
			var settings = new EngineSettings(XmlProvider(path));
			Assert.True(settings.ShowPane);
			Assert.Equal(DayOfWeek.Friday, settings.Day);
			Assert.Null(settings.Path);

			settings.ShowPane = false;
			settings.Day = DayOfWeek.Monday;
			settings.SaveAsync().Wait();

			var reloaded = new EngineSettings(XmlProvider(path));
			reloaded.LoadAsync().Wait();
			Assert.False(reloaded.ShowPane);
			Assert.Equal(DayOfWeek.Monday, reloaded.Day);
		}
	}
}
