using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// Reads and writes one type of settings through its local store. The store can be swapped,
	/// e.g. to read an older settings file, and later loads and saves go to the new one.
	/// </summary>
	public class GarvetroSettingsProvider
	{
		#region Constructors

		public GarvetroSettingsProvider(ISettingsStore localStore, GarvetroSettingsType settingsType)
		{
			LocalStore = localStore;
			SettingsType = settingsType;
		}

		#endregion Constructors

		#region Properties

		public ISettingsStore LocalStore { get; set; }

		public GarvetroSettingsType SettingsType { get; }

		#endregion Properties

		#region Methods

		internal Task<IDictionary<string, string>> LoadAsync(string section, CancellationToken cancellationToken)
		{
			return LocalStore.LoadAsync(section, SettingsType, cancellationToken);
		}

		internal Task SaveAsync(string section, IDictionary<string, string> values, CancellationToken cancellationToken)
		{
			return LocalStore.SaveAsync(section, SettingsType, values, cancellationToken);
		}

		#endregion Methods
	}
}
