namespace System
{
	/// <summary>
	/// The text forms of a URI that <see cref="UriUtility.ToString(Uri, UriFormatStyle)"/> gives.
	/// </summary>
	public enum UriFormatStyle
	{
		/// <summary>Unescaped for display, except characters that would change the URI's meaning.</summary>
		SafeUnescaped,
		/// <summary>Fully escaped, as browsers accept it on their command line.</summary>
		GeckoCompatible,
		/// <summary>Fully unescaped, for display only.</summary>
		Unescaped
	}
}
