using System;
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

		/// <summary>
		/// The id of the annotation's location, as stored with the annotation.
		/// </summary>
		public Guid? DataContractLocationId => Location?.Id;

		public Location Location { get; }

		public List<Quad> Quads { get; set; } = new List<Quad>();

		public bool Visible { get; set; } = true;

		#endregion Properties

		#region Methods

		/// <summary>
		/// A copy at another location (e.g. the same document in another project).
		/// </summary>
		public Annotation Clone(Location location, GarvetroEntityCloneOptions options)
		{
			var clone = new Annotation(location) { Quads = new List<Quad>(Quads), Visible = Visible };
			clone.StaticIds = StaticIds.Count > 0 ? StaticIds.ToList() : new List<Guid> { Id };
			if (options != null && !options.CreateNewId)
				clone.Id = Id;
			return clone;
		}

		#endregion Methods
	}
}
