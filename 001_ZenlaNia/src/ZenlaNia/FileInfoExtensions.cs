using System.IO;

namespace ZenlaNia
{
	/// <summary>
	/// Tries out file access before a longer operation uses the file, so that a missing, locked or
	/// write-protected file fails at once with the file system's exception.
	/// </summary>
	public static class FileInfoExtensions
	{
		/// <summary>
		/// Opens the file for reading and closes it again.
		/// </summary>
		/// <exception cref="FileNotFoundException">The file does not exist.</exception>
		/// <exception cref="IOException">The file is locked by another process.</exception>
		/// <exception cref="System.UnauthorizedAccessException">The file cannot be read.</exception>
		public static void TryRead(this FileInfo fileInfo)
		{
			using (fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
			}
		}

		/// <summary>
		/// Opens an existing file for writing without changing it, or creates the file and deletes it again.
		/// </summary>
		/// <exception cref="DirectoryNotFoundException">The folder does not exist.</exception>
		/// <exception cref="IOException">The file is locked by another process.</exception>
		/// <exception cref="System.UnauthorizedAccessException">The file or folder cannot be written.</exception>
		public static void TryWrite(this FileInfo fileInfo)
		{
			fileInfo.Refresh();
			if (fileInfo.Exists)
			{
				using (fileInfo.Open(FileMode.Open, FileAccess.Write, FileShare.None))
				{
				}
			}
			else
			{
				using (fileInfo.Open(FileMode.CreateNew, FileAccess.Write, FileShare.None))
				{
				}
				fileInfo.Delete();
			}
		}
	}
}
