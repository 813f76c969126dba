namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A group that references are sorted into.
	/// </summary>
	public class Group : GarvetroEntity
	{
		#region Constructors

		public Group(Project project, string name)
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
