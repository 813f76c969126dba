using System.Windows.Media;

namespace ZenlaNia.Drawing
{
	/// <summary>
	/// Bridges System.Drawing colours to WPF.
	/// </summary>
	public static class ColorUtility
	{
		/// <summary>
		/// A frozen WPF brush of the colour, alpha included.
		/// </summary>
		public static Brush ToWPFColor(this System.Drawing.Color color)
		{
			var brush = new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
			brush.Freeze();
			return brush;
		}
	}
}
