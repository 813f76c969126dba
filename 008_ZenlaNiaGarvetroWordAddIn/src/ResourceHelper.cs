/*
 * Looks up display text for the add-in's help, ribbon controls and command bar items by key. Help
 * text comes from the Help resources and every other lookup from SR, with ribbon screentip and
 * supertip keys built from the control's tag plus a suffix.
 */
#region Using Directives

using System;
using System.Globalization;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.WordAddIn.Properties;

using SR = ZenlaNia.Resources.WordAddIn;
using ZenlaNia.Resources;

#endregion Using Directives

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal static class ResourceHelper
	{
		static CultureInfo _activeCulture = null;
		internal static CultureInfo ActiveCulture
		{
			get { return _activeCulture; }
			set { _activeCulture = value; }
		}


		#region Methods

		internal static string GetHelpText(string tag)
		{
			// A missing key gives an empty string, but a non-string resource becomes null through
			// the cast.
			var item = Help.ResourceManager.GetObject(tag);

			if (item == null)
				return String.Empty;

			return item as string;
		}

		internal static string GetRibbonControlDescription(string tag)
		{
			return SR.ResourceManager.GetString(tag);
		}
		
		internal static string GetRibbonControlScreentip(string tag)
		{
			// For example, tag "Bold" reads the key "Bold_Screentip".
			return SR.ResourceManager.GetString(tag + "_Screentip");
		}
		
		internal static string GetRibbonControlSupertip(string tag)
		{
			return SR.ResourceManager.GetString(tag + "_Supertip");
		}

		internal static string GetCommandBarItemCaption(string itemName)
		{
			return SR.ResourceManager.GetString(itemName);
		}


		#endregion
	}

}
