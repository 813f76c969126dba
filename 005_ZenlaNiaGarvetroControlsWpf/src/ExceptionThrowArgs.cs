namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// An exception that the viewer caught and hands on instead of throwing it.
	/// </summary>
	public class ExceptionThrowArgs : System.EventArgs
	{
		public ExceptionThrowArgs(System.Exception exception)
		{
			Exception = exception;
		}

		public System.Exception Exception { get; }
	}
}
