/*
 * Holds a periodical's name and ISSN. Only the JsonProperty members are serialized, so Project is
 * never written.
 */
using Newtonsoft.Json;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A journal or newspaper that references appeared in.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class Periodical : GarvetroEntity
	{
		#region Constructors

		/// <summary>
		/// Used only by JSON deserialization. Project then stays null.
		/// </summary>
		[JsonConstructor]
		Periodical()
		{
		}

		public Periodical(Project project, string name)
		{
			Project = project;
			Name = name;
		}

		#endregion Constructors

		#region Properties

		[JsonProperty]
		public string Issn { get; set; }

		[JsonProperty]
		public string Name { get; set; }

		public Project Project { get; private set; }

		#endregion Properties

		#region Methods

		public override string ToString() => Name;

		#endregion Methods
	}
}
