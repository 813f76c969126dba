/*
 * An immutable pair of a word's text and its index, both set once by the constructor and only
 * readable afterwards.
 */
using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Represents a word to be checked for spelling.
	/// </summary>
	internal class SpellCheckWord
	{
		#region Properties

		public int Index { get; private set; }

		public string Text { get; private set; }
		#endregion


		#region Constructor

		public SpellCheckWord(string text, int index)
		{
			Text  = text;
			Index = index;
		}
		#endregion
	}
}
