/*
 * Maps the JSON object embedded in a Zotero citation field; the converter reads CitationItems and
 * skips a field whose list is missing or empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal class ZoteroCitation
	{
		[JsonProperty("citationID")]
		public string CitationId { get; set; }

		[JsonProperty("properties")]
		public ZoteroCitationProperties Properties { get; set; }

		[JsonProperty("citationItems")]
		public List<ZoteroCitationItem> CitationItems { get; set; }

		[JsonProperty("schema")]
		public string Schema { get; set; }
	}
}
