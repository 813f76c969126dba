namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Where a project is kept: a file on this computer, or a database server (names as in the resources, File and Server for the same values).
	/// </summary>
	public enum ProjectType
	{
		DesktopSQLite,
		DesktopSqlServer,
		DesktopCloud,
		File = DesktopSQLite,
		Server = DesktopSqlServer
	}
}
