namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A person (author, editor, ...) of a project: a full name as written, or last and first name.
	/// </summary>
	public class Person : GarvetroEntity
	{
		#region Constructors

		public Person(Project project, string lastName)
		{
			Project = project;
			LastName = lastName;
		}

		public Person(Project project, string lastName, string firstName)
			: this(project, lastName)
		{
			FirstName = firstName;
		}

		#endregion Constructors

		#region Properties

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public Project Project { get; }

		public string Suffix { get; set; }

		#endregion Properties

		#region Methods

		public override string ToString() => string.IsNullOrEmpty(FirstName) ? LastName : LastName + ", " + FirstName;

		#endregion Methods
	}
}
