using System;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// A link in a TextEditor: a range of its text and the target it opens.
	/// </summary>
	public class Link
	{
		public Link(int start, int length, Uri uri, TextEditorLinkType linkType)
			: this(start, length, uri, linkType, null)
		{
		}

		public Link(int start, int length, Uri uri, TextEditorLinkType linkType, string tag)
		{
			Start = start;
			Length = length;
			Uri = uri;
			LinkType = linkType;
			Tag = tag;
		}

		public int Start { get; }

		public int Length { get; }

		public Uri Uri { get; }

		public TextEditorLinkType LinkType { get; }

		public string Tag { get; }

		/// <summary>
		/// Whether the character at charIndex lies in the link's range.
		/// </summary>
		public bool Contains(int charIndex) => charIndex >= Start && charIndex < Start + Length;
	}
}
