namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// The telemetry client of the desktop program: its session and the scope its records are made under.
	/// </summary>
	public interface IDesktopTelemetryClient
	{
		string GlobalSessionId { get; }

		TelemetryScope GlobalScope { get; }

		void SetGlobalScope(TelemetryScope scope);
	}
}
