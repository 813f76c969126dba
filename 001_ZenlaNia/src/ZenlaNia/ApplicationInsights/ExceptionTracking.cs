namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// How an exception came to be tracked.
	/// </summary>
	public enum ExceptionTracking
	{
		/// <summary>The code caught and tracked the exception.</summary>
		Handled,
		/// <summary>The exception was not handled and the user sent it on.</summary>
		UnhandledUser
	}
}
