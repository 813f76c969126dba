namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// How entities read from serialized data are made.
	/// </summary>
	public enum GarvetroEntityCloneOption
	{
		None,
		AsReadOnly,
		UniqueDataStoreReference
	}
}
