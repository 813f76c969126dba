/*
 * Keeps per-form settings in a dictionary keyed by each setting's full name and stored through the
 * base settings class. LoadAsync reads a c5-FormSettings.convert file, if present, by pointing the
 * provider's local store at it. Otherwise it parses a FormSettings.convert XML file entry by
 * entry. Either imported file is then saved and deleted; with neither, settings load from the
 * provider as usual.
 */
using ZenlaNia.Garvetro.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;

namespace ZenlaNia.Controls
{
	public class FormSettings : GarvetroSettingsBase
	{
		#region Constructors

		public FormSettings(GarvetroSettingsProvider provider) : base(provider)
		{
			Provider = provider;
		}

		#endregion Constructors

		#region Properties

		[DataMember]
		internal Dictionary<string, FormSetting> Settings
		{
			get => GetValueOrCreateInstance<Dictionary<string, FormSetting>>();
			private set => SetValue(value);
		}

		public GarvetroSettingsProvider Provider { get; private set; }

		#endregion Properties

		#region Methods

		public void AddOrUpdateFormSetting(FormSetting setting)
		{
			// Keyed by FullName, so a setting whose name is already present replaces the earlier
			// one.
			Settings[setting.FullName] = setting;
		}

		public void ClearFormSettings()
		{
			Settings.Clear();
		}

		public FormSetting GetFormSetting(string name)
		{
			if (Settings.TryGetValue(name, out var setting))
				return setting;

			return null;
		}

		public async Task LoadAsync(string settingsFolderPath)
		{
			var c5FormSettingsPath = Path.Combine(settingsFolderPath, "c5-FormSettings.convert");
			var c4FormSettingsPath = Path.Combine(settingsFolderPath, "FormSettings.convert");

			// When both files exist, the c5 file wins and the other one is left in place.
			if (File.Exists(c5FormSettingsPath)) // Load C5 settings c5-FormSettings.convert
			{
				await LoadC5Settings(c5FormSettingsPath);
				await SaveAsync();
				// Deleting only after the save keeps this file from being imported again on a
				// later LoadAsync.
				File.Delete(c5FormSettingsPath);
			}
			else if (File.Exists(c4FormSettingsPath)) // Load C4 settings FormSettings.convert
			{
				LoadC4Settings(c4FormSettingsPath);
				await SaveAsync();
				File.Delete(c4FormSettingsPath);
			}
			else
			{
				await base.LoadAsync();
			}
		}

		public void LoadC4Settings(string path)
		{
			try
			{
				if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
				// Replaced rather than cleared, so entries loaded before this call are discarded.
				Settings = new();

				var readSettings = new XmlReaderSettings
				{
					DtdProcessing = DtdProcessing.Prohibit
				};

				using(var reader = XmlReader.Create(path, readSettings))
				{
					reader.MoveToContent();

					var swvrsn = new Version(0, 0, 0, 0);
					reader.MoveToFirstAttribute();
					// The root element's first attribute gives the version passed to each
					// FormSetting.LoadXml; a malformed string throws into the catch below.
					swvrsn = new Version(reader.ReadContentAsString());
					reader.MoveToElement();

					while (reader.ReadToFollowing("FormSetting"))
					{
						using (var subtreeReader = reader.ReadSubtree())
						{
							var setting = new FormSetting();
							setting.LoadXml(subtreeReader, swvrsn);
							// Add throws on a repeated FullName, which stops reading and keeps the
							// entries added so far.
							Settings.Add(setting.FullName, setting);
						}
					}
				}
			}
			catch (Exception exception)
			{
				ApplicationInsights.Telemetry.TrackException(exception);
			}
		}

		private async Task LoadC5Settings(string filePath)
		{
			var existingStore = Provider.LocalStore;

			try
			{
				// The provider points at the c5 file only while base.LoadAsync runs; finally
				// restores the original store even when loading throws.
				Provider.LocalStore = new XmlSettingsStore(filePath);
				await base.LoadAsync();

				// Since the Shell settings are no longer supported, we need to remove them
				Settings.Remove("ZenlaNia.Garvetro.Shell.StartForm");
			}
			finally
			{
				Provider.LocalStore = existingStore;
			}
		}

		#endregion Methods
	}
}
