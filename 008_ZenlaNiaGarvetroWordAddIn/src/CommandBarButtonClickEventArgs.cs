/*
 * Event data naming which command bar button was clicked; the button type is fixed at construction
 * and cannot be changed outside the class.
 */
using System;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal class CommandBarButtonClickEventArgs : EventArgs
	{
		#region Constructors

		internal CommandBarButtonClickEventArgs(CommandBarButtonType buttonType)
		{
			ButtonType = buttonType;
		}

		#endregion Constructors

		#region Properties

		internal CommandBarButtonType ButtonType { get; private set; }

		#endregion Properties
	}
}
