namespace ZenlaNia.Garvetro.Citations
{
	public class PreviewCompositionOptions
	{
	}
}
