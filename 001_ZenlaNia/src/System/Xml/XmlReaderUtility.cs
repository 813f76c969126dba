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
		public static T ReadEnum<T>(XmlReader reader) where T : struct
		{
			var text = reader.ReadElementContentAsString();
			return Enum.TryParse(text, true, out T value) ? value : default;
		}
	}
}
