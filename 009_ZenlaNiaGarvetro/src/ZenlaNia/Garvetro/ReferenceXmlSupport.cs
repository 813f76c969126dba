using System;
using System.Reflection;
using System.Xml;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Reads a reference stored as XML in older documents: the project's reference of that id
	/// where the project holds it, else a new reference from the stored elements (named like the
	/// reference's text properties).
	/// </summary>
	public class ReferenceXmlSupport
	{
		#region Methods

		public Reference Read(XmlReader reader, Project project, Guid referenceId)
		{
			var existing = project?.References.FindIdOrStaticId(referenceId);
			var reference = existing ?? new Reference(project);

			while (reader.Read())
			{
				if (reader.NodeType != XmlNodeType.Element || reader.Depth == 0)
					continue;

				var property = typeof(Reference).GetProperty(reader.LocalName, BindingFlags.Public | BindingFlags.Instance);
				if (property == null || property.PropertyType != typeof(string) || !property.CanWrite)
					continue;

				var value = reader.ReadElementContentAsString();
				if (existing == null)
					property.SetValue(reference, value);
			}

			if (existing == null && referenceId != Guid.Empty)
				reference.Id = referenceId;
			return reference;
		}

		#endregion Methods
	}
}
