/*
 * Holds a project person's name parts. FullName joins the non-empty parts with spaces, and
 * ToString gives the "Last, First" form.
 */
using System.Linq;
using Newtonsoft.Json;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A person (author, editor, ...) of a project: a full name as written, or last and first name.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class Person : GarvetroEntity
	{
		#region Constructors

		[JsonConstructor]
		Person()
		{
		}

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

		[JsonProperty]
		public string FirstName { get; set; }

		[JsonProperty]
		public string LastName { get; set; }

		public Project Project { get; private set; }

		[JsonProperty]
		public string Suffix { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// First "Ada", last "Lovelace" and no suffix give "Ada Lovelace". Empty parts add no extra
		/// spaces.
		/// </summary>
		public override string FullName => string.Join(" ", new[] { FirstName, LastName, Suffix }.Where(part => !string.IsNullOrEmpty(part)));

		/// <summary>
		/// Falls back to the last name alone when there is no first name, e.g. "Lovelace".
		/// </summary>
		public override string ToString() => string.IsNullOrEmpty(FirstName) ? LastName : LastName + ", " + FirstName;

		#endregion Methods
	}
}
