/*
 * Holds the brush a tool paints with. Color values are wrapped in a SolidColorBrush, and the
 * setter is private, so the brush is fixed once the object is built.
 */
using System.Windows.Media;
using ZenlaNia.Drawing;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	public class ToolSettings
	{
		public ToolSettings(Brush color)
		{
			Color = color;
		}

		public ToolSettings(global::System.Windows.Media.Color color)
		{
			Color = new SolidColorBrush(color);
		}
		public Brush Color
		{
			get;
			private set;
		}
		#region Default
		/// <summary>
		/// Each preset builds a new instance on every access. The default preset is transparent.
		/// </summary>
		public static ToolSettings Default => new ToolSettings(Brushes.Transparent);
		
		#endregion

		#region Selection

		public static ToolSettings Selection => new ToolSettings(KnownColors.ToolSelection.ToWPFColor());

		#endregion	
		#region IndentationYellow

		public static ToolSettings IndentationYellow => new ToolSettings(KnownColors.AnnotationHighlightYellow50.ToWPFColor());
		#endregion
		#region IndentationRed

		public static ToolSettings IndentationRed => new ToolSettings(KnownColors.AnnotationHighlightRed50.ToWPFColor());
		#endregion
	}
}
