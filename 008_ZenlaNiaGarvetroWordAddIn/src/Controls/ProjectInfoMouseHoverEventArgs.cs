/*
 * Event arguments carrying one text value, set once at construction.
 */
using System;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	internal class ProjectInfoMouseHoverEventArgs : EventArgs
	{
		internal ProjectInfoMouseHoverEventArgs(string text)
		{
			Text = text;
		}

		/// <summary>
		/// Only the constructor assigns this.
		/// </summary>
		internal string Text { get; private set; }
	}
}
