namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the state of a database.
	/// </summary>
	public enum DatabaseState
	{
		/// <summary>
		/// Represents the state of a valid and existing database.
		/// </summary>
		Normal,
		/// <summary>
		/// Represents the state of an unknown or non existing database.
		/// </summary>
		NotExist,
		/// <summary>
		/// Represents the state of an unsupported database.
		/// </summary>
		NotSupported
	}
}
