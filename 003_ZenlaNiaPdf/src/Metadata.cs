/*
 * Document metadata record; its constructor sets empty strings and empty author and keyword lists,
 * so no property starts null unless reassigned.
 */
using System.Collections.Generic;

namespace ZenlaNia.Pdf
{
	public class Metadata
	{
		public Metadata()
		{
			Title = string.Empty;
			Subject = string.Empty;
			Authors = new List<string>();
			Keywords = new List<string>();
			Ris = string.Empty;
		}
		public IEnumerable<string> Authors { get; set; }

		public IEnumerable<string> Keywords { get; set; }

		public string Ris { get; set; }

		public string Title { get; set; }

		public string Subject { get; set; }
	}
}
