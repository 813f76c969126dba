namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// The kind of settings a provider reads and writes; a store keeps each kind apart.
	/// </summary>
	public enum GarvetroSettingsType
	{
		Preference
	}
}
