namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A placeholder that stands in a document.
	/// </summary>
	public class WordPlaceholder : Placeholder
	{
	}
}
