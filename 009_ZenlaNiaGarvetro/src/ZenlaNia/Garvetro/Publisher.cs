namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A publisher of references.
	/// </summary>
	public class Publisher : GarvetroEntity
	{
		#region Constructors

		public Publisher(Project project, string name)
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
