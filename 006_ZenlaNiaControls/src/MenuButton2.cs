/*
 * Sets up an Infragistics button with the same menu look, without custom painting. The constructor
 * fixes the theme, style and empty text. Creating the control applies the menu hot-track and
 * pressed colours, but only when Environment.DesignTime is false.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using ZenlaNia.Drawing;
using System;
using System.ComponentModel;

namespace ZenlaNia.Controls
{
	public class MenuButton2 : UltraButton
	{
		public MenuButton2()
		{
			UseOsThemes	= DefaultableBoolean.False;
			ButtonStyle	= UIElementButtonStyle.Office2010Button;
			Text		= String.Empty;
		}
		
		/// <summary>
		/// Redeclared to attach a DefaultValue matching the constructor, so the designer skips
		/// serialising the unchanged value; UseOsThemes below follows the same pattern.
		/// </summary>
		[DefaultValue(typeof(UIElementButtonStyle), "Office2010Button")]
		public new UIElementButtonStyle ButtonStyle
		{
			get => base.ButtonStyle;
			set => base.ButtonStyle = value;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (!Environment.DesignTime)
			{
				HotTrackAppearance.BackColor			= KnownColors.MenuIconBackground;
				HotTrackAppearance.BorderColor			= KnownColors.MenuIconBorder;
				HotTrackAppearance.BackGradientStyle	= GradientStyle.None;

				PressedAppearance.BackColor				= KnownColors.MenuIconPressed;
				PressedAppearance.BorderColor			= KnownColors.MenuIconBorder;
				PressedAppearance.BackGradientStyle		= GradientStyle.None;
			}
		}

		[DefaultValue(typeof(DefaultableBoolean), "False")]
		public new DefaultableBoolean UseOsThemes
		{
			get => base.UseOsThemes;
			set => base.UseOsThemes = value;
		}
	}
}
