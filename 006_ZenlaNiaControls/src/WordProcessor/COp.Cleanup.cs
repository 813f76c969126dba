using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		/// <summary>Lets go the font and pen handles all controls share (the fonts belong to the formats, which free them).</summary>
		internal static void ReleaseSharedGdi()
		{
			lock (fontHandles) fontHandles.Clear();
			lock (penHandles)
			{
				foreach (Pen pen in penHandles.Values) pen.Dispose();
				penHandles.Clear();
			}
		}
	}
}
