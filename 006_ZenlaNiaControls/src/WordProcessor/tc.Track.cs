namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		internal partial struct StrPfmt
		{
			/// <summary>The reviewer who changed the paragraph's format while changes were tracked (0 none).</summary>
			internal int FmtRev;
		}
	}
}
