using System.Text;

namespace System.Xml
{
	/// <summary>
	/// Writes XML through an <see cref="XmlWriter"/>, leaving out the characters that XML cannot hold
	/// (e.g. control characters from pasted text), so that writing a value never fails on them.
	/// </summary>
	public class XmlWriterSafe : IDisposable
	{
		#region Fields

		readonly XmlWriter _writer;

		#endregion

		#region Constructors

		public XmlWriterSafe(XmlWriter writer)
		{
			_writer = writer ?? throw new ArgumentNullException(nameof(writer));
		}

		#endregion

		#region Methods

		public void WriteStartElement(string localName) => _writer.WriteStartElement(localName);

		public void WriteElementString(string localName, string value) => _writer.WriteElementString(localName, RemoveInvalidCharacters(value));

		public void WriteEndElement() => _writer.WriteEndElement();

		public void Dispose() => _writer.Dispose();

		/// <summary>
		/// The text without the characters that are not allowed in XML; a valid surrogate pair is kept.
		/// </summary>
		public static string RemoveInvalidCharacters(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;

			StringBuilder builder = null;
			for (var i = 0; i < text.Length; i++)
			{
				var c = text[i];
				if (XmlConvert.IsXmlChar(c))
				{
					builder?.Append(c);
				}
				else if (i + 1 < text.Length && XmlConvert.IsXmlSurrogatePair(text[i + 1], c))
				{
					builder?.Append(c).Append(text[i + 1]);
					i++;
				}
				else if (builder == null)
				{
					builder = new StringBuilder(text.Length).Append(text, 0, i);
				}
			}
			return builder?.ToString() ?? text;
		}

		#endregion
	}
}
