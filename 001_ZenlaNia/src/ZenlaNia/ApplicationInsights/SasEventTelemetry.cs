using System.Collections.Generic;

namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// A named event record with named properties.
	/// </summary>
	public class SasEventTelemetry
	{
		public string Name { get; set; }

		public IDictionary<string, string> Properties { get; } = new Dictionary<string, string>();
	}
}
