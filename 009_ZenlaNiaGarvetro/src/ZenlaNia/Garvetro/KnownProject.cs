namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A project the user has opened before: how to reach it (the file path or server connection)
	/// and how it is shown.
	/// </summary>
	public class KnownProject
	{
		#region Properties

		public ColorSchemeIdentifier ColorSchemeIdentifier { get; set; }

		/// <summary>
		/// The project's file path, or the server and database of a server project.
		/// </summary>
		public string ConnectionIdentifier { get; set; }

		public string ConnectionString { get; set; }

		public string Name { get; set; }

		public ProjectType ProjectType { get; set; }

		#endregion Properties

		#region Methods

		public override string ToString() => Name ?? string.Empty;

		#endregion Methods
	}
}
