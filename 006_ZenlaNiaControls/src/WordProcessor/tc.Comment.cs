namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		internal partial class ClsStory
		{
			/// <summary>The name of a comment's author.</summary>
			internal string author;
		}
	}
}
