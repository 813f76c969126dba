namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The colour scheme a project is shown in.
	/// </summary>
	public enum ColorSchemeIdentifier
	{
		Blue,
		Brown,
		Gray,
		Green,
		Red,
		Yellow
	}
}
