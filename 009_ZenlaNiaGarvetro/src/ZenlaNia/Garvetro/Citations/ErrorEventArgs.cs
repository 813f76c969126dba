using System;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// Reports an error of the citation engine.
	/// </summary>
	public class ErrorEventArgs : EventArgs
	{
		public ErrorEventArgs(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; }
	}
}
