// Stands in for the Infragistics library (Infragistics.Win.UltraWinGrid), written from the callers in 006: the events of
// the grid.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	public class CancelableCellEventArgs : CancelEventArgs
	{
		public CancelableCellEventArgs(UltraGridCell cell) => Cell = cell;

		public UltraGridCell Cell { get; }
	}

	public class BeforeSortChangeEventArgs : EventArgs
	{
		public BeforeSortChangeEventArgs(SortedColumnsCollection sortedColumns) => SortedColumns = sortedColumns;

		/// <summary>The columns the grid is about to be sorted by.</summary>
		public SortedColumnsCollection SortedColumns { get; }
	}

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) => Layout = layout;

		public UltraGridLayout Layout { get; }
	}

	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row) => Row = row;

		public UltraGridRow Row { get; }
	}

	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
}
