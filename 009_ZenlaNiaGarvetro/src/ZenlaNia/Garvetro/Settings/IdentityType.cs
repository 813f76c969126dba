namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// Whose settings a store holds.
	/// </summary>
	public enum IdentityType
	{
		User
	}
}
