using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;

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

		static Font _defaultFont;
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

		static bool IsWindows => System.Environment.OSVersion.Platform == PlatformID.Win32NT;

		#endregion

		#region System.Environment

		public static OperatingSystem OSVersion => System.Environment.OSVersion;

		public static string NewLine => System.Environment.NewLine;

		public static bool Is64BitOperatingSystem => System.Environment.Is64BitOperatingSystem;

		#endregion
	}
}
