namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents Garvetro database schema type.
	/// Two types available: The Garvetro management schema and project schemas.
	/// </summary>
	public enum SchemaType
	{
		/// <summary>
		/// This is the Garvetro management schema.
		/// </summary>
		GarvetroSchema = 1,
		/// <summary>
		/// The user selected project schema.
		/// </summary>
		ProjectSchema = 2
	}
}
