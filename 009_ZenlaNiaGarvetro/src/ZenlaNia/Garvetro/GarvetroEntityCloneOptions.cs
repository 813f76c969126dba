namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// How an entity is cloned into another project.
	/// </summary>
	public enum GarvetroEntityCloneOptions
	{
		None,
		RetainOriginalId
	}
}
