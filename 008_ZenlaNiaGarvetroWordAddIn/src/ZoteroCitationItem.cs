/*
 * Maps one entry of a Zotero citation's citationItems array. Id is typed object so any JSON value
 * kind is accepted; both 'uris' and 'uri' are mapped, the converter preferring 'uris'; absent
 * author flags stay false.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal class ZoteroCitationItem
	{
		[JsonProperty("id")]
		public object Id { get; set; }

		[JsonProperty("uris")]
		public List<string> Uris { get; set; }

		[JsonProperty("uri")]
		public List<string> Uri { get; set; }

		[JsonProperty("itemData")]
		public CslItemData ItemData { get; set; }

		[JsonProperty("locator")]
		public string Locator { get; set; }

		[JsonProperty("label")]
		public string Label { get; set; }

		[JsonProperty("prefix")]
		public string Prefix { get; set; }

		[JsonProperty("suffix")]
		public string Suffix { get; set; }

		[JsonProperty("suppress-author")]
		public bool SuppressAuthor { get; set; }

		[JsonProperty("author-only")]
		public bool AuthorOnly { get; set; }
	}
}
