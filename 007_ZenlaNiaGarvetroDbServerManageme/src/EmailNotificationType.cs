namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the email notification types.
	/// </summary>
	public enum EmailNotificationType
	{
		/// <summary>
		/// Represents no email notification.
		/// </summary>
		None,
		/// <summary>
		/// Represents only error email notification.
		/// </summary>
		Error,
		/// <summary>
		/// Represents always email notification.
		/// </summary>
		Always
	}
}
