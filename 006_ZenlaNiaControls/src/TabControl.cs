using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using ZenlaNia.Drawing;
using Environment = ZenlaNia.Environment;

namespace ZenlaNia.Controls;

/// <summary>
/// The kit's tab control: unselected tabs get the outline of TabControlDrawFilter, and the pages
/// take the light shade of the color scheme.
/// </summary>
public class TabControl : UltraTabControl
{
	public TabControl()
	{
		DrawFilter = new TabControlDrawFilter(Environment.DesignTime);
	}

	public void ChangeColorScheme(ColorScheme colorScheme)
	{
		foreach (TabPage page in TabPages)
			page.BackColor = colorScheme.Light;
	}
}
