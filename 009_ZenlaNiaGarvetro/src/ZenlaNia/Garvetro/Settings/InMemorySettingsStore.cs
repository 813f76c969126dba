/*
 * Keeps settings sections in a dictionary for the life of the process, copying values on the way
 * in and on the way out. Callers therefore never share a dictionary with the store. Every access
 * is under a lock on the section map.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// Keeps the settings for the life of the process only.
	/// </summary>
	public class InMemorySettingsStore : ISettingsStore
	{
		#region Fields

		/// <summary>
		/// Keyed by section name together with settings type, so one name under two types is stored
		/// as two separate sections.
		/// </summary>
		readonly Dictionary<(string, GarvetroSettingsType), Dictionary<string, string>> _sections = new Dictionary<(string, GarvetroSettingsType), Dictionary<string, string>>();

		#endregion Fields

		#region Constructors

		public InMemorySettingsStore(IdentityType identityType)
		{
			IdentityType = identityType;
		}

		#endregion Constructors

		#region Properties

		public IdentityType IdentityType { get; }

		#endregion Properties

		#region Methods

		public Task<IDictionary<string, string>> LoadAsync(string section, GarvetroSettingsType settingsType, CancellationToken cancellationToken)
		{
			lock (_sections)
			{
				_sections.TryGetValue((section, settingsType), out var values);
				// A missing section gives an empty dictionary. An existing one is returned as a
				// copy, so changes made by the caller do not reach the store.
				return Task.FromResult<IDictionary<string, string>>(values == null ? new Dictionary<string, string>() : new Dictionary<string, string>(values));
			}
		}

		public Task SaveAsync(string section, GarvetroSettingsType settingsType, IDictionary<string, string> values, CancellationToken cancellationToken)
		{
			cancellationToken.ThrowIfCancellationRequested();
			lock (_sections)
			{
				// Replaces the whole section instead of merging into it; keys left out of values
				// are gone after the save.
				_sections[(section, settingsType)] = new Dictionary<string, string>(values);
			}
			return Task.CompletedTask;
		}

		#endregion Methods
	}
}
