namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Who locked a placeholder against changes by others.
	/// </summary>
	public class AuthorLock
	{
		public AuthorLock(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
