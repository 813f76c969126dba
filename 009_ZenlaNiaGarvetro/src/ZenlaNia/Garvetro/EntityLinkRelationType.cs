namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// How the source of an entity link relates to its target.
	/// </summary>
	public enum EntityLinkRelationType
	{
		DependsOn,
		Confirms,
		Contradicts,
		Describes,
		Summarizes
	}
}
