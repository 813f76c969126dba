using Infragistics.Win.UltraWinExplorerBar;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// The explorer bar of the forms; FormBase reaches the controls in its groups.
	/// </summary>
	public class ExplorerBar : UltraExplorerBar
	{
	}
}
