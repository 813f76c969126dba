/*
 * Converts a bool to DefaultableBoolean, mapping true and false directly and never producing
 * Default.
 */
using Infragistics.Win;
namespace ZenlaNia.Controls
{
	public static class DefaultableBooleanUtility
	{
		#region Methods
	 
		public static DefaultableBoolean DefaultableValue(this bool value) => value ? DefaultableBoolean.True : DefaultableBoolean.False;

		#endregion
	}
}
