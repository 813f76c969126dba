namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// What the user may do in a project, resolved from all its permissions.
	/// </summary>
	public enum ProjectPermissionResolved
	{
		None,
		ReadOnly,
		WriteAccess
	}
}
