using System;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A citation style was written for a newer version of the program than this one.
	/// </summary>
	public class CitationStyleNewerThanGarvetroVersionException : Exception
	{
		public CitationStyleNewerThanGarvetroVersionException(string name, Version schemaVersion)
			: base($"The citation style '{name}' needs version {schemaVersion} of the program.")
		{
			Name = name;
			SchemaVersion = schemaVersion;
		}

		public string Name { get; }

		public Version SchemaVersion { get; }
	}
}
