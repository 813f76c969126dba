using System;
using Newtonsoft.Json;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Writes a page range into JSON in its stored (XML) form and reads it back.
	/// </summary>
	class PageRangeJsonConverter : JsonConverter<PageRange>
	{
		public override PageRange ReadJson(JsonReader reader, Type objectType, PageRange existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			return reader.TokenType == JsonToken.Null ? PageRange.Empty : PageRange.FromXml(reader.Value?.ToString());
		}

		public override void WriteJson(JsonWriter writer, PageRange value, JsonSerializer serializer)
		{
			writer.WriteValue((value ?? PageRange.Empty).ToXml());
		}
	}
}
