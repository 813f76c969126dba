using System.Drawing;

namespace ZenlaNia.Drawing
{
	/// <summary>
	/// One-pixel pens in the colours of <see cref="KnownColors"/>, created once and shared; do not dispose them.
	/// </summary>
	public static class KnownPens
	{
		public static Pen LineGray { get; } = new Pen(KnownColors.LineGray);

		public static Pen LightLineGray { get; } = new Pen(KnownColors.LightLineGray);

		public static Pen DarkLineGray { get; } = new Pen(KnownColors.DarkLineGray);

		public static Pen MenuIconBorder { get; } = new Pen(KnownColors.MenuIconBorder);
	}
}
