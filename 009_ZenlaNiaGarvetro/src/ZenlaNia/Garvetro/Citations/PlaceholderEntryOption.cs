namespace ZenlaNia.Garvetro.Citations
{
	public enum PlaceholderEntryOption
	{
	}
}
