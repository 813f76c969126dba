// Stands in for the Infragistics library (Infragistics.Win), written from the callers in 008.
namespace Infragistics.Win
{
	public static class Utilities
	{
		/// <summary>
		/// The library routes native messages through a filter of its own. The controls of this stub are plain Windows
		/// Forms controls that get their messages directly, so there is no filter to force and nothing is done.
		/// </summary>
		public static void ForceNativeMessageFilter()
		{
		}
	}
}
