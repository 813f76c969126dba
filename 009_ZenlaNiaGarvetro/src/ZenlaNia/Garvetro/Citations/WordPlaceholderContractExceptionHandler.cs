using Newtonsoft.Json.Serialization;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Lets a placeholder be read from JSON with the members that can be read: a member that
	/// fails is recorded and skipped.
	/// </summary>
	public static class WordPlaceholderContractExceptionHandler
	{
		public static void Validate(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
		{
			e.ErrorContext.Error.TrackException(SeverityLevel.Warning, ExceptionFlow.Eat, ("Path", e.ErrorContext.Path));
			e.ErrorContext.Handled = true;
		}
	}
}
