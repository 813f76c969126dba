/*
 * Turns any value into toolbar caption text. Text over 80 characters becomes its first 75 plus "
 * ...", and each '&' is doubled so it shows literally instead of marking a mnemonic.
 */
namespace ZenlaNia.Controls;
public static class ToolbarsManagerStringUtility
{
	#region Methods

	public static string ToToolbarString(this object value, bool shorten = true)
	{
		var result = value.ToString();

		if (shorten && result.Length > 80)
			result = result.Substring(0, 75) + " ...";

		return result.Replace("&", "&&");
	}

	#endregion
}
