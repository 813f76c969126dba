namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		/// <summary>A link followed (the Hypertext event).</summary>
		public partial struct StrHyperlink
		{
			/// <summary>The text of the link as shown.</summary>
			public string text;
			/// <summary>Where the link leads: a file or url, "#name" for a bookmark.</summary>
			public string target;
		}

		internal partial struct StrFont
		{
			/// <summary>The image map of a picture (0 none).</summary>
			internal int MapId;
		}
	}
}
