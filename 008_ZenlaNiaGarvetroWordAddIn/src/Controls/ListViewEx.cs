using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// List view of the pane: double buffered, so the owner-drawn rows do not flicker.
	/// </summary>
	public class ListViewEx : ListView
	{
		public ListViewEx()
		{
			DoubleBuffered = true;
		}
	}
}
