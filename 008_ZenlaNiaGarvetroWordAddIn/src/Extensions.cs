/*
 * Resolves a LinkedResource without throwing; on failure it traces the message and original string
 * and returns null.
 */
namespace ZenlaNia.Garvetro.WordAddIn
{
	using ZenlaNia.ApplicationInsights;
	using System;

	public static class Extensions
	{
		public static Uri ResolveSafe(this LinkedResource lr)
		{
			try
			{
				return lr.Resolve();
			}
			catch(Exception ex)
			{
				// handle exception
				Telemetry.TrackTrace(ex.Message + "\r\n" + lr.OriginalString);
				return null;
			}
		}
	}
}
