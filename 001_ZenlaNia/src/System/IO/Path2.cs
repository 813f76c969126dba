namespace System.IO
{
	/// <summary>
	/// File system look-ups that give an empty result instead of failing.
	/// </summary>
	public static class Path2
	{
		/// <summary>
		/// The name with each character that a file name may not hold replaced by an underscore.
		/// </summary>
		public static string GetValidFileName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return name;

			var invalid = Path.GetInvalidFileNameChars();
			var characters = name.ToCharArray();
			for (var i = 0; i < characters.Length; i++)
			{
				if (Array.IndexOf(invalid, characters[i]) >= 0)
					characters[i] = '_';
			}
			return new string(characters);
		}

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
