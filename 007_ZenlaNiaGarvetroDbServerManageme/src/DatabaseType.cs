namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the type of a database.
	/// </summary>
	public enum DatabaseType
	{
		/// <summary>
		/// Represents a real Garvetro database.
		/// </summary>
		GarvetroDb = 1,
		/// <summary>
		/// Represents a Garvetro compatible database.
		/// </summary>
		GarvetroCompatibleDb = 2,
		/// <summary>
		/// Represents a not Garvetro compatible database that cannot be used for Garvetro projects.
		/// </summary>
		NotGarvetroCompatibleDb = 3,
		/// <summary>
		/// Represents an undefined database type.
		/// </summary>
		Undefined = 4
	}
}
