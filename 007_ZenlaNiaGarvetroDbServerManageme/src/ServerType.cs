namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the types of the servers.
	/// </summary>
	public enum ServerType
    {
		/// <summary>
		/// Represents a local installed SQL server
		/// </summary>
		LocalSqlServer,
		/// <summary>
		/// Represents a Azure online SQL server
		/// </summary>
		AzureSqlServer,
		/// <summary>
		/// Represents a not authenticatable SQL Server connect.
		/// </summary>
		NotAuthenticateServer,
		/// <summary>
		/// Represents an unknown SQL Server type.
		/// </summary>
		Unknown
    }
}
