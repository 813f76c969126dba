// Stands in for the Infragistics library (Infragistics.Win.UltraWinGrid), written from the callers in 006: the overridable
// settings of the grid's bands. Row heights go to the DataGridView's row template; the appearances of rows, alternate
// rows, cells, headers and row selectors go to its cell styles as they change.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGridOverride
	{
		private readonly UltraGrid _grid;
		private readonly Dictionary<string, AppearanceBase> _appearances = new Dictionary<string, AppearanceBase>();
		private int _minRowHeight;

		internal UltraGridOverride(UltraGrid grid) => _grid = grid;

		/// <summary>Space between a cell's border and its text.</summary>
		public int CellPadding
		{
			get => _grid.DefaultCellStyle.Padding.Left;
			set => _grid.DefaultCellStyle.Padding = new Padding(value);
		}

		/// <summary>
		/// Only stored: nothing here reads it, whereas in Infragistics cell spacing changes the
		/// space drawn between cells.
		/// </summary>
		public int CellSpacing { get; set; }

		public int DefaultRowHeight
		{
			get => _grid.RowTemplate.Height;
			set => _grid.RowTemplate.Height = Math.Max(value, _minRowHeight);
		}

		public int MinRowHeight
		{
			get => _minRowHeight;
			set
			{
				_minRowHeight = value;
				_grid.RowTemplate.MinimumHeight = Math.Max(2, value);
			}
		}

		/// <summary>
		/// These four spacing values are only stored and change no row layout here, unlike
		/// Infragistics, where they add space above and below rows and group-by rows.
		/// </summary>
		public int RowSpacingAfter { get; set; }

		public int RowSpacingBefore { get; set; }

		public int GroupByRowSpacingAfter { get; set; }

		public int GroupByRowSpacingBefore { get; set; }

		public bool HasActiveCardCaptionAppearance => Has("ActiveCardCaption");
		public AppearanceBase ActiveCardCaptionAppearance => Get("ActiveCardCaption");

		public bool HasActiveCellAppearance => Has("ActiveCell");
		public AppearanceBase ActiveCellAppearance => Get("ActiveCell");

		public bool HasActiveRowAppearance => Has("ActiveRow");
		public AppearanceBase ActiveRowAppearance => Get("ActiveRow");

		public bool HasActiveCellColumnHeaderAppearance => Has("ActiveCellColumnHeader");
		public AppearanceBase ActiveCellColumnHeaderAppearance => Get("ActiveCellColumnHeader");

		public bool HasActiveCellRowSelectorAppearance => Has("ActiveCellRowSelector");
		public AppearanceBase ActiveCellRowSelectorAppearance => Get("ActiveCellRowSelector");

		public bool HasCardAreaAppearance => Has("CardArea");
		public AppearanceBase CardAreaAppearance => Get("CardArea");

		public bool HasCardCaptionAppearance => Has("CardCaption");
		public AppearanceBase CardCaptionAppearance => Get("CardCaption");

		public bool HasCellAppearance => Has("Cell");
		public AppearanceBase CellAppearance => Get("Cell");

		public bool HasCellButtonAppearance => Has("CellButton");
		public AppearanceBase CellButtonAppearance => Get("CellButton");

		public bool HasEditCellAppearance => Has("EditCell");
		public AppearanceBase EditCellAppearance => Get("EditCell");

		public bool HasGroupByColumnAppearance => Has("GroupByColumn");
		public AppearanceBase GroupByColumnAppearance => Get("GroupByColumn");

		public bool HasGroupByColumnHeaderAppearance => Has("GroupByColumnHeader");
		public AppearanceBase GroupByColumnHeaderAppearance => Get("GroupByColumnHeader");

		public bool HasGroupByRowConnectorAppearance => Has("GroupByRowConnector");
		public AppearanceBase GroupByRowConnectorAppearance => Get("GroupByRowConnector");

		public bool HasHeaderAppearance => Has("Header");
		public AppearanceBase HeaderAppearance => Get("Header");

		public bool HasMaskLiteralsAppearance => Has("MaskLiterals");
		public AppearanceBase MaskLiteralsAppearance => Get("MaskLiterals");

		public bool HasRowAlternateAppearance => Has("RowAlternate");
		public AppearanceBase RowAlternateAppearance => Get("RowAlternate");

		public bool HasRowAppearance => Has("Row");
		public AppearanceBase RowAppearance => Get("Row");

		public bool HasRowPreviewAppearance => Has("RowPreview");
		public AppearanceBase RowPreviewAppearance => Get("RowPreview");

		public bool HasRowSelectorAppearance => Has("RowSelector");
		public AppearanceBase RowSelectorAppearance => Get("RowSelector");

		public bool HasRowSelectorHeaderAppearance => Has("RowSelectorHeader");
		public AppearanceBase RowSelectorHeaderAppearance => Get("RowSelectorHeader");

		public bool HasSelectedCardCaptionAppearance => Has("SelectedCardCaption");
		public AppearanceBase SelectedCardCaptionAppearance => Get("SelectedCardCaption");

		public bool HasSelectedCellAppearance => Has("SelectedCell");
		public AppearanceBase SelectedCellAppearance => Get("SelectedCell");

		public bool HasSelectedRowAppearance => Has("SelectedRow");
		public AppearanceBase SelectedRowAppearance => Get("SelectedRow");

		public bool HasSummaryFooterAppearance => Has("SummaryFooter");
		public AppearanceBase SummaryFooterAppearance => Get("SummaryFooter");

		public bool HasSummaryFooterCaptionAppearance => Has("SummaryFooterCaption");
		public AppearanceBase SummaryFooterCaptionAppearance => Get("SummaryFooterCaption");

		public bool HasSummaryValueAppearance => Has("SummaryValue");
		public AppearanceBase SummaryValueAppearance => Get("SummaryValue");

		/// <summary>Alternate rows look like all other rows again.</summary>
		public void ResetRowAlternateAppearance()
		{
			if (_appearances.Remove("RowAlternate"))
				_grid.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
		}

		private bool Has(string name) => _appearances.ContainsKey(name);

		private AppearanceBase Get(string name)
		{
			if (_appearances.TryGetValue(name, out var appearance))
				return appearance;
			appearance = new Appearance();
			appearance.Changed += (sender, e) => Apply(name, (AppearanceBase)sender);
			_appearances[name] = appearance;
			return appearance;
		}

		/// <summary>
		/// Only these six names reach the DataGridView. Every other appearance (active, edit, card,
		/// summary and the rest) is kept and reports itself as set, but it is drawn nowhere,
		/// whereas Infragistics applies each one.
		/// </summary>
		private void Apply(string name, AppearanceBase appearance)
		{
			switch (name)
			{
				case "Row":
					GridStyles.Apply(appearance, _grid.RowsDefaultCellStyle);
					break;
				case "RowAlternate":
					GridStyles.Apply(appearance, _grid.AlternatingRowsDefaultCellStyle);
					break;
				case "Cell":
					GridStyles.Apply(appearance, _grid.DefaultCellStyle);
					break;
				case "SelectedRow":
				case "SelectedCell":
					GridStyles.Apply(appearance, _grid.DefaultCellStyle, selection: true);
					break;
				case "Header":
					// The header colors show only without the visual styles of the system.
					_grid.EnableHeadersVisualStyles = false;
					GridStyles.Apply(appearance, _grid.ColumnHeadersDefaultCellStyle);
					break;
				case "RowSelector":
					_grid.EnableHeadersVisualStyles = false;
					GridStyles.Apply(appearance, _grid.RowHeadersDefaultCellStyle);
					break;
			}
		}
	}
}
