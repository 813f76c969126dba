namespace ZenlaNia.Garvetro.Citations
{
	public class CitationStyleNewerThanGarvetroVersionException
	{
	}
}
