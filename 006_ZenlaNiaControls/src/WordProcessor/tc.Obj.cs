using System;

namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		internal partial struct StrFont
		{
			/// <summary>A picture's alignment on its line (\sspicalign).</summary>
			internal int PictAlign;
			/// <summary>The width of a picture in percent of the text's width in HTML view (0: its own width); HtmlRule marks a horizontal rule.</summary>
			internal int PctWidth;
			internal bool HtmlRule;
		}

		internal partial struct StrParaFrame
		{
			/// <summary>How the text goes round the frame, as \shpwr has it: 0 or 2 round it, 1 above and below it, 3 not at all.</summary>
			internal int WrapType;
		}

		/// <summary>The pictures of an animation after the one in the text, and how it is shown.</summary>
		internal partial class ClsAnim
		{
			/// <summary>The first picture shown after the one in the text; each picture's NextAnim is the next, the last one's the picture in the text.</summary>
			internal int FirstAnim;
			/// <summary>Milliseconds each picture stays.</summary>
			internal int delay;
			/// <summary>Times the animation is shown (0 without end), and the times it has ended.</summary>
			internal int loops, LoopsDone;
		}

		internal partial struct StrRtfGroup
		{
			/// <summary>The picture in the text of the animation (\ssanimseq) the group reads.</summary>
			internal int AnimPict;
		}
	}
}
