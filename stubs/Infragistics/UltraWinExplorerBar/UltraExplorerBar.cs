// Stands in for the Infragistics library (Infragistics.Win.UltraWinExplorerBar), written from the callers in 006: an
// explorer bar, a control that stacks its groups, each a caption over a panel (its container) holding the group's
// controls.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	public class UltraExplorerBar : Control
	{
		public UltraExplorerBar() => Groups = new GroupsCollection(this);

		public GroupsCollection Groups { get; }
	}

	public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
	{
		private readonly List<UltraExplorerBarGroup> _groups = new List<UltraExplorerBarGroup>();
		private readonly UltraExplorerBar _bar;

		internal GroupsCollection(UltraExplorerBar bar) => _bar = bar;

		public int Count => _groups.Count;

		public UltraExplorerBarGroup this[int index] => _groups[index];

		/// <summary>Adds the group below the others, with its caption above its container.</summary>
		public void Add(UltraExplorerBarGroup group)
		{
			_groups.Add(group);
			var caption = new Label { Text = group.Text, Dock = DockStyle.Top, AutoSize = false, Height = Control.DefaultFont.Height + 6, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
			group.Container.Dock = DockStyle.Top;
			group.Container.AutoSize = true;
			_bar.Controls.Add(caption);
			_bar.Controls.Add(group.Container);
			// Docking goes from the back of the z-order: the newest controls go to the front, so they lie lowest.
			caption.BringToFront();
			group.Container.BringToFront();
		}

		public IEnumerator<UltraExplorerBarGroup> GetEnumerator() => _groups.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class UltraExplorerBarGroup
	{
		public string Key { get; set; }

		public string Text { get; set; }

		/// <summary>The panel that holds the group's controls.</summary>
		public UltraExplorerBarContainerControl Container { get; } = new UltraExplorerBarContainerControl();
	}

	public class UltraExplorerBarContainerControl : Panel
	{
	}
}
