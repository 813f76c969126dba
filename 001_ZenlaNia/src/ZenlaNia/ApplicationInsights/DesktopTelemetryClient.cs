using System;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;

namespace ZenlaNia.ApplicationInsights
{
	/// <summary>
	/// The desktop program's telemetry client. It holds the session and the context (component version,
	/// global properties) in an inner <see cref="TelemetryClient"/> whose configuration is disabled, so
	/// nothing leaves this machine; <see cref="Telemetry"/> writes the records to the local trace.
	/// </summary>
	public sealed class DesktopTelemetryClient : IDesktopTelemetryClient
	{
		#region Fields

		static readonly object _initializeLocker = new object();

		#endregion

		#region Constructors

		DesktopTelemetryClient()
		{
			var configuration = new TelemetryConfiguration { DisableTelemetry = true };
			InnerClient = new TelemetryClient(configuration);
			InnerClient.Context.Session.Id = Guid.NewGuid().ToString();
		}

		#endregion

		#region Properties

		public static DesktopTelemetryClient Instance { get; private set; }

		public TelemetryClient InnerClient { get; }

		public string GlobalSessionId => InnerClient.Context.Session.Id;

		public TelemetryScope GlobalScope { get; private set; } = TelemetryScope.Anonymous;

		#endregion

		#region Methods

		/// <summary>
		/// Creates the single instance (once) and makes it the client of <see cref="Telemetry"/>.
		/// </summary>
		public static void Initialize()
		{
			lock (_initializeLocker)
			{
				if (Instance == null)
					Instance = new DesktopTelemetryClient();
				Telemetry.Client = Instance;
			}
		}

		public void SetGlobalScope(TelemetryScope scope)
		{
			GlobalScope = scope;
			InnerClient.Context.GlobalProperties["TelemetryScope"] = scope.ToString();
		}

		#endregion
	}
}
