using System;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Reports which of a project's settings changed.
	/// </summary>
	public class ProjectSettingsEventArgs : EventArgs
	{
		public ProjectSettingsEventArgs(ProjectSettingsType projectSettingsType)
		{
			ProjectSettingsType = projectSettingsType;
		}

		public ProjectSettingsType ProjectSettingsType { get; }
	}
}
