namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// The scope under which telemetry is recorded, as chosen by the user or set for a project.
	/// </summary>
	public enum TelemetryScope
	{
		Anonymous,
		DisabledByUser,
		EnabledByUser,
		Project
	}
}
