using System.Globalization;
using ZenlaNia.Collections;

namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// The program's general settings: the language of its user interface and the projects the user knows.
	/// </summary>
	public class GeneralSettings
	{
		#region Properties

		public NotificationCollection<KnownProject> KnownProjects { get; } = new NotificationCollection<KnownProject>();

		public CultureInfo UICulture { get; set; } = CultureInfo.CurrentUICulture;

		#endregion Properties
	}
}
