namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// What the code that tracks an exception does with it afterwards; it is recorded with the exception.
	/// </summary>
	public enum ExceptionFlow
	{
		/// <summary>The exception is swallowed and the code goes on.</summary>
		Eat,
		/// <summary>The exception is ignored on purpose.</summary>
		Ignore,
		/// <summary>The running operation is cancelled.</summary>
		Cancel,
		/// <summary>The exception was not expected at this place.</summary>
		Unexpected,
		/// <summary>The exception is resolved (e.g. shown to the user or handled otherwise).</summary>
		Resolve,
		/// <summary>The exception is suppressed and not passed on.</summary>
		Suppressed
	}
}
