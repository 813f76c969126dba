namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The discipline a citation style is meant for.
	/// </summary>
	public enum ConcentrationArea
	{
		None,
		Business
	}
}
