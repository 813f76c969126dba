namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// The engine's settings, by group.
	/// </summary>
	public class GarvetroEngineSettings
	{
		#region Properties

		public GeneralSettings General { get; } = new GeneralSettings();

		#endregion Properties
	}
}
