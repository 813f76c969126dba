using System.Linq;
using Newtonsoft.Json;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Reads the program's entities from JSON. With UniqueDataStoreReference the entries of a
	/// placeholder that cite the same reference (by id) share one reference object.
	/// </summary>
	public static class GarvetroJsonConvert
	{
		#region Methods

		public static T DeserializeObject<T>(string json, GarvetroEntityCloneOption option, GarvetroSerializationContextType contextType)
		{
			return DeserializeObject<T>(json, new JsonSerializerSettings(), option, contextType);
		}

		public static T DeserializeObject<T>(string json, JsonSerializerSettings settings, GarvetroEntityCloneOption option, GarvetroSerializationContextType contextType)
		{
			var result = JsonConvert.DeserializeObject<T>(json, settings);
			if (option == GarvetroEntityCloneOption.UniqueDataStoreReference && result is Placeholder placeholder)
			{
				foreach (var group in placeholder.Entries.Where(entry => entry.Reference != null).GroupBy(entry => entry.Reference.Id))
				{
					var reference = group.First().Reference;
					foreach (var entry in group)
						entry.Reference = reference;
				}
			}
			return result;
		}

		#endregion Methods
	}
}
