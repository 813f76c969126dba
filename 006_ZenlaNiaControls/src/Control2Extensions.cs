namespace ZenlaNia.Controls
{
	/// <summary>
	/// <see cref="Control2"/>'s scaling called on the value, e.g. <c>width.ScaleX()</c>.
	/// </summary>
	public static class Control2Extensions
	{
		public static int ScaleX(this int value) => Control2.ScaleX(value);

		public static int ScaleY(this int value) => Control2.ScaleY(value);
	}
}
