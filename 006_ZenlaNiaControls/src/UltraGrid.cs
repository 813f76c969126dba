/*
 * Extends the Infragistics grid with keyboard type-ahead, right-click row selection, a
 * cell-activation switch, high-DPI scaling of the layout and colour-scheme helpers. Key presses
 * outside edit mode collect in a buffer. PerformTypeAhead matches that buffer, ignoring case,
 * against the start of one column's cell text and makes the first hit the active and only selected
 * row. A Windows Forms timer restarts on every key and clears the buffer after
 * TypeAheadBufferTimeout milliseconds with no key. Each change to the buffer raises
 * TypeAheadBufferChanged. OnInitializeLayout walks the layout, its override and every band and
 * column, resizing positive metrics and bitmaps through Control2.
 */
namespace ZenlaNia.Controls
{
    using ZenlaNia.Drawing;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using ZenlaNia.ApplicationInsights;

    [Serializable]
    public partial class UltraGrid : Infragistics.Win.UltraWinGrid.UltraGrid
    {
        /// <summary>
        /// Set on each sort change to whether the first column of the incoming sort is a group-by
        /// column.
        /// </summary>
        private bool _isGrouped;
        /// <summary>
        /// Typeahead Timer
        /// </summary>
        [NonSerialized]
        private System.Windows.Forms.Timer _typeAheadTimer;
        /// <summary>
        /// Column given through the ColumnForTypeAhead setter; while it is null, the getter falls
        /// back to a column of the first band.
        /// </summary>
        private UltraGridColumn _columnForTypeAhead;
        private bool _showAlternateRowBackColors;
        /// <summary>
        /// Scheme last passed to ChangeColorScheme, null until then. ShowAlternateRowBackColors
        /// uses its Light colour, or the default scheme's Light colour while it is null.
        /// </summary>
        [NonSerialized()]
        private ColorScheme _colorScheme;

        /// <summary>
        /// Activation is cancelled while AllowCellActivation is false, which is its default.
        /// e.Cancel is set before the base call, so the base and any subscribers already see the
        /// activation as cancelled.
        /// </summary>
        protected override void OnBeforeCellActivate(CancelableCellEventArgs e)
        {
            if (!_allowCellActivation)
                e.Cancel = true;
            base.OnBeforeCellActivate(e);
        }

        protected override void OnBeforeSortChange(BeforeSortChangeEventArgs e)
        {
            // Runs before the base, so the flag reflects the incoming sort. An empty sort list
            // gives false without indexing into it.
            this._isGrouped = (e.SortedColumns.Count != 0) && e.SortedColumns[0].IsGroupByColumn;
            base.OnBeforeSortChange(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Handled == true)
            {
                base.OnKeyDown(e);
            }
            else
            {
                base.OnKeyDown(e);
            }

        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.Handled == true || !_enableTypeAhead)
            {
                base.OnKeyPress(e);
            }
            else
            {
                var cell = base.ActiveCell;
                // An active cell in edit mode gets the key normally, so typing into a cell never
                // feeds the buffer.
                if (cell is not null && cell.IsInEditMode == true)
                {
                    base.OnKeyPress(e);
                }
                else
                {
                    // The key is passed to the base already marked handled. The timer restarts for
                    // every key, including the ones the switch ignores.
                    e.Handled = true;
                    this.ResetTypeAheadTimer();
                    switch (e.KeyChar)
                    {
                        // Tab and Escape leave the buffer alone, but they have already restarted
                        // the timer above.
                        case '\t':
                        case '\u001b':
                            break;
                        // Backspace drops the last character and searches again with the shorter
                        // text, for example "abc" becomes "ab". On an empty buffer it does
                        // nothing.
                        case '\b':
                            if(_typeAheadBuffer.Length > 0)
                            {
                                _typeAheadBuffer = _typeAheadBuffer.Substring(0, _typeAheadBuffer.Length - 1);
                                this.OnTypeAheadBufferChanged(new TypeAheadBufferChangedEventArgs(_typeAheadBuffer));
                                this.PerformTypeAhead(_typeAheadBuffer);
                            }
                            break;
                        // Any other character is appended. Pressing "s" then "m" within the
                        // timeout gives "sm", and the search runs on "sm". Spaces are appended too
                        // but are trimmed before searching.
                        default:
                            _typeAheadBuffer += e.KeyChar;
                            this.OnTypeAheadBufferChanged(new TypeAheadBufferChangedEventArgs(_typeAheadBuffer));
                            this.PerformTypeAhead(_typeAheadBuffer);
                            break;
                    }
                    base.OnKeyPress(e);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_selectRowOnRightClick && e.Button == MouseButtons.Right)
            {
                var row = this.GetRowFromPoint(e.Location);
                if (row != null)
                {
                    this.Focus();
                    // A row that is already selected is only activated, so an existing multi-row
                    // selection is kept.
                    if (row.Selected)
                    {
                        row.Activate();
                    }
                    else
                    {
                        // Events are switched off only while the old selection is cleared. The
                        // previous setting is restored in finally even if Clear throws. Selecting
                        // and activating the new row then run with events back on.
                        var eventManager = this.EventManager.AllEventsEnabled;
                        try
                        {
                            this.EventManager.AllEventsEnabled = false;
                            // Only clear selection if CTRL is not pressed
                            if ((ModifierKeys & Keys.Control) == 0)
                            {
                                this.Selected.Rows.Clear();
                            }
                        }
                        finally
                        {
                            this.EventManager.AllEventsEnabled = eventManager;
                        }
                        row.Selected = true;
                        row.Activate();
                    }
                }
            }
            base.OnMouseDown(e);
        }
        protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            // The base call comes first, so scaling acts on the layout after subscribers of the
            // layout event have set it up.
            base.OnInitializeLayout(e);

            // High Resolution Scaling
            if (Control2.NeedsScaling && (Tag == null || !this.Tag.ToString().Equals("OmitScaling", StringComparison.Ordinal)))
            {
                // Scaling runs only when Control2.NeedsScaling is set and the Tag is not the
                // exact, case-sensitive string "OmitScaling". A null Tag does not opt out.
                Telemetry.TrackTrace("UltraGrid > OnInitializeLayout", SeverityLevel.Verbose,
                    ("Description", "UltraGrid needs scaling"), ("Name", this.Name));

                // Each size is scaled only when it is positive, so 0 and negative values stay as
                // they are.
                if (e.Layout.InterBandSpacing > 0) e.Layout.InterBandSpacing = Control2.ScaleY(e.Layout.InterBandSpacing);

                // Appearances are passed as delegates, so only those the layout already has are
                // read and their bitmaps scaled.
                ScaleAppearance(e.Layout.HasAppearance, () => e.Layout.Appearance);

                ScaleAppearance(e.Layout.HasCaptionAppearance, () => e.Layout.CaptionAppearance);

                ScaleAppearance(e.Layout.GroupByBox.HasAppearance, () => e.Layout.GroupByBox.Appearance);

                ScaleAppearance(e.Layout.GroupByBox.HasBandLabelAppearance, () => e.Layout.GroupByBox.BandLabelAppearance);

                ScaleAppearance(e.Layout.GroupByBox.HasPromptAppearance, () => e.Layout.GroupByBox.PromptAppearance);

                if (e.Layout.HasOverride) ScaleOverride(e.Layout.Override);

                foreach (var band in e.Layout.Bands)
                {
                    // Indentation uses the horizontal factor. Row heights and row spacings in
                    // ScaleOverride use the vertical one.
                    if (band.Indentation > 0) band.Indentation = Control2.ScaleX(band.Indentation);

                    if (band.HasOverride) ScaleOverride(band.Override);

                    foreach (var column in band.Columns)
                    {
                        // The order of the width limits depends on the AutoScaleSize width. Below
                        // 1, MinWidth is scaled before Width and MaxWidth after it. Otherwise
                        // MaxWidth goes first and MinWidth last. Either way, the limit in the
                        // direction of the change is moved before Width is assigned against it.
                        if (Control2.AutoScaleSize.Width < 1)
                        {
                            if (column.MinWidth > 0) column.MinWidth = Control2.ScaleX(column.MinWidth);
                            column.Width = Control2.ScaleX(column.Width);
                            if (column.MaxWidth > 0) column.MaxWidth = Control2.ScaleX(column.MaxWidth);
                        }
                        else
                        {
                            if (column.MaxWidth > 0) column.MaxWidth = Control2.ScaleX(column.MaxWidth);
                            column.Width = Control2.ScaleX(column.Width);
                            if (column.MinWidth > 0) column.MinWidth = Control2.ScaleX(column.MinWidth);
                        }

                        ScaleAppearance(column.HasCellButtonAppearance, () => column.CellButtonAppearance);

                        ScaleAppearance(column.HasMaskLiteralsAppearance, () => column.MaskLiteralsAppearance);

                        ScaleAppearance(column.HasCellAppearance, () => column.CellAppearance);

                        ScaleAppearance(column.Header.HasAppearance, () => column.Header.Appearance);
                    }
                }
            }
        }
        /// <summary>
        /// Scales the positive values of an override: cell padding and spacing proportionally, row
        /// heights and row and group-by spacings vertically. Then it scales the bitmaps of each
        /// appearance the override already has. It is called for the layout's override and for each
        /// band's override.
        /// </summary>
        private static void ScaleOverride(UltraGridOverride @override)
        {
            if (@override.CellPadding > 0)
            {
                @override.CellPadding = Control2.ScaleProportional(@override.CellPadding);
            }

            if (@override.CellSpacing > 0)
            {
                @override.CellSpacing = Control2.ScaleProportional(@override.CellSpacing);
            }

            if (@override.DefaultRowHeight > 0)
            {
                @override.DefaultRowHeight = Control2.ScaleY(@override.DefaultRowHeight);
            }

            if (@override.GroupByRowSpacingAfter > 0)
            {
                @override.GroupByRowSpacingAfter = Control2.ScaleY(@override.GroupByRowSpacingAfter);
            }

            if (@override.GroupByRowSpacingBefore > 0)
            {
                @override.GroupByRowSpacingBefore = Control2.ScaleY(@override.GroupByRowSpacingBefore);
            }

            if (@override.MinRowHeight > 0)
            {
                @override.MinRowHeight = Control2.ScaleY(@override.MinRowHeight);
            }

            if (@override.RowSpacingAfter > 0)
            {
                @override.RowSpacingAfter = Control2.ScaleY(@override.RowSpacingAfter);
            }

            if (@override.RowSpacingBefore > 0)
            {
                @override.RowSpacingBefore = Control2.ScaleY(@override.RowSpacingBefore);
            }

            ScaleAppearance(@override.HasActiveCardCaptionAppearance, () => @override.ActiveCardCaptionAppearance);

            ScaleAppearance(@override.HasActiveCellAppearance, () => @override.ActiveCellAppearance);

            ScaleAppearance(@override.HasActiveRowAppearance, () => @override.ActiveRowAppearance);

            ScaleAppearance(@override.HasActiveCellColumnHeaderAppearance, () => @override.ActiveCellColumnHeaderAppearance);

            ScaleAppearance(@override.HasActiveCellRowSelectorAppearance, () => @override.ActiveCellRowSelectorAppearance);

            ScaleAppearance(@override.HasActiveRowAppearance, () => @override.ActiveRowAppearance);

            ScaleAppearance(@override.HasCardAreaAppearance, () => @override.CardAreaAppearance);

            ScaleAppearance(@override.HasCardCaptionAppearance, () => @override.CardCaptionAppearance);

            ScaleAppearance(@override.HasCellAppearance, () => @override.CellAppearance);

            ScaleAppearance(@override.HasCellButtonAppearance, () => @override.CellButtonAppearance);

            ScaleAppearance(@override.HasEditCellAppearance, () => @override.EditCellAppearance);

            ScaleAppearance(@override.HasGroupByColumnAppearance, () => @override.GroupByColumnAppearance);

            ScaleAppearance(@override.HasGroupByColumnHeaderAppearance, () => @override.GroupByColumnHeaderAppearance);

            ScaleAppearance(@override.HasGroupByRowConnectorAppearance, () => @override.GroupByRowConnectorAppearance);

            ScaleAppearance(@override.HasHeaderAppearance, () => @override.HeaderAppearance);

            ScaleAppearance(@override.HasMaskLiteralsAppearance, () => @override.MaskLiteralsAppearance);

            ScaleAppearance(@override.HasRowAlternateAppearance, () => @override.RowAlternateAppearance);

            ScaleAppearance(@override.HasRowAppearance, () => @override.RowAppearance);

            ScaleAppearance(@override.HasRowPreviewAppearance, () => @override.RowPreviewAppearance);

            ScaleAppearance(@override.HasRowSelectorAppearance, () => @override.RowSelectorAppearance);

            ScaleAppearance(@override.HasRowSelectorHeaderAppearance, () => @override.RowSelectorHeaderAppearance);

            ScaleAppearance(@override.HasSelectedCardCaptionAppearance, () => @override.SelectedCardCaptionAppearance);

            ScaleAppearance(@override.HasSelectedCellAppearance, () => @override.SelectedCellAppearance);

            ScaleAppearance(@override.HasSelectedRowAppearance, () => @override.SelectedRowAppearance);

            ScaleAppearance(@override.HasSummaryFooterAppearance, () => @override.SummaryFooterAppearance);

            ScaleAppearance(@override.HasSummaryFooterCaptionAppearance, () => @override.SummaryFooterCaptionAppearance);

            ScaleAppearance(@override.HasSummaryValueAppearance, () => @override.SummaryValueAppearance);
        }
        /// <summary>
        /// hasAppearance is checked before the delegate runs, so an absent appearance is never
        /// requested. Only Bitmap images are replaced, with the result of Control2.ScaleBitmap.
        /// Other Image types and missing images are left alone.
        /// </summary>
        internal static void ScaleAppearance(bool hasAppearance, Func<Infragistics.Win.AppearanceBase> appearanceFunc)
        {
            if (!hasAppearance) return;

            var appearance = appearanceFunc.Invoke();
            if (appearance.Image is not null)
            {
                if (appearance.Image is Bitmap bitmap)
                {
                    appearance.Image = Control2.ScaleBitmap(bitmap);
                }
            }
        }
    }
    /// <summary>
    /// Carries the type-ahead buffer as it stands after a change. It is the empty string after the
    /// timer clears the buffer.
    /// </summary>
    public class TypeAheadBufferChangedEventArgs : EventArgs
    {
        public TypeAheadBufferChangedEventArgs(string buffer)
        {
            TypeAheadBuffer = buffer;
        }
        public string TypeAheadBuffer;
    }

    partial class UltraGrid
    {
        /// <summary>
        /// Fires when the TypeAhead Buffer Changed. This occurs often, because everytime you type a character it will be called.
        /// </summary>
        public event TypeAheadBufferChangedEventHandler TypeAheadBufferChanged;
        /// <summary>
        /// Raises TypeAheadBufferChanged when any handler is attached. Handlers receive only the
        /// args, with no sender.
        /// </summary>
        private void OnTypeAheadBufferChanged(TypeAheadBufferChangedEventArgs e)
        {
            TypeAheadBufferChanged?.Invoke(e);
        }
        #region Internals
        private bool _selectRowOnRightClick = true;
        private bool _allowCellActivation = false;
        /// <summary>
        /// Text typed since the last timeout. Only OnKeyPress grows or shortens it, and only the
        /// timer tick empties it.
        /// </summary>
        private string _typeAheadBuffer = string.Empty;
        private bool _enableTypeAhead = true;
        /// <summary>
        /// In milliseconds, copied into the timer's Interval.
        /// </summary>
        private int _typeAheadBufferTimeout = 1000;
        private TypeAheadScrollBehavior _typeAheadScrollBehavior = TypeAheadScrollBehavior.ScrollIntoView;
        #endregion
        /// <summary>
        /// The timer is created and its Tick handler attached only outside design time. At design
        /// time it stays null, and the start, stop and Dispose paths check for that.
        /// </summary>
        public UltraGrid()
        {
            if (!ZenlaNia.Environment.DesignTime)
            {
                _typeAheadTimer = new System.Windows.Forms.Timer();
                _typeAheadTimer.Interval = _typeAheadBufferTimeout;

                this.ObserveTypeAheadTimer(true);
            }
        }
        #region Properties
        /// <summary>
        /// Turning activation on also turns type-ahead off. Turning it back off leaves
        /// EnableTypeAhead unchanged, so type-ahead must be re-enabled on its own.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowCellActivation
        {
            get
            {
                return this._allowCellActivation;
            }
            set
            {
                if (value != this._allowCellActivation)
                {
                    this._allowCellActivation = value;
                    if (this._allowCellActivation)
                        this._enableTypeAhead = false;
                }
            }
        }
        /// <summary>
        /// The getter first returns the column set explicitly, then the first band's first sorted
        /// column, then that band's first column. It returns null when there is no layout, band or
        /// column, or when the band reports sorted columns but the list is empty. The setter throws
        /// InvalidOperationException for a column of another grid; setting null restores the
        /// fallback.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public UltraGridColumn ColumnForTypeAhead
        {
            get
            {
                if (this._columnForTypeAhead != null)
                {
                    return this._columnForTypeAhead;
                }
                if (base.DisplayLayout == null)
                {
                    return null;
                }
                if (base.DisplayLayout.Bands.Count <= 0)
                {
                    return null;
                }
                if (base.DisplayLayout.Bands[0].HasSortedColumns)
                {
                    if (base.DisplayLayout.Bands[0].SortedColumns.Count <= 0)
                    {
                        return null;
                    }
                    return base.DisplayLayout.Bands[0].SortedColumns[0];
                }
                if (base.DisplayLayout.Bands[0].Columns.Count <= 0)
                {
                    return null;
                }
                return base.DisplayLayout.Bands[0].Columns[0];
            }
            set
            {
                if ((value != null) && (value.Band.Layout.Grid != this))
                {
                    throw new InvalidOperationException();
                }
                this._columnForTypeAhead = value;
            }
        }
        /// <summary>
        /// Assigning the same object again does not dispose it. The Dispose override also disposes
        /// whatever source is current.
        /// </summary>
        public new object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                // The grid owns its data source: a disposable source is disposed whenever it is
                // replaced by a different object.
                if (base.DataSource is IDisposable disposableDataSource && !ReferenceEquals(disposableDataSource, value))
                {
                    disposableDataSource.Dispose();
                }
                base.DataSource = value;
            }
        }
        [DefaultValue(true)]
        public bool EnableTypeAhead
        {
            get
            {
                return this._enableTypeAhead;
            }
            set
            {
                if (value != this._enableTypeAhead)
                {
                    this._enableTypeAhead = value;
                }
            }
        }
        /// <summary>
        /// Reads the first band's sort list each time it is called. It is true when the first
        /// sorted column is a group-by column and false when nothing is sorted.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsGrouped
        {
            get 
            {
                var band = base.DisplayLayout.Bands[0];
                return (band != null && band.SortedColumns != null)
                       && (band.SortedColumns.Count != 0) && band.SortedColumns[0].IsGroupByColumn;
            }

        }
        [DefaultValue(true)]
        public bool SelectRowOnRightClick
        {
            get
            {
                return this._selectRowOnRightClick;
            }
            set
            {
                if (value != this._selectRowOnRightClick)
                {
                    this._selectRowOnRightClick = value;
                }
            }
        }
        /// <summary>
        /// Turning it on colours alternate rows with the stored scheme's Light colour, or
        /// ColorSchemes.Default.Light before any ChangeColorScheme call. Turning it off resets the
        /// override's alternate-row appearance. Setting the current value does nothing.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowAlternateRowBackColors
        {
            get
            {
                return _showAlternateRowBackColors;
            }

            set
            {
                if (value == _showAlternateRowBackColors)
                    return;

                _showAlternateRowBackColors = value;

                if (_showAlternateRowBackColors)
                {
                    if(this._colorScheme is null)
                        this.DisplayLayout.Override.RowAlternateAppearance.BackColor = ColorSchemes.Default.Light;
                    else
                        this.DisplayLayout.Override.RowAlternateAppearance.BackColor = this._colorScheme.Light;
                }
                else
                {
                    this.DisplayLayout.Override.ResetRowAlternateAppearance();
                }
            }
        }
        /// <summary>
        /// The timer's Interval is updated with the field, except at design time, when no timer
        /// exists.
        /// </summary>
        [DefaultValue(1000)]
        public int TypeAheadBufferTimeout
        {
            get
            {
                return this._typeAheadBufferTimeout;
            }
            set
            {
                this._typeAheadBufferTimeout = value;
                if (!ZenlaNia.Environment.DesignTime)
                {
                    _typeAheadTimer.Interval = _typeAheadBufferTimeout;
                }
            }
        }
        /// <summary>
        /// Chooses how PerformTypeAhead scrolls to a matching row: into view, to the top, one row
        /// below the top, or not at all.
        /// </summary>
        [DefaultValue(typeof(TypeAheadScrollBehavior), "ScrollIntoView")]
        public TypeAheadScrollBehavior TypeAheadScrollBehavior
        {
            get
            {
                return this._typeAheadScrollBehavior;
            }
            set
            {
                this._typeAheadScrollBehavior = value;
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Changes the base color ColorScheme of the Grids HeaderAppearance
        /// </summary>
        public void ChangeColorScheme(ColorScheme colorScheme)
        {
            if (this.IsDisposed)
                return;

            // Stored so that a later change to ShowAlternateRowBackColors uses this scheme.
            // Alternate rows are recoloured here only when that option is already on.
            this._colorScheme = colorScheme;

            this.DisplayLayout.DefaultSelectedBackColor = colorScheme.Dark;
            this.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Black;
            this.DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;
            this.DisplayLayout.Override.HeaderAppearance.BackColor = colorScheme.Dark;

            if (this._showAlternateRowBackColors)
                this.DisplayLayout.Override.RowAlternateAppearance.BackColor = colorScheme.Light;
        }
        /// <summary>
        /// When disposing, it disposes the current data source if that source is IDisposable, then
        /// detaches and disposes the timer, which is null at design time, and then calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (base.DataSource is IDisposable disposableDataSource)
                {
                    disposableDataSource.Dispose();
                }
                if (this._typeAheadTimer != null)
                {
                    this.ObserveTypeAheadTimer(false);
                    this._typeAheadTimer.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Returns the bound list item under the point, or null over empty space or over a row that
        /// is not a data row.
        /// </summary>
        public object GetListObjectFromPoint(int x, int y)
        {
            return GetListObjectFromPoint(new Point(x, y));
        }
        public object GetListObjectFromPoint(Point p)
        {
            var row = GetRowFromPoint(p);
            if (row == null) return null;
            return row.IsDataRow ? row.ListObject : null;
        }
        public UltraGridCell GetCellFromPoint(int x, int y)
        {
            return GetCellFromPoint(new Point(x, y));
        }
        /// <summary>
        /// Hit-tests the layout's UI element tree in the grid's client coordinates, the same
        /// coordinates OnMouseDown passes as e.Location. Returns the cell from the hit element's
        /// context, or null.
        /// </summary>
        public UltraGridCell GetCellFromPoint(Point p)
        {
            var uiElement = base.DisplayLayout.UIElement.ElementFromPoint(p);
            if (uiElement == null) return null;
            return uiElement.GetContext(typeof(UltraGridCell)) as UltraGridCell;
        }
        public UltraGridRow GetRowFromPoint(int x, int y)
        {
            return GetRowFromPoint(new Point(x, y));
        }
        /// <summary>
        /// Same hit test as GetCellFromPoint but resolves the row context, so any element within a
        /// row resolves to that row.
        /// </summary>
        public UltraGridRow GetRowFromPoint(Point p)
        {
            var element = base.DisplayLayout.UIElement.ElementFromPoint(p);
            if (element == null) return null;
            return element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
        }
        /// <summary>
        /// The constructor attaches the Tick handler and Dispose detaches it.
        /// </summary>
        private void ObserveTypeAheadTimer(bool start)
        {
            if (start)
                _typeAheadTimer.Tick += typeAheadTimer_Tick;
            else
                _typeAheadTimer.Tick -= typeAheadTimer_Tick;
        }
        /// <summary>
        /// Trims the buffer and returns when only whitespace remains or no type-ahead column
        /// exists. On a match, scrolling, clearing the old selection, activating and selecting run
        /// between BeginUpdate and EndUpdate. EndUpdate sits in finally, so updates resume even on
        /// an exception. With no match the grid is left unchanged.
        /// </summary>
        private void PerformTypeAhead(string searchString)
        {
            searchString = searchString.Trim();
            if (string.IsNullOrEmpty(searchString))
                return;

            var column = this.ColumnForTypeAhead;
            if (column == null)
                return;

            var foundRow = FindTypeAheadRow(searchString, column);
            if (foundRow is not null)
            {
                try
                {
                    this.BeginUpdate();

                    switch (this._typeAheadScrollBehavior)
                    {
                        case TypeAheadScrollBehavior.ScrollIntoView:
                            base.ActiveRowScrollRegion.ScrollRowIntoView(foundRow);
                            break;

                        case TypeAheadScrollBehavior.ScrollToTop:
                            base.ActiveRowScrollRegion.FirstRow = foundRow;
                            break;

                        case TypeAheadScrollBehavior.ScrollToSecondRow:
                            // Puts the match at the top, then scrolls one line up so one row shows
                            // above it.
                            base.ActiveRowScrollRegion.FirstRow = foundRow;
                            base.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
                            break;
                        case TypeAheadScrollBehavior.None:
                            break;
                    }

                    // Clearing first makes the match the only selected row.
                    base.Selected.Rows.Clear();
                    base.ActiveRow = foundRow;
                    foundRow.Selected = true;

                }
                finally
                {
                    this.EndUpdate();
                }
            }
        }
        /// <summary>
        /// Searches the grid's top-level Rows in wrap-around order, starting at the active row, or
        /// at row 0 when there is none. For example, five rows with active index 3 are checked in
        /// the order 3, 4, 0, 1, 2, so the active row wins if it still matches. Any exception is
        /// reported to Telemetry as a warning and treated as no match.
        /// </summary>
        private static UltraGridRow FindTypeAheadRow(string searchString, UltraGridColumn column)
        {
            try
            {
                if (string.IsNullOrEmpty(searchString))
                    return null;

                if (column == null)
                    return null;

                var grid = column.Layout?.Grid;
                if (grid is null)
                    return null;

                if (grid.Rows is null) return null;
                if (!grid.Rows.Any()) return null;

                var activeRow = grid.ActiveRow ?? grid.Rows[0];

                // Lowercased once here. DoesRowMeetSearchCriteria lowercases the cell text the
                // same way, both with the current culture, so the match ignores case.
                searchString = searchString.ToLower();

                for (var rowIndex = activeRow.Index; rowIndex < grid.Rows.Count; rowIndex++)
                {
                    var row = grid.Rows[rowIndex];
                    if (DoesRowMeetSearchCriteria(row, column, searchString))
                        return row;
                }

                // The second pass runs only when the first pass did not start at row 0.
                if (activeRow.Index > 0)
                {
                    for (var rowIndex = 0; rowIndex < activeRow.Index; rowIndex++)
                    {
                        var row = grid.Rows[rowIndex];
                        if (DoesRowMeetSearchCriteria(row, column, searchString))
                            return row;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
                return null;
            }
        }
        /// <summary>
        /// Hidden rows never match. The test is a prefix check on the column's displayed cell text:
        /// "sm" matches "Smith" but not "Osmond".
        /// </summary>
        private static bool DoesRowMeetSearchCriteria(UltraGridRow row, UltraGridColumn column, string searchString)
        {
            if (row.HiddenResolved) return false;

            var cellStringData = row.GetCellText(column).ToLower();
            return cellStringData.StartsWith(searchString);
        }
        /// <summary>
        /// Restarts the count from zero, so the buffer clears only after a full timeout without a
        /// key.
        /// </summary>
        private void ResetTypeAheadTimer()
        {
            StopTypeAheadTimer();
            StartTypeAheadTimer();
        }
        private void StopTypeAheadTimer()
        {
            if (_typeAheadTimer != null)
                _typeAheadTimer.Stop();
        }
        private void StartTypeAheadTimer()
        {
            if (_typeAheadTimer != null)
                _typeAheadTimer.Start();
        }
        #endregion
        #region Events
        /// <summary>
        /// Fires once after each quiet period. It stops the timer, empties the buffer and reports
        /// the empty buffer, so the next key starts a fresh search.
        /// </summary>
        private void typeAheadTimer_Tick(object sender, EventArgs e)
        {
            _typeAheadTimer.Stop();
            _typeAheadBuffer = string.Empty;
            this.OnTypeAheadBufferChanged(new TypeAheadBufferChangedEventArgs(string.Empty));
        }
        #endregion

        /// <summary>
        /// Hides the base method and calls the ISupportInitialize implementation instead.
        /// </summary>
        public new void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public new void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }
    }
}
