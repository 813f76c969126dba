using System;
using System.Collections.Generic;

namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// An exception record: the exception (if any), a message, severity, how it was tracked and named properties.
	/// </summary>
	public class SasExceptionTelemetry
	{
		public Exception Exception { get; set; }

		public string Message { get; set; }

		public SeverityLevel SeverityLevel { get; set; } = SeverityLevel.Error;

		public ExceptionTracking ExceptionTracking { get; set; } = ExceptionTracking.Handled;

		public IDictionary<string, string> Properties { get; } = new Dictionary<string, string>();
	}
}
