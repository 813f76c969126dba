using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace ZenlaNia
{
	/// <summary>
	/// The program's environment: design-time state, default fonts and the host it runs on.
	/// Inside the ZenlaNia.* namespaces this class hides <see cref="System.Environment"/>, so it also
	/// offers the members of that class which those files use.
	/// </summary>
	public static class Environment
	{
		#region Fields

		static readonly Lazy<bool> _designTime = new Lazy<bool>(() =>
			LicenseManager.UsageMode == LicenseUsageMode.Designtime
			|| string.Equals(Process.GetCurrentProcess().ProcessName, "devenv", StringComparison.OrdinalIgnoreCase));

		static readonly Lazy<bool> _isRunningInParallels = new Lazy<bool>(() =>
			IsWindows
			&& Directory.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), "Parallels", "Parallels Tools")));

		static readonly Lazy<Version> _informationalVersion = new Lazy<Version>(() =>
		{
			var assembly = typeof(Environment).Assembly;
			var attribute = (AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyInformationalVersionAttribute));
			var text = attribute?.InformationalVersion ?? string.Empty;
			var end = text.IndexOfAny(new[] { '-', '+', ' ' });
			return Version.TryParse(end < 0 ? text : text.Substring(0, end), out var version) ? version : assembly.GetName().Version;
		});

		static readonly Lazy<BuildType> _build = new Lazy<BuildType>(() =>
		{
			var attribute = (AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(typeof(Environment).Assembly, typeof(AssemblyInformationalVersionAttribute));
			var text = attribute?.InformationalVersion ?? string.Empty;
			if (text.IndexOf("alpha", StringComparison.OrdinalIgnoreCase) >= 0)
				return BuildType.Alpha;
			if (text.IndexOf("beta", StringComparison.OrdinalIgnoreCase) >= 0)
				return BuildType.Beta;
			return BuildType.Release;
		});

		static readonly Lazy<int> _twipsPerPixelX = new Lazy<int>(() =>
		{
			try
			{
				using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
					return (int)Math.Round(1440f / graphics.DpiX);
			}
			catch (Exception)
			{
				return 15;
			}
		});

		static Font _defaultFont;
		static Font _defaultFontBold;
		static Font _defaultFontItalic;
		static Font _defaultFontForRtf;
		static Font _defaultTitleFont;
		static Font _defaultSubtitleFont;

		#endregion

		#region Properties

		/// <summary>
		/// True while the code runs inside a forms designer.
		/// </summary>
		public static bool DesignTime => _designTime.Value;

		/// <summary>
		/// True when the program runs in a Parallels virtual machine (the Parallels Tools are installed).
		/// </summary>
		public static bool IsRunningInParallels => _isRunningInParallels.Value;

		/// <summary>
		/// The font of the program's forms and controls: the system's message box font.
		/// </summary>
		public static Font DefaultFont => _defaultFont ??= SystemFonts.MessageBoxFont ?? SystemFonts.DefaultFont;

		public static Font DefaultFontBold => _defaultFontBold ??= new Font(DefaultFont, FontStyle.Bold);

		public static Font DefaultFontItalic => _defaultFontItalic ??= new Font(DefaultFont, FontStyle.Italic);

		/// <summary>
		/// The font of text that is written as RTF: the default font's family at 10 points.
		/// </summary>
		public static Font DefaultFontForRtf => _defaultFontForRtf ??= new Font(DefaultFont.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point);

		/// <summary>
		/// The font of titles: the default font, bold and larger.
		/// </summary>
		public static Font DefaultTitleFont => _defaultTitleFont ??= new Font(DefaultFont.FontFamily, DefaultFont.SizeInPoints * 1.5f, FontStyle.Bold, GraphicsUnit.Point);

		/// <summary>
		/// The font of subtitles: the default font, bold and slightly larger.
		/// </summary>
		public static Font DefaultSubtitleFont => _defaultSubtitleFont ??= new Font(DefaultFont.FontFamily, DefaultFont.SizeInPoints * 1.2f, FontStyle.Bold, GraphicsUnit.Point);

		/// <summary>
		/// The program's version, from the informational version of its assemblies (without a
		/// pre-release label).
		/// </summary>
		public static Version InformationalVersion => _informationalVersion.Value;

		/// <summary>
		/// The kind of build: a pre-release label "alpha" or "beta" in the informational version, else a release.
		/// </summary>
		public static BuildType Build => _build.Value;

		/// <summary>
		/// True when traces of every step are to be written.
		/// </summary>
		public static bool VerboseLogging { get; set; }

		/// <summary>
		/// Twips (1/1440 inch) per screen pixel horizontally: 15 at 96 DPI, 12 at 120 DPI.
		/// </summary>
		public static int TwipsPerPixelX => _twipsPerPixelX.Value;

		static bool IsWindows => System.Environment.OSVersion.Platform == PlatformID.Win32NT;

		#endregion

		#region System.Environment

		public static OperatingSystem OSVersion => System.Environment.OSVersion;

		public static string NewLine => System.Environment.NewLine;

		public static bool Is64BitOperatingSystem => System.Environment.Is64BitOperatingSystem;

		#endregion
	}
}
