namespace System.Xml
{
	/// <summary>
	/// Helpers for reading values with an <see cref="XmlReader"/>.
	/// </summary>
	public static class XmlReaderUtility
	{
		/// <summary>
		/// Reads the content of the current element as the name (or number) of an enum value, ignoring case.
		/// A text that names no value gives the enum's default value.
		/// </summary>
		public static T ReadEnum<T>(this XmlReader reader) where T : struct
		{
			var text = reader.ReadElementContentAsString();
			return Enum.TryParse(text, true, out T value) ? value : default;
		}

		/// <summary>
		/// Moves to the next start element; false at the end of the input.
		/// </summary>
		public static bool ReadToElement(this XmlReader reader)
		{
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element)
					return true;
			}
			return false;
		}
	}
}
