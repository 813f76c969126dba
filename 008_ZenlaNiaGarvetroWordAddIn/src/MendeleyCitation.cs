/*
 * Describes the JSON that Newtonsoft.Json reads from the Base64 payload behind a citation content
 * control's MENDELEY_CITATION_v3_ tag. One citation holds a list of items, and each item has its
 * own item data, locator, prefix and suffix text, and display flags. JsonProperty binds each
 * property to its key, so the key strings must match the payload exactly while the C# names can
 * change. Keys missing from the payload leave objects and strings null, bools false and ints zero.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ZenlaNia.Garvetro.WordAddIn
{
    /// <summary>
    /// Mendeley citation data structure.
    /// Parses the Base64-encoded JSON embedded in ContentControl.Tag after MENDELEY_CITATION_v3_.
    /// </summary>
    internal class MendeleyCitation
    {
        [JsonProperty("citationID")]
        public string CitationId { get; set; }

        [JsonProperty("properties")]
        public MendeleyCitationProperties Properties { get; set; }

        [JsonProperty("citationItems")]
        public List<MendeleyCitationItem> CitationItems { get; set; }

        [JsonProperty("isEdited")]
        public bool IsEdited { get; set; }

        [JsonProperty("manualOverride")]
        public MendeleyManualOverride ManualOverride { get; set; }
    }

    internal class MendeleyCitationProperties
    {
        [JsonProperty("noteIndex")]
        public int NoteIndex { get; set; }
    }

    internal class MendeleyManualOverride
    {
        [JsonProperty("isManuallyOverridden")]
        public bool IsManuallyOverridden { get; set; }

        [JsonProperty("citeprocText")]
        public string CiteprocText { get; set; }

        [JsonProperty("manualOverrideText")]
        public string ManualOverrideText { get; set; }
    }

    internal class MendeleyCitationItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// May be null; the converter then leaves the entry's title and DOI empty and its id null.
        /// </summary>
        [JsonProperty("itemData")]
        public CslItemData ItemData { get; set; }

        [JsonProperty("isTemporary")]
        public bool IsTemporary { get; set; }

        [JsonProperty("locator")]
        public string Locator { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("prefix")]
        public string Prefix { get; set; }

        [JsonProperty("suffix")]
        public string Suffix { get; set; }

        /// <summary>
        /// SuppressAuthor becomes the placeholder's YearOnly flag and AuthorOnly its PersonOnly
        /// flag; a citation whose only item is author-only gets author-year placeholders instead.
        /// </summary>
        [JsonProperty("suppress-author")]
        public bool SuppressAuthor { get; set; }

        [JsonProperty("author-only")]
        public bool AuthorOnly { get; set; }
    }
}
