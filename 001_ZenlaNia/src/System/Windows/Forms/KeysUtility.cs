namespace System.Windows.Forms
{
	/// <summary>
	/// Helpers for key values with modifiers.
	/// </summary>
	public static class KeysUtility
	{
		/// <summary>
		/// True when the keys include every flag of the given keys (e.g. the Shift modifier).
		/// </summary>
		public static bool Has(this Keys keys, Keys flag) => (keys & flag) == flag;
	}
}
