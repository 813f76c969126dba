using System.Collections.Generic;

namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// A trace record: message, severity and named properties.
	/// </summary>
	public class SasTraceTelemetry
	{
		public string Message { get; set; }

		public SeverityLevel SeverityLevel { get; set; } = SeverityLevel.Verbose;

		public IDictionary<string, string> Properties { get; } = new Dictionary<string, string>();
	}
}
