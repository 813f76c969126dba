namespace ZenlaNia.Garvetro.Citations
{
	public enum StoryRangeType
	{
	}
}
