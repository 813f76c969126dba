namespace ZenlaNia.Garvetro.Citations
{
	public enum PlaceholderEntryPropertyType
	{
	}
}
