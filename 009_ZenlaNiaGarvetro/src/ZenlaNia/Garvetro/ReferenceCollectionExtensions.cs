using System.Collections.Generic;
using System.Linq;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Look-ups and copies of a project's references.
	/// </summary>
	public static class ReferenceCollectionExtensions
	{
		#region Methods

		/// <summary>
		/// Clones each reference into the target project (see <see cref="Reference.Clone"/>).
		/// </summary>
		public static IEnumerable<Reference> CloneCollection(this IEnumerable<Reference> references, Project targetProject, GarvetroEntityCloneOptions options)
		{
			return references.Select(reference => reference.Clone(targetProject, options)).ToList();
		}

		public static Reference FindSequenceNumber(this IEnumerable<Reference> references, int sequenceNumber) => references.FirstOrDefault(reference => reference.SequenceNumber == sequenceNumber);

		#endregion Methods
	}
}
