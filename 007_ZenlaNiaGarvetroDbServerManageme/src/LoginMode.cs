namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Values 0 to 2 follow the order of the members below.
	/// </summary>
	public enum LoginMode
	{
		/// <summary>
		/// Specifies Windows Authentication Login only.
		/// </summary>
		WindowsOnly = 0,
		/// <summary>
		/// Specifies Sql Authentication Login only.
		/// </summary>
		SqlOnly = 1,
		/// <summary>
		/// Specifies mixed Windows/Sql authentication.
		/// </summary>
		Mixed = 2
	}
}
