/*
 * Maps a Zotero citation's properties object: rendered and plain citation text and the note index.
 */
using Newtonsoft.Json;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal class ZoteroCitationProperties
	{
		[JsonProperty("formattedCitation")]
		public string FormattedCitation { get; set; }

		[JsonProperty("plainCitation")]
		public string PlainCitation { get; set; }

		[JsonProperty("noteIndex")]
		public int NoteIndex { get; set; }
	}
}
