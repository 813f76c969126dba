using System.Globalization;
using System.Resources;

namespace ZenlaNia.Resources;

/// <summary>
/// Looks up control texts and tool captions by resource key. Type and member names are joined with
/// an underscore, so ("MainForm", "Save") reads the key "MainForm_Save". A null culture means the
/// one-argument ResourceManager.GetString is used, which reads the current thread's UI culture. A
/// key with no entry gives null. A two-string call binds to the type/member overload, not to (name,
/// culture). A literal null as the second argument fits both a string and a CultureInfo, so that
/// call does not compile without a cast.
/// </summary>
public static class Localization
{
	/// <summary>
	/// Gets the control text.
	/// </summary>
	/// <param name="typeName">Name of the type.</param>
	/// <param name="controlName">Name of the control.</param>
	public static string? GetControlText(string typeName, string controlName)
		=> GetControlText($"{typeName}_{controlName}");

	/// <summary>
	/// Gets the control text.
	/// </summary>
	/// <param name="typeName">Name of the type.</param>
	/// <param name="toolName">Name of the tool.</param>
	/// <param name="culture">The culture.</param>
	public static string? GetControlText(string typeName, string toolName, CultureInfo? culture = null) =>
		GetControlText($"{typeName}_{toolName}", culture);

	/// <summary>
	/// Gets the control text.
	/// </summary>
	/// <param name="name">The name.</param>
	public static string? GetControlText(string name) => ControlTexts.ResourceManager.GetString(name);

	/// <summary>
	/// Gets the control text.
	/// </summary>
	/// <param name="name">The name.</param>
	/// <param name="culture">The culture.</param>
	public static string? GetControlText(string name, CultureInfo? culture = null) => (culture is not null) ? ControlTexts.ResourceManager.GetString(name, culture) : ControlTexts.ResourceManager.GetString(name);


	/// <summary>
	/// Gets the tool caption.
	/// </summary>
	/// <param name="typeName">Name of the type.</param>
	/// <param name="toolName">Name of the tool.</param>
	public static string? GetToolCaption(string typeName, string toolName) => GetToolCaption($"{typeName}_{toolName}");

	/// <summary>
	/// Gets the tool caption.
	/// </summary>
	/// <param name="typeName">Name of the type.</param>
	/// <param name="toolName">Name of the tool.</param>
	/// <param name="culture">The culture.</param>
	public static string? GetToolCaption(string typeName, string toolName, CultureInfo? culture = null) => GetToolCaption($"{typeName}_{toolName}", culture);

	/// <summary>
	/// Gets the tool caption.
	/// </summary>
	/// <param name="name">The name.</param>
	public static string? GetToolCaption(string name) => Tools.ResourceManager.GetString(name);

	/// <summary>
	/// Gets the tool caption.
	/// </summary>
	/// <param name="name">The name.</param>
	/// <param name="culture">The culture.</param>
	public static string? GetToolCaption(string name, CultureInfo? culture = null) => culture is null ? Tools.ResourceManager.GetString(name) : Tools.ResourceManager.GetString(name, culture);
}
