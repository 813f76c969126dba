namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// What the user may do in a project, resolved from all its permissions. The word processor
	/// names write access Editable.
	/// </summary>
	public enum ProjectPermissionResolved
	{
		None,
		ReadOnly,
		WriteAccess,
		Editable = WriteAccess
	}
}
