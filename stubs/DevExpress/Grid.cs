// Stand-in for DevExpress.XtraGrid (GridControl, GridView, GridColumn), built on Windows Forms: the
// control hosts a DataGridView that shows the bound DataTable through a DataView whose order gives the
// row handles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, BackgroundColor = SystemColors.Window,
            AllowUserToResizeRows = false, EnableHeadersVisualStyles = false
        };
        Views.Base.BaseView mainView;
        object dataSource;

        public GridControl() { Controls.Add(Grid); }

        public Views.Base.BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) value.GridControl = this; }
        }
        public List<Views.Base.BaseView> ViewCollection { get; } = new List<Views.Base.BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        /// <summary>A DataTable; setting it rebuilds the main view's rows at once.</summary>
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; (mainView as GridView)?.Bind(value as DataTable); }
        }

        public void RefreshDataSource() => (mainView as GridView)?.Bind(dataSource as DataTable);

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            Grid.ContextMenuStrip = ContextMenuStrip;
        }

        public void BeginInit() { }
        public void EndInit() => (mainView as GridView)?.Apply();
    }

    /// <summary>The navigator is never shown; its settings are kept only.</summary>
    public class GridControlNavigator
    {
        public AnchorStyles Anchor { get; set; }
        public XtraEditors.Controls.BorderStyles ButtonStyle { get; set; }
        public System.Windows.Forms.Padding Margin { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        internal GridView View;
        internal DataGridViewColumn Column;
        Data.ColumnSortOrder sortOrder;

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        /// <summary>
        /// In this stub, Visible and VisibleIndex are independent: BuildColumns shows a column only
        /// when Visible is true and uses VisibleIndex just for order. In DevExpress a column is
        /// visible exactly when its VisibleIndex is zero or more.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// Only stored. Sorting always uses the DataView's value comparison, so DisplayText and
        /// Custom (which in DevExpress uses the CustomColumnSort event) have no effect.
        /// </summary>
        public ColumnSortMode SortMode { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        /// <summary>Sorts the view by this column's values at once.</summary>
        public Data.ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set { sortOrder = value; View?.Sort(this); }
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl control;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get => control;
            set { if (control == value) return; control = value; OnGridControlChanged(); }
        }
        internal virtual void OnGridControlChanged() { }
        public void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class CustomRowCellEditEventArgs : EventArgs { }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool Editable { get; set; } = true;
    }
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }
    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel and the filter options below are read nowhere, so there is never a group
        /// panel or any filter UI. DevExpress shows the group panel by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
    }
    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
    }

    /// <summary>Drives the GridControl's DataGridView: columns, options, row handles (visual order).</summary>
    public class GridView : BaseView
    {
        DataView rows;
        int focusedRow;
        GridColumn focusedColumn;
        DataGridView grid;

        public GridView() { Appearance.HeaderPanel.Changed += Apply; }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int ColumnPanelRowHeight { get; set; } = -1;
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public int RowCount => rows?.Count ?? 0;
        public int FocusedRowHandle => RowCount == 0 ? int.MinValue : Math.Min(focusedRow, RowCount - 1);
        public GridColumn FocusedColumn => focusedColumn;

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null || rowHandle < 0 || rowHandle >= RowCount || !rows.Table.Columns.Contains(column.FieldName)) return null;
            return rows[rowHandle][column.FieldName];
        }

        public DataRow GetDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount ? rows[rowHandle].Row : null;

        /// <summary>Sizes each shown column to its widest header or formatted cell text.</summary>
        public void BestFitColumns()
        {
            if (grid == null) return;
            foreach (DataGridViewColumn c in grid.Columns)
            {
                var gc = (GridColumn)c.Tag;
                Font hf = gc.AppearanceHeader.Font ?? Appearance.HeaderPanel.Font ?? grid.Font;
                int w = TextRenderer.MeasureText(c.HeaderText ?? "", hf).Width + 20;
                for (int h = 0; h < RowCount; h++)
                    w = Math.Max(w, TextRenderer.MeasureText(gc.DisplayFormat.Format(GetRowCellValue(h, gc)), grid.Font).Width + 10);
                c.FillWeight = c.Width = w;
            }
            FitColumns();
        }

        public void CloseEditor() => grid?.EndEdit();

        internal override void OnGridControlChanged()
        {
            if (grid != null || GridControl == null) return;
            grid = GridControl.Grid;
            grid.CellFormatting += OnCellFormatting;
            grid.CellPainting += OnCellPainting;
            grid.CellMouseClick += OnCellMouseClick;
            grid.CurrentCellChanged += (s, e) =>
            {
                if (grid.CurrentCell == null) return;
                focusedRow = grid.CurrentCell.RowIndex;
                focusedColumn = grid.Columns[grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            };
            grid.Paint += (s, e) =>
            {
                if (RowCount != 0) return;
                int top = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
                CustomDrawEmptyForeground?.Invoke(this, new CustomDrawEventArgs(e.Graphics,
                    new Rectangle(0, top, grid.ClientSize.Width, grid.ClientSize.Height - top)));
            };
            grid.SizeChanged += (s, e) => FitColumns();
            Apply();
        }

        public override void EndInit() => Apply();

        /// <summary>As with ColumnAutoWidth, the columns share the view's width in proportion to their widths.</summary>
        void FitColumns()
        {
            // In this stub this runs after every column build, resize and best fit. DevExpress
            // scales columns like this only while OptionsView.ColumnAutoWidth is on, and that
            // option can be turned off.
            float total = grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.FillWeight);
            bool vscroll = grid.ColumnHeadersHeight + grid.Rows.Count * grid.RowTemplate.Height > grid.ClientSize.Height;
            int width = grid.ClientSize.Width - (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0) - (vscroll ? SystemInformation.VerticalScrollBarWidth : 0) - 2;
            if (total <= 0 || width <= 0) return;
            foreach (DataGridViewColumn c in grid.Columns) c.Width = Math.Max(20, (int)(c.FillWeight * width / total));
        }

        /// <summary>Shows table; with no columns defined, one visible column per data column is made first.</summary>
        internal void Bind(DataTable table)
        {
            if (table != null && Columns.Count == 0)
                foreach (DataColumn dc in table.Columns)
                    Columns.Add(new GridColumn { FieldName = dc.ColumnName, Caption = dc.ColumnName, Visible = true, VisibleIndex = Columns.Count });
            rows = table == null ? null : new DataView(table);
            focusedRow = 0;
            if (Columns.Any(c => c.View != this)) BuildColumns();
            if (grid != null) grid.DataSource = rows;
            foreach (var c in Columns) if (c.SortOrder != Data.ColumnSortOrder.None) Sort(c);
        }

        void BuildColumns()
        {
            if (grid == null) return;
            foreach (var c in Columns) { c.View = this; c.Column = null; }
            focusedColumn = null;
            grid.Columns.Clear();
            foreach (var gc in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
            {
                // A column with a ColumnEdit gets no bound data and draws only its buttons, and
                // TextEditStyle is ignored. In DevExpress a button edit also shows the cell's text
                // unless its style hides the text editor.
                var col = new DataGridViewTextBoxColumn
                {
                    Tag = gc, Name = gc.Name ?? gc.FieldName, HeaderText = gc.Caption ?? gc.FieldName,
                    DataPropertyName = gc.ColumnEdit == null ? gc.FieldName : "",
                    ReadOnly = !gc.OptionsColumn.AllowEdit || gc.ColumnEdit != null,
                    SortMode = gc.OptionsColumn.AllowSort == DefaultBoolean.False ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic
                };
                col.Width = gc.Width > 0 ? gc.Width : 75;
                col.FillWeight = col.Width;
                if (gc.AppearanceHeader.Font != null) col.HeaderCell.Style.Font = gc.AppearanceHeader.Font;
                if (gc.AppearanceHeader.Alignment != null) col.HeaderCell.Style.Alignment = gc.AppearanceHeader.Alignment.Value;
                if (gc.AppearanceCell.Alignment != null) col.DefaultCellStyle.Alignment = gc.AppearanceCell.Alignment.Value;
                grid.Columns.Add(col);
                gc.Column = col;
                if (focusedColumn == null) focusedColumn = gc;
            }
            FitColumns();
            Apply();
        }

        internal void Sort(GridColumn c)
        {
            if (rows == null || !rows.Table.Columns.Contains(c.FieldName)) return;
            rows.Sort = c.SortOrder == Data.ColumnSortOrder.None ? "" :
                "[" + c.FieldName + "]" + (c.SortOrder == Data.ColumnSortOrder.Descending ? " DESC" : " ASC");
            if (c.Column != null)
                c.Column.HeaderCell.SortGlyphDirection = c.SortOrder == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending :
                    c.SortOrder == Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
        }

        /// <summary>Puts the options and appearance on the DataGridView.</summary>
        internal void Apply()
        {
            if (grid == null) return;
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.AllowUserToAddRows = OptionsBehavior.AllowAddRows == DefaultBoolean.True;
            grid.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows != DefaultBoolean.False;
            grid.ClipboardCopyMode = OptionsBehavior.CopyToClipboardWithColumnHeaders ?
                DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText : DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            // CheckBoxRowSelect is treated like RowSelect and no check box column appears, unlike
            // DevExpress.
            grid.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ?
                DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            var hs = grid.ColumnHeadersDefaultCellStyle;
            if (Appearance.HeaderPanel.Font != null) hs.Font = Appearance.HeaderPanel.Font;
            if (Appearance.HeaderPanel.Alignment != null) hs.Alignment = Appearance.HeaderPanel.Alignment.Value;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            if (OptionsView.ColumnHeaderAutoHeight == DefaultBoolean.True)
            {
                hs.WrapMode = DataGridViewTriState.True;
                int h = 0;   // tall enough for the longest multi-line caption
                foreach (DataGridViewColumn c in grid.Columns)
                    h = Math.Max(h, TextRenderer.MeasureText(c.HeaderText ?? "", c.HeaderCell.Style.Font ?? hs.Font ?? grid.Font).Height);
                grid.ColumnHeadersHeight = Math.Max(grid.ColumnHeadersHeight, h + 8);
            }
            else if (ColumnPanelRowHeight > 0)
                grid.ColumnHeadersHeight = ColumnPanelRowHeight;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn gc)) return;
            // Raised with empty arguments once per formatted cell, so a handler cannot see the row
            // or column or swap the editor. DevExpress passes RowHandle, Column and
            // RepositoryItem.
            CustomRowCellEdit?.Invoke(this, new CustomRowCellEditEventArgs());
            // Only Numeric formats are applied here. DevExpress also applies DateTime and Custom
            // display formats.
            if (gc.DisplayFormat.FormatType == FormatType.Numeric)
            {
                e.Value = gc.DisplayFormat.Format(e.Value);
                e.FormattingApplied = true;
            }
        }

        // Button-edit cells: the item's visible buttons, right-aligned in the cell.
        static List<KeyValuePair<int, Rectangle>> ButtonBounds(RepositoryItemButtonEdit item, Rectangle cell, Font font)
        {
            var list = new List<KeyValuePair<int, Rectangle>>();
            var widths = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < item.Buttons.Count; i++)
                if (item.Buttons[i].Visible)
                    widths.Add(new KeyValuePair<int, int>(i, item.Buttons[i].Width > 0 ? item.Buttons[i].Width : TextRenderer.MeasureText(item.Buttons[i].Caption, font).Width + 12));
            int x = cell.Right - 2 - widths.Sum(w => w.Value);
            foreach (var w in widths)
            {
                list.Add(new KeyValuePair<int, Rectangle>(w.Key, new Rectangle(x, cell.Top + 2, w.Value, cell.Height - 4)));
                x += w.Value;
            }
            return list;
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0 && e.CellStyle.Alignment != DataGridViewContentAlignment.MiddleLeft)
            {   // headers drawn here so that their alignment and line breaks are kept
                e.Paint(e.CellBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak |
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter);
                TextRenderer.DrawText(e.Graphics, e.Value as string, e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, flags);
                e.Handled = true;
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn gc) || !(gc.ColumnEdit is RepositoryItemButtonEdit item)) return;
            e.PaintBackground(e.CellBounds, false);
            Font font = e.CellStyle.Font ?? grid.Font;
            foreach (var b in ButtonBounds(item, e.CellBounds, font))
            {
                var eb = item.Buttons[b.Key];
                ControlPaint.DrawButton(e.Graphics, b.Value, eb.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                TextRenderer.DrawText(e.Graphics, eb.Caption, font, b.Value, eb.Enabled ? SystemColors.ControlText : SystemColors.GrayText);
            }
            e.Handled = true;
        }

        /// <summary>A click on a cell button focuses that row, then raises the item's ButtonClick once the grid
        /// has finished its own click handling (as the editor does), since the handler may rebind the grid.</summary>
        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn gc) || !(gc.ColumnEdit is RepositoryItemButtonEdit item)) return;
            Rectangle cell = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Point p = new Point(cell.X + e.X, cell.Y + e.Y);
            foreach (var b in ButtonBounds(item, cell, grid.Columns[e.ColumnIndex].InheritedStyle.Font ?? grid.Font))
                if (b.Value.Contains(p) && item.Buttons[b.Key].Enabled)
                {
                    grid.CurrentCell = grid[e.ColumnIndex, e.RowIndex];
                    focusedRow = e.RowIndex;
                    grid.BeginInvoke((Action)(() => item.PressButton(b.Key)));
                    return;
                }
        }
    }
}
