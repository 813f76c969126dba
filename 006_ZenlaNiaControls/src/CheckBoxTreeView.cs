namespace ZenlaNia.Controls;

/// <summary>
/// A <see cref="Tree"/> whose nodes carry check or option boxes; the node style comes from its override.
/// </summary>
public class CheckBoxTreeView : Tree
{
}
