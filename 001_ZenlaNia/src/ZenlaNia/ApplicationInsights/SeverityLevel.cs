namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// Severity of a trace or exception record, from the least to the most severe.
	/// </summary>
	public enum SeverityLevel
	{
		Verbose,
		Information,
		Warning,
		Error,
		Critical
	}
}
