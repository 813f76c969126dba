/*
 * Infragistics group box that defaults to a solid rectangular border and, outside design time,
 * takes its border and header colors from KnownColors.
 */
using System.ComponentModel;
using Infragistics.Win.Misc;
using CS_ZenlaNiaEnvironment = ZenlaNia.Environment;
using CS_KnownColors = ZenlaNia.Drawing.KnownColors;

namespace ZenlaNia.Controls;

public class GroupBox : UltraGroupBox
{
	public GroupBox()
	{
		BorderStyle = GroupBoxBorderStyle.RectangularSolid;

		if (!CS_ZenlaNiaEnvironment.DesignTime)
		{
			ContentAreaAppearance.BorderColor = CS_KnownColors.DarkLineGray;
			HeaderAppearance.ForeColor = CS_KnownColors.TitleBlue;
		}
	}

	/// <summary>
	/// The DefaultValue matches the constructor, so the designer writes only a border style that
	/// differs from it.
	/// </summary>
	[DefaultValue(typeof(GroupBoxBorderStyle), "RectangularSolid")]
	public new GroupBoxBorderStyle BorderStyle
	{
		get => base.BorderStyle;
		set => base.BorderStyle = value;
	}

	[DefaultValue(typeof(GroupBoxViewStyle), "Default")]
	public override GroupBoxViewStyle ViewStyle
	{
		get => base.ViewStyle;
		set => base.ViewStyle = value;
	}
}
