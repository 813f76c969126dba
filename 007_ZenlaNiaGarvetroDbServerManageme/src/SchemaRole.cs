namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the targeted Garvetro schema roles.
	/// </summary>
	public enum SchemaRole
	{
		/// <summary>
		/// Gives the ability to perform all tasks on the schema.
		/// </summary>
		Manager,
		/// <summary>
		/// Gives the ability to read and write the schema.
		/// </summary>
		Author,
		/// <summary>
		/// Gives the ability to read the schema.
		/// </summary>
		Reader,
		/// <summary>
		/// Represents empty or undefined schema role
		/// </summary>
		None
	}
}
