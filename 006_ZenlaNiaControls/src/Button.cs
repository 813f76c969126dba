namespace ZenlaNia.Controls;

/// <summary>
/// The kit's push button; the forms set it up through the members of the Windows Forms button.
/// </summary>
public class Button : System.Windows.Forms.Button
{
}
