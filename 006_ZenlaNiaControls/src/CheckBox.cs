namespace ZenlaNia.Controls;

/// <summary>
/// The kit's check box; the forms set it up through the members of the Windows Forms check box.
/// </summary>
public class CheckBox : System.Windows.Forms.CheckBox
{
}
