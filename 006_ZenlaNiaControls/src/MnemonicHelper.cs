/*
 * Gives a known toolbar caption an access key: "Extras" becomes "E&xtras" with Mnemonic 'x'; any
 * other caption is left alone.
 */
using Infragistics.Win.UltraWinToolbars;

namespace ZenlaNia.Controls
{
	class MnemonicHelper
	{
		public MnemonicHelper(ToolBase tool)
		{
			Tool = tool;

			switch (tool.CaptionResolved)
			{
				case "Extras":
					Mnemonic = 'x';
					SetCaption("E&xtras");
					break;
				default:
					break;
			}
		}

		public ToolBase Tool { get; set; }
		public char Mnemonic { get; set; }

		public void SetCaption(string caption)
		{
			// Writes the instance caption only when one is set, so that override stays visible.
			if (string.IsNullOrEmpty(Tool.InstanceProps.Caption))
				Tool.SharedProps.Caption = caption;
			else
				Tool.InstanceProps.Caption = caption;
		}
	}
}
