/*
 * Holds the project's permissions, created once with the configuration.
 */
namespace ZenlaNia.Garvetro
{
	public class DesktopProjectConfiguration
	{
		#region Properties

		public ProjectPermissions Permissions { get; } = new ProjectPermissions();

		#endregion Properties
	}
}
