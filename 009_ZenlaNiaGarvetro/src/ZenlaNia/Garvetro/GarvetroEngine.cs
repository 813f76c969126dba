// Stand-in for the start of the desktop program's engine, which reads the program's configuration
// and the user's settings from the desktop program's data (not had here): the engine starts with
// default settings held in memory, the data folder under the local application data, and the
// citation style service stand-in.
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The program's engine, one per process: its settings, citation styles and configuration.
	/// </summary>
	public class GarvetroEngine
	{
		#region Fields

		static readonly object _startLock = new object();
		static GarvetroEngine _current;

		#endregion Fields

		#region Constructors

		GarvetroEngine()
		{
		}

		#endregion Constructors

		#region Properties

		public CitationStyleManager CitationStyleManager { get; } = new CitationStyleManager();

		/// <summary>
		/// The started engine; started on first use.
		/// </summary>
		public static GarvetroEngine Current
		{
			get
			{
				StartEngine();
				return _current;
			}
		}

		public DesktopEngineConfiguration DesktopEngineConfiguration { get; } = new DesktopEngineConfiguration();

		public GarvetroEngineSettings Settings { get; } = new GarvetroEngineSettings();

		#endregion Properties

		#region Methods

		/// <summary>
		/// Starts the engine once; later calls return at once.
		/// </summary>
		public static void StartEngine()
		{
			lock (_startLock)
			{
				if (_current == null)
					_current = new GarvetroEngine();
			}
		}

		#endregion Methods
	}
}
