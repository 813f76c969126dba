namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Window messages the add-in's window hooks react to.
	/// </summary>
	internal static class Constants
	{
		internal const uint WM_KILLFOCUS = 0x0008;
		internal const uint WM_ERASEBKGND = 0x0014;
	}
}
