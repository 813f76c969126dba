namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A keyword that references and knowledge items are tagged with.
	/// </summary>
	public class Keyword : GarvetroEntity
	{
		#region Constructors

		public Keyword(Project project, string name)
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
