namespace System.IO
{
	/// <summary>
	/// File system look-ups that give an empty result instead of failing.
	/// </summary>
	public static class Path2
	{
		/// <summary>
		/// The files of the directory that match the pattern; none if the directory does not exist or
		/// cannot be read.
		/// </summary>
		public static FileInfo[] GetFilesSafe(DirectoryInfo directory, string searchPattern)
		{
			try
			{
				return directory != null && directory.Exists ? directory.GetFiles(searchPattern) : new FileInfo[0];
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is Security.SecurityException)
			{
				return new FileInfo[0];
			}
		}
	}
}
