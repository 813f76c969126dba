using System.IO;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Where the desktop program keeps its data on this computer.
	/// </summary>
	public class DesktopEngineConfiguration
	{
		#region Properties

		public string UserDataFolder { get; set; } = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Garvetro");

		#endregion Properties
	}
}
