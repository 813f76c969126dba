using System;

namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the targeted SQL database roles.
	/// </summary>
	[Flags]
	public enum DatabaseRole
	{
		/// <summary>
		/// Gives the ability to the user to perform all database activities in the SQL
		/// Database database. The database owner cannot be refused any database permission
		/// or be removed from the db_owner fixed database role.
		/// </summary>
		DbOwner = 0b00000001,
		/// <summary>
		/// Gives the ability to the user to add or remove another users in the database
		/// and manage permissions. Also you can add or remove database users from a database
		/// role and send feedbacks notifications.
		/// </summary>
		UserManager = 0b0000000010,
		/// <summary>
		/// Gives the ability to the user to add new users to project site.
		/// </summary>
		ProjectCreator = 0b0000000100,
		/// <summary>
		/// Represents a database user with limited access rights.
		/// </summary>
		User = 0b0000001000,
		/// <summary>
		/// Represents the targeted Azure SQL database roles.
		/// </summary>
		AzureSecurityAdmin = 0b0000010000,
		/// <summary>
		/// Administrator is a role of users which are specified by account provisioning.
		/// Administrator are permitted to create and manage other users for a COSM/Garvetro
		/// team server database.
		/// </summary>
		Administrator = 0b0000100000,
		/// <summary>
		/// Gives the ability to the user to manage native SQL logins.
		/// </summary>
		LoginManager = 0b0001000000,
		/// <summary>
		/// Gives the ability to the user to create new Garvetro databases.
		/// </summary>
		DbManager = 0b0010000000
	}
}
