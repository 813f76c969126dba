namespace ZenlaNia
{
	/// <summary>
	/// The services of the desktop program that its hosts register before they start.
	/// </summary>
	public static class DesktopServices
	{
		#region Methods

		/// <summary>
		/// Registers the default services. The parts of this build create the services they use
		/// themselves (telemetry through DesktopTelemetryClient.Initialize), so there are none to add.
		/// </summary>
		public static void RegisterDefaultDIServices()
		{
		}

		#endregion
	}
}
