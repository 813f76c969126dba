// Stands in for the Infragistics library (Infragistics.Win), written from the callers in 006 and 008: the shared enums.
using System;

namespace Infragistics.Win
{
	/// <summary>A bool that can also be left to the owner's default.</summary>
	public enum DefaultableBoolean
	{
		Default,
		True,
		False
	}

	public enum GradientStyle
	{
		Default,
		None,
		Vertical,
		ForwardDiagonal
	}

	public enum GradientAlignment
	{
		Default,
		Form
	}

	public enum UIElementBorderStyle
	{
		Default,
		None,
		Solid
	}

	public enum UIElementButtonStyle
	{
		Default,
		Office2010Button
	}

	public enum UIElementButtonState
	{
		None,
		ActiveSelected
	}

	public enum HAlign
	{
		Default,
		Left,
		Center,
		Right
	}

	public enum TextTrimming
	{
		Default,
		EllipsisCharacter
	}

	public enum DropDownStyle
	{
		Default
	}

	/// <summary>The appearance properties whose setting is recorded (see AppearanceBase.HasPropertyBeenSet).</summary>
	[Flags]
	public enum AppearancePropFlags
	{
		None = 0,
		Image = 1,
		BackColor = 2,
		ForeColor = 4,
		BorderColor = 8
	}
}
