namespace ZenlaNia.Garvetro.Citations
{
	public class PlaceholderEntryPropertyChangedEventArgs
	{
	}
}
