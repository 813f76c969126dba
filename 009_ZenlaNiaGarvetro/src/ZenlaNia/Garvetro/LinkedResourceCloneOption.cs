namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// How linked resources are cloned with their entity.
	/// </summary>
	public enum LinkedResourceCloneOption
	{
		None,
		CloneFromOutsideCollectionOnly
	}
}
