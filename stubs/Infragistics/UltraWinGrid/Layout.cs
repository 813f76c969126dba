// Stands in for the Infragistics library (Infragistics.Win.UltraWinGrid), written from the callers in 006: the layout
// of the grid (its band, columns, overrides and appearances). Appearances that the DataGridView has a style for are
// copied onto that style when they change; the others (cards, group-by, summaries) have nothing to show here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGridLayout
	{
		private UltraGridOverride _override;
		private AppearanceBase _appearance, _captionAppearance;

		internal UltraGridLayout(UltraGrid grid)
		{
			Grid = grid;
			Bands = new BandsCollection(new UltraGridBand(this));
			GroupByBox = new GroupByBox();
			UIElement = new GridUIElement(grid);
		}

		public UltraGrid Grid { get; }

		public BandsCollection Bands { get; }

		public bool HasOverride => _override is not null;

		/// <summary>The settings of all bands.</summary>
		public UltraGridOverride Override => _override ??= new UltraGridOverride(Grid);

		public bool HasAppearance => _appearance is not null;

		/// <summary>The grid's own colors: its background and its cells'.</summary>
		public AppearanceBase Appearance
		{
			get
			{
				if (_appearance is null)
				{
					_appearance = new Appearance();
					_appearance.Changed += (sender, e) =>
					{
						if (!_appearance.BackColor.IsEmpty)
						{
							Grid.BackgroundColor = _appearance.BackColor;
							Grid.DefaultCellStyle.BackColor = _appearance.BackColor;
						}
						if (!_appearance.ForeColor.IsEmpty)
							Grid.DefaultCellStyle.ForeColor = _appearance.ForeColor;
					};
				}
				return _appearance;
			}
		}

		public bool HasCaptionAppearance => _captionAppearance is not null;

		/// <summary>
		/// Colours set here reach no DataGridView style, so the caption looks the same whatever is
		/// set, unlike in Infragistics.
		/// </summary>
		public AppearanceBase CaptionAppearance => _captionAppearance ??= new Appearance();

		public GroupByBox GroupByBox { get; }

		/// <summary>
		/// Stored only; nothing reads it, whereas in Infragistics it sets the space between bands.
		/// </summary>
		public int InterBandSpacing { get; set; }

		public Color DefaultSelectedBackColor
		{
			get => Grid.DefaultCellStyle.SelectionBackColor;
			set => Grid.DefaultCellStyle.SelectionBackColor = value;
		}

		public Color DefaultSelectedForeColor
		{
			get => Grid.DefaultCellStyle.SelectionForeColor;
			set => Grid.DefaultCellStyle.SelectionForeColor = value;
		}

		/// <summary>The element of the whole grid; ElementFromPoint finds the row and cell under a point.</summary>
		public UIElement UIElement { get; }

		private sealed class GridUIElement : UIElement
		{
			private readonly UltraGrid _grid;

			internal GridUIElement(UltraGrid grid) => _grid = grid;

			/// <summary>
			/// Only plain UIElements for the grid, a row and a cell are returned, where
			/// Infragistics returns specific element types for headers, scroll bars and other
			/// parts.
			/// </summary>
			public override UIElement ElementFromPoint(Point point)
			{
				var hit = _grid.HitTest(point.X, point.Y);
				if (hit.RowIndex < 0)
					return hit.Type == DataGridViewHitTestType.None ? null : new UIElement(null, _grid.ClientRectangle);
				var row = UltraGridRow.For(_grid, _grid.GridRows[hit.RowIndex]);
				var rowElement = new UIElement(null, _grid.GetRowDisplayRectangle(hit.RowIndex, false), row);
				if (hit.ColumnIndex < 0)
					return rowElement;
				var cell = new UltraGridCell(_grid, _grid[hit.ColumnIndex, hit.RowIndex]);
				return new UIElement(rowElement, _grid.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false), cell);
			}
		}
	}

	public class GroupByBox
	{
		private AppearanceBase _appearance, _bandLabelAppearance, _promptAppearance;

		public bool HasAppearance => _appearance is not null;
		public AppearanceBase Appearance => _appearance ??= new Appearance();
		public bool HasBandLabelAppearance => _bandLabelAppearance is not null;
		public AppearanceBase BandLabelAppearance => _bandLabelAppearance ??= new Appearance();
		public bool HasPromptAppearance => _promptAppearance is not null;
		public AppearanceBase PromptAppearance => _promptAppearance ??= new Appearance();
	}

	public class BandsCollection : IEnumerable<UltraGridBand>
	{
		private readonly List<UltraGridBand> _bands = new List<UltraGridBand>();

		internal BandsCollection(UltraGridBand band) => _bands.Add(band);

		public int Count => _bands.Count;

		public UltraGridBand this[int index] => _bands[index];

		public IEnumerator<UltraGridBand> GetEnumerator() => _bands.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The one band: the DataGridView's columns.</summary>
	public class UltraGridBand
	{
		private UltraGridOverride _override;

		internal UltraGridBand(UltraGridLayout layout)
		{
			Layout = layout;
			Columns = new ColumnsCollection(this);
		}

		public UltraGridLayout Layout { get; }

		public ColumnsCollection Columns { get; }

		/// <summary>The indentation of child bands; the one band here is not indented.</summary>
		public int Indentation { get; set; }

		public bool HasOverride => _override is not null;

		public UltraGridOverride Override => _override ??= new UltraGridOverride(Layout.Grid);

		public bool HasSortedColumns => Layout.Grid.SortedColumn is not null;

		/// <summary>
		/// Holds at most the DataGridView's one sorted column, where Infragistics can sort by
		/// several columns at once.
		/// </summary>
		public SortedColumnsCollection SortedColumns
			=> Layout.Grid.SortedColumn is null ? new SortedColumnsCollection() : new SortedColumnsCollection(UltraGridColumn.For(this, Layout.Grid.SortedColumn));
	}

	public class ColumnsCollection : IEnumerable<UltraGridColumn>
	{
		private readonly UltraGridBand _band;

		internal ColumnsCollection(UltraGridBand band) => _band = band;

		private DataGridViewColumnCollection GridColumns => _band.Layout.Grid.Columns;

		public int Count => GridColumns.Count;

		public UltraGridColumn this[int index] => UltraGridColumn.For(_band, GridColumns[index]);

		/// <summary>The column whose key (its data property name, else its name) is <paramref name="key"/>.</summary>
		public UltraGridColumn this[string key]
		{
			get
			{
				foreach (var column in this)
					if (column.Key == key)
						return column;
				throw new KeyNotFoundException($"No column has the key '{key}'.");
			}
		}

		public IEnumerator<UltraGridColumn> GetEnumerator()
		{
			for (var i = 0; i < Count; i++)
				yield return this[i];
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class SortedColumnsCollection : IEnumerable<UltraGridColumn>
	{
		private readonly List<UltraGridColumn> _columns = new List<UltraGridColumn>();

		internal SortedColumnsCollection(params UltraGridColumn[] columns) => _columns.AddRange(columns);

		public int Count => _columns.Count;

		public UltraGridColumn this[int index] => _columns[index];

		public IEnumerator<UltraGridColumn> GetEnumerator() => _columns.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class UltraGridColumn
	{
		private static readonly ConditionalWeakTable<DataGridViewColumn, UltraGridColumn> Wrappers = new ConditionalWeakTable<DataGridViewColumn, UltraGridColumn>();
		private int _maxWidth;
		private AppearanceBase _cellAppearance, _cellButtonAppearance, _maskLiteralsAppearance;

		private UltraGridColumn(UltraGridBand band, DataGridViewColumn column)
		{
			Band = band;
			GridColumn = column;
			Header = new UltraGridColumnHeader(column);
		}

		internal static UltraGridColumn For(UltraGridBand band, DataGridViewColumn column)
			=> Wrappers.GetValue(column, key => new UltraGridColumn(band, key));

		internal DataGridViewColumn GridColumn { get; }

		public UltraGridBand Band { get; }

		public UltraGridLayout Layout => Band.Layout;

		public string Key => string.IsNullOrEmpty(GridColumn.DataPropertyName) ? GridColumn.Name : GridColumn.DataPropertyName;

		/// <summary>The width, kept between MinWidth and a MaxWidth above 0.</summary>
		public int Width
		{
			get => GridColumn.Width;
			set => GridColumn.Width = _maxWidth > 0 ? Math.Min(value, _maxWidth) : value;
		}

		public int MinWidth
		{
			get => GridColumn.MinimumWidth;
			// Values under 2 become 2, as DataGridView rejects a smaller MinimumWidth;
			// Infragistics takes 0 as no minimum.
			set => GridColumn.MinimumWidth = Math.Max(2, value);
		}

		/// <summary>0 sets no upper bound.</summary>
		public int MaxWidth
		{
			get => _maxWidth;
			set
			{
				_maxWidth = value;
				if (_maxWidth > 0 && GridColumn.Width > _maxWidth)
					GridColumn.Width = _maxWidth;
			}
		}

		/// <summary>
		/// Always false, as the DataGridView here has no grouping; in Infragistics it is true for
		/// columns dragged into the GroupByBox.
		/// </summary>
		public bool IsGroupByColumn => false;

		public UltraGridColumnHeader Header { get; }

		public bool HasCellAppearance => _cellAppearance is not null;

		public AppearanceBase CellAppearance
		{
			get
			{
				if (_cellAppearance is null)
				{
					_cellAppearance = new Appearance();
					_cellAppearance.Changed += (sender, e) => GridStyles.Apply(_cellAppearance, GridColumn.DefaultCellStyle);
				}
				return _cellAppearance;
			}
		}

		/// <summary>
		/// The cell button and mask literal appearances are kept but never copied to a style, so
		/// setting them changes nothing shown, unlike Infragistics.
		/// </summary>
		public bool HasCellButtonAppearance => _cellButtonAppearance is not null;

		public AppearanceBase CellButtonAppearance => _cellButtonAppearance ??= new Appearance();

		public bool HasMaskLiteralsAppearance => _maskLiteralsAppearance is not null;

		public AppearanceBase MaskLiteralsAppearance => _maskLiteralsAppearance ??= new Appearance();
	}

	public class UltraGridColumnHeader
	{
		private readonly DataGridViewColumn _column;
		private AppearanceBase _appearance;

		internal UltraGridColumnHeader(DataGridViewColumn column) => _column = column;

		public bool HasAppearance => _appearance is not null;

		public AppearanceBase Appearance
		{
			get
			{
				if (_appearance is null)
				{
					_appearance = new Appearance();
					_appearance.Changed += (sender, e) => GridStyles.Apply(_appearance, _column.HeaderCell.Style);
				}
				return _appearance;
			}
		}
	}

	internal static class GridStyles
	{
		/// <summary>Copies the colors that were set onto a DataGridView style; <paramref name="selection"/> sets its selection colors.</summary>
		internal static void Apply(AppearanceBase appearance, DataGridViewCellStyle style, bool selection = false)
		{
			if (!appearance.BackColor.IsEmpty)
			{
				if (selection)
					style.SelectionBackColor = appearance.BackColor;
				else
					style.BackColor = appearance.BackColor;
			}
			if (!appearance.ForeColor.IsEmpty)
			{
				if (selection)
					style.SelectionForeColor = appearance.ForeColor;
				else
					style.ForeColor = appearance.ForeColor;
			}
		}
	}
}
