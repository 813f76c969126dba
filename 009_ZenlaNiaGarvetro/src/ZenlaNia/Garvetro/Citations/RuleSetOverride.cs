namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Which rule set formats a citation entry: the one its place asks for, or another.
	/// </summary>
	public enum RuleSetOverride
	{
		Default,
		InTextCitation,
		Footnote,
		Bibliography
	}
}
