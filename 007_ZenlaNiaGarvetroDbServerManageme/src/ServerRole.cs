using System;

namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the targeted SQL user roles.
	/// </summary>
	[Flags]
	public enum ServerRole
	{
		/// <summary>
		/// Gives the ability to create sysadmin.
		/// </summary>
		SysAdmin = 0b0001,
		/// <summary>
		/// Gives the ability to manage SQL server accounts.
		/// </summary>
		SecurityAdmin = 0b0010,
		/// <summary>
		/// Gives the ability to the user to create new DBs.
		/// </summary>
		DbCreator = 0b0100,
		/// <summary>
		/// Gives the ability to the user to perform a minimal server administration.
		/// Each SQL Server login belongs to the public server role.
		/// </summary>
		Public = 0b1000
	}
}
