/*
 * Holds a publisher's name for JSON serialization. Project is never written, because only
 * JsonProperty members are serialized.
 */
using Newtonsoft.Json;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A publisher of references.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class Publisher : GarvetroEntity
	{
		#region Constructors

		/// <summary>
		/// Used only by JSON deserialization. Project then stays null.
		/// </summary>
		[JsonConstructor]
		Publisher()
		{
		}

		public Publisher(Project project, string name)
		{
			Project = project;
			Name = name;
		}

		#endregion Constructors

		#region Properties

		[JsonProperty]
		public string Name { get; set; }

		public Project Project { get; private set; }

		#endregion Properties

		#region Methods

		public override string ToString() => Name;

		#endregion Methods
	}
}
