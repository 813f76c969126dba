using ZenlaNia.Collections;

namespace ZenlaNia.Garvetro
{
	public class Project
	{
		#region Properties

		public DesktopProjectConfiguration DesktopProjectConfiguration { get; } = new DesktopProjectConfiguration();

		/// <summary>
		/// All links between the project's entities.
		/// </summary>
		public NotificationCollection<EntityLink> EntityLinks { get; } = new NotificationCollection<EntityLink>();

		#endregion Properties
	}
}
