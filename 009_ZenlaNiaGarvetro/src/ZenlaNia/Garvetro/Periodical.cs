namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A journal or newspaper that references appeared in.
	/// </summary>
	public class Periodical : GarvetroEntity
	{
		#region Constructors

		public Periodical(Project project, string name)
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
