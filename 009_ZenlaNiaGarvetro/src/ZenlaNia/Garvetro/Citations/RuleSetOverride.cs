namespace ZenlaNia.Garvetro.Citations
{
	public enum RuleSetOverride
	{
	}
}
