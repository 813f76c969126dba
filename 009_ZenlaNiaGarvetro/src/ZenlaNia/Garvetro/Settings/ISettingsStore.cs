using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// Where settings are kept. A store holds sections (one per settings class) of each settings
	/// type; a section maps each value's name to the value written as an XML fragment.
	/// </summary>
	public interface ISettingsStore
	{
		IdentityType IdentityType { get; }

		/// <summary>
		/// Returns the values of the section, or an empty dictionary when the store has none.
		/// </summary>
		Task<IDictionary<string, string>> LoadAsync(string section, GarvetroSettingsType settingsType, CancellationToken cancellationToken);

		/// <summary>
		/// Replaces the values of the section; other sections in the store are kept.
		/// </summary>
		Task SaveAsync(string section, GarvetroSettingsType settingsType, IDictionary<string, string> values, CancellationToken cancellationToken);
	}
}
