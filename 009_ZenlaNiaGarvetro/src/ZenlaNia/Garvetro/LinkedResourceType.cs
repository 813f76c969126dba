namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// What a linked resource points to.
	/// </summary>
	public enum LinkedResourceType
	{
		None,
		Uri,
		FileName,
		Document,
		Image,
		Bitmap,
		Srcx
	}
}
