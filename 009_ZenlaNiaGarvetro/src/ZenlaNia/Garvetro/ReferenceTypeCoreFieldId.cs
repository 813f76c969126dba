namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The fields that belong to a reference type's core.
	/// </summary>
	public enum ReferenceTypeCoreFieldId
	{
		Pages
	}
}
