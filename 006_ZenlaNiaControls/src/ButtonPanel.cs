using System.Windows.Forms;

namespace ZenlaNia.Controls;

/// <summary>
/// The panel that holds a dialog's buttons; the dialogs place it and its buttons themselves.
/// </summary>
public class ButtonPanel : Panel
{
}
