namespace ZenlaNia.Drawing
{
	/// <summary>
	/// The roles a colour has in a <see cref="ColorScheme"/>.
	/// </summary>
	public enum ColorSchemeMember
	{
		Light,
		Middle,
		Dark,
		DarkDark,
		LineGray,
		SelectedItemBackground
	}
}
