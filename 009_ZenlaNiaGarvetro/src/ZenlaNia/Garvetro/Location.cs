namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A place where a document of the project is found (e.g. a PDF file).
	/// </summary>
	public class Location : GarvetroEntity
	{
		#region Constructors

		public Location(Project project)
		{
			Project = project;
		}

		#endregion Constructors

		#region Properties

		public GarvetroEntityCollection<Annotation> Annotations { get; } = new GarvetroEntityCollection<Annotation>();

		public Project Project { get; }

		#endregion Properties
	}
}
