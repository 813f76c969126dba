namespace ZenlaNia.Garvetro.DbServer.Management
{
	/// <summary>
	/// Represents the login type.
	/// </summary>
	public enum LoginType
	{
		/// <summary>
		/// SQL login.
		/// </summary>
		SqlLogin,
		/// <summary>
		/// Windows login.
		/// </summary>
		WindowsLogin,
		/// <summary>
		/// Windows group.
		/// </summary>
		WindowsGroup,
		/// <summary>
		/// Server role.
		/// </summary>
		ServerRole,
		/// <summary>
		/// Certificate mapped login.
		/// </summary>
		CertificateMappedLogin,
		/// <summary>
		/// Asymmetric key mapped login.
		/// </summary>
		AsymmetricKeyMappedLogin,
		/// <summary>
		/// Undefined login.
		/// </summary>
		Undefined
	}
}
