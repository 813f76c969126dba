using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// Records exceptions, traces and events. Each record is written to the local trace
	/// (<see cref="System.Diagnostics.Trace"/>, category "Telemetry"); nothing is sent off this machine.
	/// </summary>
	public static class Telemetry
	{
		#region Fields

		const string TraceCategory = "Telemetry";
		static readonly string _localSessionId = Guid.NewGuid().ToString();

		#endregion

		#region Properties

		/// <summary>
		/// The client set by <see cref="DesktopTelemetryClient.Initialize"/>; null before that.
		/// </summary>
		public static IDesktopTelemetryClient Client { get; internal set; }

		public static bool IsInitialized => Client != null;

		#endregion

		#region Methods

		#region Exceptions

		/// <summary>
		/// Records the exception with its severity, what the caller does with it and the given properties.
		/// Also usable as an extension: <c>ex.TrackException(SeverityLevel.Warning)</c>.
		/// </summary>
		/// <returns>The exception given.</returns>
		public static Exception TrackException(this Exception exception, SeverityLevel severityLevel = SeverityLevel.Error, ExceptionFlow exceptionFlow = ExceptionFlow.Eat, params (string Name, object Value)[] properties)
		{
			var telemetry = new SasExceptionTelemetry { Exception = exception, Message = exception?.Message, SeverityLevel = severityLevel };
			AddProperties(telemetry.Properties, properties);
			TrackException(telemetry, exceptionFlow);
			return exception;
		}

		public static void TrackException(SasExceptionTelemetry telemetry, ExceptionFlow exceptionFlow = ExceptionFlow.Eat)
		{
			if (telemetry == null)
				return;

			var text = new StringBuilder();
			text.Append(telemetry.Message ?? telemetry.Exception?.Message);
			text.Append(" [").Append(exceptionFlow).Append(", ").Append(telemetry.ExceptionTracking).Append(']');
			AppendProperties(text, telemetry.Properties);
			if (telemetry.Exception != null)
				text.Append(System.Environment.NewLine).Append(telemetry.Exception);
			Write(telemetry.SeverityLevel, "Exception", text.ToString());
		}

		/// <summary>
		/// Records the exception as an error that was eaten.
		/// </summary>
		public static void Track(this Exception exception, SeverityLevel severityLevel = SeverityLevel.Error) => TrackException(exception, severityLevel);

		#endregion

		#region Traces

		public static void TrackTrace(this string message, SeverityLevel severityLevel = SeverityLevel.Verbose, params (string Name, object Value)[] properties)
		{
			var telemetry = new SasTraceTelemetry { Message = message, SeverityLevel = severityLevel };
			AddProperties(telemetry.Properties, properties);
			TrackTrace(telemetry);
		}

		/// <summary>
		/// Records a trace with one named value.
		/// </summary>
		public static void TrackTrace(string message, string propertyName, object propertyValue, SeverityLevel severityLevel)
			=> TrackTrace(message, severityLevel, (propertyName, propertyValue));

		public static void TrackTrace(SasTraceTelemetry telemetry)
		{
			if (telemetry == null)
				return;

			var text = new StringBuilder(telemetry.Message ?? string.Empty);
			AppendProperties(text, telemetry.Properties);
			Write(telemetry.SeverityLevel, "Trace", text.ToString());
		}

		public static void Verbose(string category, string caption, string description)
			=> TrackTrace(caption, SeverityLevel.Verbose, ("Category", category), ("Description", description));

		public static void Warning(Exception exception, string category, string caption, string description = null)
			=> TrackException(exception, SeverityLevel.Warning, ExceptionFlow.Eat, ("Category", category), ("Caption", caption), ("Description", description));

		public static void Error(Exception exception, string category, string caption, string description = null)
			=> TrackException(exception, SeverityLevel.Error, ExceptionFlow.Eat, ("Category", category), ("Caption", caption), ("Description", description));

		#endregion

		#region Events

		public static void TrackEvent(SasEventTelemetry telemetry)
		{
			if (telemetry == null)
				return;

			var text = new StringBuilder(telemetry.Name ?? string.Empty);
			AppendProperties(text, telemetry.Properties);
			Write(SeverityLevel.Information, "Event", text.ToString());
		}

		#endregion

		public static void Flush() => Trace.Flush();

		/// <summary>
		/// The session id of the client, or of this process before the client is initialized.
		/// </summary>
		public static string GetCurrentSessionId() => Client?.GlobalSessionId ?? _localSessionId;

		static void AddProperties(IDictionary<string, string> target, (string Name, object Value)[] properties)
		{
			if (properties == null)
				return;
			foreach (var (name, value) in properties)
			{
				if (name != null && value != null)
					target[name] = value.ToString();
			}
		}

		static void AppendProperties(StringBuilder text, IDictionary<string, string> properties)
		{
			if (properties.Count == 0)
				return;
			text.Append(" {").Append(string.Join(", ", properties.Select(p => p.Key + "=" + p.Value))).Append('}');
		}

		static void Write(SeverityLevel severityLevel, string kind, string text)
			=> Trace.WriteLine($"{severityLevel} {kind}: {text}", TraceCategory);

		#endregion
	}
}
