namespace ZenlaNia.Garvetro
{
	public enum TextFormat
	{
		Rtf,
		Text
	}
}
