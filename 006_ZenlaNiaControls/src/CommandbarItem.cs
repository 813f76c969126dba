/*
 * Base for the button and menu wrappers, mapping item properties onto the tool that each subclass
 * exposes through ToolBase. Getters read resolved values. Setters write the instance properties of
 * this placement, except Enabled, which writes the shared properties. A value read back after a
 * set is therefore the resolved one.
 */
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
namespace ZenlaNia.Controls
{
	public abstract class CommandbarItem
	{
		#region Properties

		public bool Enabled { get => ToolBase.EnabledResolved; set => ToolBase.SharedProps.Enabled = value; }


		public bool HasSeparator { get => ToolBase.InstanceProps.IsFirstInGroup; set => ToolBase.InstanceProps.IsFirstInGroup = value; }


		public Image Image
		{
			get
			{
				// An image set on this instance's small appearance wins; otherwise the shared
				// small appearance image is returned, which may be null. The setter writes only
				// the instance.
				if (ToolBase.InstanceProps.HasAppearancesSmall && ToolBase.InstanceProps.AppearancesSmall.HasAppearance && ToolBase.InstanceProps.AppearancesSmall.Appearance.HasPropertyBeenSet(Infragistics.Win.AppearancePropFlags.Image))
				{
					return ToolBase.InstanceProps.AppearancesSmall.Appearance.Image as Image;
				}

				return ToolBase.SharedProps.AppearancesSmall.Appearance.Image as Image;
			}
			set => ToolBase.InstanceProps.AppearancesSmall.Appearance.Image = value;
		}

		public CommandbarItemStyle Style
		{
			// Any resolved display style other than the three listed reads as Default.
			get => ToolBase.DisplayStyleResolved switch
			{
				ToolDisplayStyle.ImageAndText => CommandbarItemStyle.ImageAndText,
				ToolDisplayStyle.TextOnlyAlways => CommandbarItemStyle.Text,
				ToolDisplayStyle.ImageOnlyOnToolbars => CommandbarItemStyle.ImageOnly,
				_ => CommandbarItemStyle.Default
			};
			set
			{
				switch (value)
				{
					case CommandbarItemStyle.ImageAndText:
						ToolBase.InstanceProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
						break;
					case CommandbarItemStyle.ImageOnly:
						ToolBase.InstanceProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
						break;
					case CommandbarItemStyle.Text:
						ToolBase.InstanceProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
						break;
					default:
						ToolBase.InstanceProps.DisplayStyle = ToolDisplayStyle.Default;
						break;
				}
			}
		}
		public string Text { get => ToolBase.CaptionResolved; set => ToolBase.InstanceProps.Caption = value; }

		/// <summary>
		/// Visibility is stored as a defaultable boolean, always True or False, never Default.
		/// </summary>
		public bool Visible { get => ToolBase.VisibleResolved; set => ToolBase.InstanceProps.Visible = value.DefaultableValue(); }

		protected abstract ToolBase ToolBase { get; }

		#endregion
	}
}
