using System;
using System.IO;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Where a file or web page of an entity is found: an address as written (absolute or
	/// relative URI, or file path).
	/// </summary>
	public class LinkedResource
	{
		#region Constructors

		public LinkedResource(string originalString, LinkedResourceType linkedResourceType = LinkedResourceType.Uri)
		{
			OriginalString = originalString;
			LinkedResourceType = linkedResourceType;
		}

		#endregion Constructors

		#region Properties

		public LinkedResourceType LinkedResourceType { get; }

		public string OriginalString { get; }

		#endregion Properties

		#region Methods

		public static bool IsNullOrEmpty(LinkedResource linkedResource) => linkedResource == null || linkedResource.LinkedResourceType == LinkedResourceType.None || string.IsNullOrEmpty(linkedResource.OriginalString);

		/// <summary>
		/// The absolute address; a relative path is taken from the current folder. Throws where the
		/// address is no URI or path.
		/// </summary>
		public Uri Resolve()
		{
			if (Uri.TryCreate(OriginalString, UriKind.Absolute, out var uri))
				return uri;
			return new Uri(Path.GetFullPath(OriginalString));
		}

		public override string ToString() => OriginalString ?? string.Empty;

		#endregion Methods
	}
}
