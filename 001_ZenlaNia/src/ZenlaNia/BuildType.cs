namespace ZenlaNia
{
	/// <summary>
	/// The kind of build the program is (see <see cref="Environment.Build"/>).
	/// </summary>
	public enum BuildType
	{
		Release,
		Alpha,
		Beta
	}
}
