/*
 * Sets every visited run to one fixed font name and size; only VisitRun is overridden, so
 * paragraph marks and field characters keep their fonts.
 */
using System.ComponentModel;
using Aspose.Words;

namespace System
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FootnoteFontChanger : DocumentVisitor
	{
		private string _newFontName;
		private float _newFontSize;

		/// <summary>
		///  Initialise the <see cref="FootnoteFontChanger" />
		/// </summary>
		public FootnoteFontChanger(string newFontName, float newFontSize)
		{
			_newFontName = newFontName;
			_newFontSize = newFontSize;
		}

		/// <summary>
		///     Changes footnote font.
		/// </summary>
		private void ChangeFont(Font font)
		{
		    font.Name = _newFontName;
		    // The size is assigned outright, so repeated visits give the same result.
		    font.Size = _newFontSize;
		}

		public override VisitorAction VisitRun(Run run)
		{

            ChangeFont(run.Font);
		    return VisitorAction.Continue;
		}
	}
}
