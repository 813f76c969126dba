using Infragistics.Win;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// The creation filter Tree installs when its nodes reserve image space.
	/// </summary>
	internal class TreeViewCreationFilter : IUIElementCreationFilter
	{
	}
}
