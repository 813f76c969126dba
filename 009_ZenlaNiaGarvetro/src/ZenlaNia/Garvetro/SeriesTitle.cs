namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The title of a series that references belong to.
	/// </summary>
	public class SeriesTitle : GarvetroEntity
	{
		#region Constructors

		public SeriesTitle(Project project, string name)
		{
			Project = project;
			Name = name;
		}

		#endregion Constructors

		#region Properties

		public string Name { get; set; }

		public Project Project { get; }

		#endregion Properties

		#region Methods

		public override string ToString() => Name;

		#endregion Methods
	}
}
