using System.Windows.Forms;
using ZenlaNia.Drawing;

namespace ZenlaNia.Controls;

/// <summary>
/// A flat, borderless image button built on the kit's push button; the hover and pressed colours
/// come from KnownColors, as MenuButton2 has them.
/// </summary>
public class MenuButton3 : Button
{
	public MenuButton3()
	{
		FlatStyle = FlatStyle.Flat;
		FlatAppearance.BorderSize = 0;
		FlatAppearance.MouseOverBackColor = KnownColors.MenuIconBackground;
		FlatAppearance.MouseDownBackColor = KnownColors.MenuIconPressed;
		Text = string.Empty;
	}
}
