/*
 * Tree control that, when initialization ends, sets triangle expansion images and 16-pixel image
 * sizes. For standard or checkbox node styles it also installs a creation filter and reserves
 * image space on the overrides. Scale accepts any UltraTree, not only this class.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using ZenlaNia.Controls.Properties;

namespace ZenlaNia.Controls;
[Serializable]
public class Tree : UltraTree
{
	#region Methods

	protected override void OnEndInit()
	{
		Scale(this);
		base.OnEndInit();
	}

	internal static void Scale(UltraTree tree)
	{
		// ReSharper disable ConvertIfStatementToSwitchStatement
		var reserveImageSpace = false;
		// The tree-wide override is read only when HasOverride is true. If it doesn't qualify, any
		// node-level override with one of these styles also turns reservation on.
		reserveImageSpace = tree.HasOverride && (tree.Override.NodeStyle is NodeStyle.Standard or NodeStyle.CheckBox or NodeStyle.CheckBoxTriState);

		if (!reserveImageSpace)
		{
			reserveImageSpace = tree.NodeLevelOverrides.Cast<Override>().Where(@override => @override.NodeStyle is NodeStyle.Standard or NodeStyle.CheckBox or NodeStyle.CheckBoxTriState).Any();
		}
		// ReSharper restore ConvertIfStatementToSwitchStatement

		if (reserveImageSpace)
		{
			tree.CreationFilter = new TreeViewCreationFilter();
		}

		tree.ExpansionIndicatorSize = new(16, 16);

		// ReSharper disable LocalizableElement
		// Triangle images are not localized since they do not contain text
		tree.ExpansionIndicatorImageCollapsed = Properties.Resources.TriangleClosed;
		tree.ExpansionIndicatorImageCollapsedHotTracked = Properties.Resources.TriangleClosedHover;
		tree.ExpansionIndicatorImageExpanded = Properties.Resources.TriangleOpen;
		tree.ExpansionIndicatorImageExpandedHotTracked = Properties.Resources.TriangleOpenHover;
		// ReSharper restore LocalizableElement

		tree.LeftImagesSize = new(16, 16);
		tree.RightImagesSize = new(16, 16);

		// Once reservation is on, it is applied to the tree-wide override, if present, and to
		// every node-level override, even those with other node styles.
		if (tree.HasOverride)
		{
			ApplyOverride(tree.Override, reserveImageSpace);
		}

		foreach (Override @override in tree.NodeLevelOverrides)
		{
			ApplyOverride(@override, reserveImageSpace);
		}
	}

	/// <summary>
	/// Only ever sets True; when the flag is false, an override's existing setting is left alone.
	/// </summary>
	private static void ApplyOverride(Override @override, bool reserveImageSpace)
	{
		if (reserveImageSpace)
			@override.ReserveImageSpace = DefaultableBoolean.True;
	}

	#endregion

	#region Constructors

	public void BeginInit() => ((ISupportInitialize)this).BeginInit();

	public void EndInit() => ((ISupportInitialize)this).EndInit();

	#endregion
}
