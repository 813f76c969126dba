/*
 * Reads and writes a document's title, subject, authors and keywords as an XMP packet in RDF/XML.
 * ToMetaData collects properties from every rdf:Description through the private helpers, accepting
 * language alternatives, lists or simple values, and turns anything unparsable into an empty
 * Metadata instead of an exception. ToXmlArray builds one Description wrapped in xpacket
 * processing instructions. Keywords are written both as dc:subject and pdf:Keywords while reading
 * prefers dc:subject, so a written packet reads back with the same keywords, trimmed and without
 * empty ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ZenlaNia.Pdf
{
	/// <summary>
	/// Maps XMP packets to Metadata and back: title is dc:title, authors dc:creator, subject dc:description and
	/// keywords dc:subject (or else pdf:Keywords, split on ";" and ",").
	/// </summary>
	public static class XmpDataConverter
	{
		private static readonly XNamespace Rdf = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
		private static readonly XNamespace Dc = "http://purl.org/dc/elements/1.1/";
		private static readonly XNamespace PdfNs = "http://ns.adobe.com/pdf/1.3/";
		private static readonly XNamespace Xml = "http://www.w3.org/XML/1998/namespace";

		/// <summary>Empty or unreadable XMP gives an empty Metadata.</summary>
		public static Metadata ToMetaData(string xmp)
		{
			var metadata = new Metadata();
			if (string.IsNullOrWhiteSpace(xmp))
				return metadata;

			XDocument document;
			try
			{
				// A byte order mark, NUL padding and whitespace around the packet are trimmed
				// before parsing; an XmlException still ends in the empty Metadata.
				document = XDocument.Parse(xmp.Trim('\uFEFF', '\0', ' ', '\r', '\n', '\t'));
			}
			catch (XmlException)
			{
				return metadata;
			}

			// Descriptions are gathered from anywhere in the tree, so properties split over
			// several rdf:Description elements are all found.
			var descriptions = document.Descendants(Rdf + "Description").ToList();

			metadata.Title = FirstAlt(descriptions, Dc + "title") ?? string.Empty;
			metadata.Subject = FirstAlt(descriptions, Dc + "description") ?? string.Empty;
			metadata.Authors = Items(descriptions, Dc + "creator");

			var keywords = Items(descriptions, Dc + "subject");
			if (keywords.Count == 0)
			{
				var pdfKeywords = Value(descriptions, PdfNs + "Keywords");
				if (!string.IsNullOrEmpty(pdfKeywords))
					keywords = pdfKeywords.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).Where(k => k.Length > 0).ToList();
			}
			metadata.Keywords = keywords;

			return metadata;
		}

		/// <summary>An XMP packet (UTF-8) with the metadata's title, authors, subject and keywords.</summary>
		public static byte[] ToXmlArray(Metadata metadata)
		{
			// Null fields become empty text or empty lists, so a title-less Metadata still writes
			// an empty x-default entry.
			var description = new XElement(Rdf + "Description",
				new XAttribute(Rdf + "about", string.Empty),
				new XAttribute(XNamespace.Xmlns + "dc", Dc),
				new XAttribute(XNamespace.Xmlns + "pdf", PdfNs),
				new XElement(Dc + "title", new XElement(Rdf + "Alt", new XElement(Rdf + "li", new XAttribute(Xml + "lang", "x-default"), metadata.Title ?? string.Empty))),
				new XElement(Dc + "description", new XElement(Rdf + "Alt", new XElement(Rdf + "li", new XAttribute(Xml + "lang", "x-default"), metadata.Subject ?? string.Empty))),
				new XElement(Dc + "creator", new XElement(Rdf + "Seq", (metadata.Authors ?? Enumerable.Empty<string>()).Select(a => new XElement(Rdf + "li", a)))),
				new XElement(Dc + "subject", new XElement(Rdf + "Bag", (metadata.Keywords ?? Enumerable.Empty<string>()).Select(k => new XElement(Rdf + "li", k)))),
				new XElement(PdfNs + "Keywords", string.Join("; ", metadata.Keywords ?? Enumerable.Empty<string>())));

			XNamespace x = "adobe:ns:meta/";
			// The explicit xmlns attributes make LINQ to XML write the rdf, dc, pdf and x prefixes
			// rather than generated ones.
			var meta = new XElement(x + "xmpmeta", new XAttribute(XNamespace.Xmlns + "x", x),
				new XElement(Rdf + "RDF", new XAttribute(XNamespace.Xmlns + "rdf", Rdf), description));

			var text = new StringBuilder();
			text.Append("<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n");
			text.Append(meta.ToString(SaveOptions.None));
			text.Append("\n<?xpacket end=\"w\"?>");
			// UTF8Encoding(false) puts no byte order mark before the bytes; the U+FEFF character
			// inside the begin attribute is still encoded as text.
			return new UTF8Encoding(false).GetBytes(text.ToString());
		}

		private static string FirstAlt(IEnumerable<XElement> descriptions, XName name)
		{
			var items = descriptions.Elements(name).Descendants(Rdf + "li").ToList();
			// An x-default entry wins over the first entry in any other language; with no rdf:li
			// at all, the simple-value lookup is tried.
			var value = items.FirstOrDefault(li => (string)li.Attribute(Xml + "lang") == "x-default") ?? items.FirstOrDefault();
			if (value != null)
				return value.Value.Trim();
			// A simple property holds the value directly (as an element or an attribute).
			return Value(descriptions, name);
		}

		private static List<string> Items(IEnumerable<XElement> descriptions, XName name)
		{
			return descriptions.Elements(name).Descendants(Rdf + "li").Select(li => li.Value.Trim()).Where(v => v.Length > 0).ToList();
		}

		/// <summary>
		/// The first Description that holds the name wins, an attribute before an element; elements
		/// with child elements are passed over.
		/// </summary>
		private static string Value(IEnumerable<XElement> descriptions, XName name)
		{
			foreach (var description in descriptions)
			{
				var attribute = description.Attribute(name);
				if (attribute != null)
					return attribute.Value.Trim();
				var element = description.Element(name);
				if (element != null && !element.HasElements)
					return element.Value.Trim();
			}
			return null;
		}
	}
}
