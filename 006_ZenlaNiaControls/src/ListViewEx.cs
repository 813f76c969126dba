using System.Windows.Forms;

namespace ZenlaNia.Controls;

/// <summary>
/// The kit's list view; the add-in's lists derive from it and work through the members of the Windows Forms list view.
/// </summary>
public class ListViewEx : ListView
{
}
