namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the version of the SQL server.
    /// Used for backward compatibilities.
	/// </summary>
	public enum ServerVersion
    {
		/// <summary>
		/// Represents no or an unknown version.
		/// </summary>
		None,
		/// <summary>
		/// Represents SQL server 2008
		/// </summary>
		Sql2008,
		/// <summary>
		/// Represents SQL server 2008 R2
		/// </summary>
		Sql2008R2,
		/// <summary>
		/// Represents SQL server 2012
		/// </summary>
		Sql2012,
		/// <summary>
		/// Represents SQL server 2014
		/// </summary>
		Sql2014,
		/// <summary>
		/// Represents SQL server post 2014
		/// </summary>
		SqlPost2014,
		/// <summary>
		/// Represents Sql server 2016 and later
		/// </summary>
		Sql2016AndLater
	}
}
