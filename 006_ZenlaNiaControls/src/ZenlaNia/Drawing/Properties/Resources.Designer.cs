namespace ZenlaNia.Drawing.Properties
{
	/// <summary>
	/// The cursor images of KnownCursors.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("ZenlaNia.Drawing.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap Hand_24 => (System.Drawing.Bitmap)ResourceManager.GetObject("Hand_24", resourceCulture);

		internal static System.Drawing.Bitmap Hand_32 => (System.Drawing.Bitmap)ResourceManager.GetObject("Hand_32", resourceCulture);

		internal static System.Drawing.Bitmap Hand_48 => (System.Drawing.Bitmap)ResourceManager.GetObject("Hand_48", resourceCulture);

		internal static System.Drawing.Bitmap Hand_64 => (System.Drawing.Bitmap)ResourceManager.GetObject("Hand_64", resourceCulture);

		internal static System.Drawing.Bitmap HSplit_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("HSplit_16", resourceCulture);

		internal static System.Drawing.Bitmap HSplit_24 => (System.Drawing.Bitmap)ResourceManager.GetObject("HSplit_24", resourceCulture);

		internal static System.Drawing.Bitmap HSplit_32 => (System.Drawing.Bitmap)ResourceManager.GetObject("HSplit_32", resourceCulture);

		internal static System.Drawing.Bitmap VSplit_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("VSplit_16", resourceCulture);

		internal static System.Drawing.Bitmap VSplit_24 => (System.Drawing.Bitmap)ResourceManager.GetObject("VSplit_24", resourceCulture);

		internal static System.Drawing.Bitmap VSplit_32 => (System.Drawing.Bitmap)ResourceManager.GetObject("VSplit_32", resourceCulture);

		internal static System.Drawing.Bitmap Pan => (System.Drawing.Bitmap)ResourceManager.GetObject("Pan", resourceCulture);

		internal static System.Drawing.Bitmap PanMoving => (System.Drawing.Bitmap)ResourceManager.GetObject("PanMoving", resourceCulture);

		internal static System.Drawing.Bitmap HighlightCursor => (System.Drawing.Bitmap)ResourceManager.GetObject("HighlightCursor", resourceCulture);

		internal static System.Drawing.Bitmap HighlightRedCursor => (System.Drawing.Bitmap)ResourceManager.GetObject("HighlightRedCursor", resourceCulture);

		internal static System.Drawing.Bitmap SelectionPlus => (System.Drawing.Bitmap)ResourceManager.GetObject("SelectionPlus", resourceCulture);

		internal static System.Drawing.Bitmap SelectionMinus => (System.Drawing.Bitmap)ResourceManager.GetObject("SelectionMinus", resourceCulture);
	}
}
