using ColorScheme = ZenlaNia.Drawing.ColorScheme;
using Infragistics.Win.UltraWinTree;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZenlaNia.Controls
{
	public static class UltraTreeUtility
	{
		#region Methods

		/// <summary>
		/// Active and selected nodes share the DarkDark background with white text. When the tree
		/// is disabled they get a transparent background, so no highlight shows.
		/// </summary>
		public static void ChangeColorScheme(this UltraTree tree, ColorScheme colorScheme)
		{
			//Active
			tree.Override.ActiveNodeAppearance.BackColor = colorScheme.DarkDark;

			//Selected
			tree.Override.SelectedNodeAppearance.BackColor = colorScheme.DarkDark;

			//Active Disabled
			tree.Override.ActiveNodeAppearance.BackColorDisabled = Color.Transparent;

			//Selected Disabled
			tree.Override.SelectedNodeAppearance.BackColorDisabled = Color.Transparent;

			//Active & Selected Text
			tree.Override.ActiveNodeAppearance.ForeColor = Color.White;
			tree.Override.SelectedNodeAppearance.ForeColor = Color.White;
		}

		/// <summary>
		/// Converts the <see cref="UltraTreeNode.Tag"/> of the specified <see cref="UltraTreeNode"/>s to the specified <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The type to cast the <see cref="UltraTreeNode.Tag"/>s to.</typeparam>
		/// <param name="nodes">The <see cref="UltraTreeNode"/>s to convert the <see cref="UltraTreeNode.Tag"/>s.</param>
		/// <param name="distinct">If set to <c>true</c> only distinct values will be returned.</param>
		/// <returns>An enumerable with the casted <see cref="UltraTreeNode.Tag"/>s to the specified <typeparamref name="T"/>.</returns>
		public static List<T> ConvertTags<T>(this SelectedNodesCollection nodes, bool distinct = true)
		{
			var result = new List<T>(nodes.Count);
			foreach (var node in nodes)
			{
				if (node.Tag is not T tag)
					continue;
				result.Add((T)node.Tag);
			}
			if (distinct)
				return result.Distinct().ToList();
			else
				return result;
		}

		/// <summary>
		/// Converts the <see cref="UltraTreeNode.Tag"/> of the specified <see cref="UltraTreeNode"/> to the specified <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The type to cast the <see cref="UltraTreeNode.Tag"/> to.</typeparam>
		/// <param name="node">he <see cref="UltraTreeNode"/> to convert the <see cref="UltraTreeNode.Tag"/>.</param>
		/// <returns>The casted <see cref="UltraTreeNode.Tag"/> of type <typeparamref name="T"/> if casting succeeds, otherwise <code>default</code>.</returns>
		public static T ConvertTag<T>(this UltraTreeNode node)
		{
			// A null tag also fails the type test, so it returns default, which is zero for a
			// value type T.
			if (node.Tag is not T tag)
				return default;
			return (T)node.Tag;
		}

		#endregion Methods
	}
}
