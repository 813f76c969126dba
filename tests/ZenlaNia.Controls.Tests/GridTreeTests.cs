/*
 * Tests the grid and tree controls. Type-ahead is driven by sending key presses straight to a grid
 * subclass. A BindingCollectionWrapper sits between a NotificationCollection of cities and an
 * UltraGrid, and the tests check that source changes, a reassigned DataSource and a filter show up
 * in the grid rows. Wrapper items hold their City as SourceItem, and the filter hides rows without
 * removing items. The last test reads the tags of a tree's selected nodes.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Xunit;
using ZenlaNia.Collections;

namespace ZenlaNia.Controls.Tests
{
	public class GridTreeTests
	{
		public class City
		{
			public string Name { get; set; }
		}

		/// <summary>
		/// Name reads through SourceItem, so a wrapper item always shows the current name of its
		/// City.
		/// </summary>
		public class CityItem : IBindingCollectionWrapperItem<City>
		{
			public City SourceItem { get; set; }
			public string Name => SourceItem.Name;
		}

		private class CityWrapper : BindingCollectionWrapper<City, CityItem>
		{
			public CityWrapper(UltraGrid grid, NotificationCollection<City> source, IBindingCollectionFilter<City> filter = null) : base(grid, source, filter) { }

			/// <summary>
			/// Returning false means the wrapper handles every change to the source; the mirroring
			/// tests depend on this.
			/// </summary>
			protected override bool ShouldIgnoreSourceCollectionChange(CollectionChangedEventArgs<City> e) => false;
		}

		private class NameFilter : IBindingCollectionFilter<City>
		{
			private readonly string _prefix;

			public NameFilter(string prefix) => _prefix = prefix;

			/// <summary>
			/// StartsWith(string) is case-sensitive and uses the current culture, so "P" matches
			/// "Paris" but not "paris"; requery is ignored.
			/// </summary>
			public bool IsMatch(City item, bool requery = false) => item.Name.StartsWith(_prefix);
			public bool ForceCheck => false;
			public bool IsEmpty => false;
		}

		private class Grid : UltraGrid
		{
			public void Press(string keys)
			{
				// Calls OnKeyPress directly, one event per character and backspaces included, so
				// the grid does not need keyboard focus.
				foreach (var c in keys) OnKeyPress(new KeyPressEventArgs(c));
			}
		}

		[Fact]
		public void TypeAheadActivatesTheFirstRowStartingWithTheTypedText()
		{
			using (var form = new Form())
			{
				var grid = new Grid { Dock = DockStyle.Fill };
				form.Controls.Add(grid);
				// Berlin and Bern both start with "Ber", and Berlin comes first in the list.
				grid.DataSource = new BindingList<City> { new City { Name = "Berlin" }, new City { Name = "Bern" }, new City { Name = "Paris" } };
				form.Show();
				UI.Pump(50);

				// Only Paris starts with "pa", so the typed lowercase letters match the
				// capitalised name.
				grid.Press("pa");
				Assert.Equal("Paris", ((City)grid.ActiveRow.ListObject).Name);

				// The search goes on from the active row and wraps to the top.
				grid.Press("\b\bber");
				Assert.Equal("Berlin", ((City)grid.ActiveRow.ListObject).Name);
				Assert.True(grid.ActiveRow.Selected);
			}
		}

		[Fact]
		public void WrapperMirrorsTheSourceCollection()
		{
			using (var form = new Form())
			{
				var grid = new UltraGrid { Dock = DockStyle.Fill };
				form.Controls.Add(grid);
				var source = new NotificationCollection<City> { new City { Name = "Berlin" } };
				using (var wrapper = new CityWrapper(grid, source))
				{
					grid.DataSource = wrapper;
					form.Show();
					UI.Pump(50);

					source.Add(new City { Name = "Paris" });
					// The source is now just [Paris], so both the wrapper and the grid must show
					// exactly one item.
					source.RemoveAt(0);

					Assert.Equal(new[] { "Paris" }, wrapper.Select(item => item.Name));
					Assert.Equal(1, grid.Rows.Count);
				}
			}
		}

		[Fact]
		public void AssigningTheSameWrapperAgainKeepsItWorking()
		{
			using (var form = new Form())
			{
				var grid = new UltraGrid { Dock = DockStyle.Fill };
				form.Controls.Add(grid);
				var source = new NotificationCollection<City> { new City { Name = "Berlin" } };
				var wrapper = new CityWrapper(grid, source);
				grid.DataSource = wrapper;
				form.Show();
				UI.Pump(50);

				// Assigning the same wrapper again must keep its link to the source, so the later
				// Add still reaches the grid, which then has 2 rows.
				grid.DataSource = wrapper;
				source.Add(new City { Name = "Paris" });

				Assert.Equal(new[] { "Berlin", "Paris" }, wrapper.Select(item => item.Name));
				Assert.Equal(2, grid.Rows.Count);
			}
		}

		[Fact]
		public void WrapperWithoutSourceTakesAFilterAndThenItsSource()
		{
			using (var wrapper = new CityWrapper(null, null))
			{
				// The filter is set and refreshed while there is no source and no grid, which must
				// not throw.
				wrapper.Filter = new NameFilter("P");
				wrapper.RefreshFilter();
				wrapper.SourceCollection = new NotificationCollection<City> { new City { Name = "Berlin" }, new City { Name = "Paris" } };

				// Count is 2 although the filter matches only Paris, because the wrapper keeps
				// every item and the filter only hides rows.
				Assert.Equal(2, wrapper.Count);
			}
		}

		[Fact]
		public void FilterHidesTheRowsOfItemsItDoesNotMatch()
		{
			using (var form = new Form())
			{
				var grid = new UltraGrid { Dock = DockStyle.Fill };
				form.Controls.Add(grid);
				var source = new NotificationCollection<City> { new City { Name = "Berlin" }, new City { Name = "Paris" } };
				var wrapper = new CityWrapper(grid, source, new NameFilter("P"));
				grid.DataSource = wrapper;
				form.Show();
				UI.Pump(50);
				// Lists the names of the visible rows in row order.
				string[] Shown() => grid.Rows.Where(row => !row.Hidden).Select(row => ((CityItem)row.ListObject).Name).ToArray();

				Assert.Equal(new[] { "Paris" }, Shown());

				// An inserted item is filtered, the rows after it keep their items' states, and a new filter resets the list.
				source.Insert(0, new City { Name = "Bonn" });
				Assert.Equal(new[] { "Paris" }, Shown());
				// Changing the filter checks every row again: Bonn and Berlin match "B", in source
				// order, and Paris is hidden.
				wrapper.Filter = new NameFilter("B");
				Assert.Equal(new[] { "Bonn", "Berlin" }, Shown());
			}
		}

		[Fact]
		public void TreeGivesTheTagsOfItsSelectedNodes()
		{
			using (var form = new Form())
			{
				var tree = new Tree { Dock = DockStyle.Fill };
				tree.BeginInit();
				tree.Override.NodeStyle = NodeStyle.CheckBox;
				var root = tree.Nodes.Add("root", "Root");
				var child = root.Nodes.Add("child", "Child");
				child.Tag = 42;
				tree.EndInit();
				form.Controls.Add(tree);
				form.Show();

				// Activating the child selects it, so SelectedNodes holds only that node and its
				// tag 42.
				tree.ActiveNode = child;

				Assert.Equal(new[] { 42 }, tree.SelectedNodes.ConvertTags<int>());
				// The root's Tag was never set, so converting it gives null.
				Assert.Null(root.ConvertTag<string>());
				// Nodes that reserve image space get the tree's creation filter.
				Assert.IsType<TreeViewCreationFilter>(tree.CreationFilter);
			}
		}
	}
}
