using System.Collections.Generic;
using System.Linq;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A marked region of a document at a location: the quads it covers on the pages.
	/// </summary>
	public class Annotation : GarvetroEntity
	{
		#region Constructors

		public Annotation(Location location)
		{
			Location = location;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The project's links that start or end on this annotation; none without a location.
		/// </summary>
		public IEnumerable<EntityLink> EntityLinks
		{
			get
			{
				var project = Location?.Project;
				if (project == null)
					return Enumerable.Empty<EntityLink>();

				return project.EntityLinks.Where(entityLink => entityLink.Source == this || entityLink.Target == this).ToList();
			}
		}

		public Location Location { get; }

		public List<Quad> Quads { get; set; } = new List<Quad>();

		public bool Visible { get; set; } = true;

		#endregion Properties
	}
}
