/*
 * Shows a caller-supplied DataTable in a read-only DevExpress grid, sorted ascending on its first
 * column, with every column given a two-decimal numeric display format. When the view has no rows,
 * a notice is painted in the grid's empty area. The context menu copies the focused cell's text to
 * the clipboard.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace ValdaTor.Forms
{
    public partial class Form_KMYE : Form
    {
        public Form_KMYE(DataTable dt)
        {
            InitializeComponent();
            // Binding the table is what creates the grid's columns, so it must come before the
            // Columns[0] and Columns[i] accesses below; the table needs at least one column.
            dgvKMYE.DataSource = dt;
            //首列升序
            this.gridView1.Columns[0].SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridView1.Columns[0].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                this.gridView1.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridView1.Columns[i].DisplayFormat.FormatString = "n2";
            }
            this.gridView1.BestFitColumns();
            //设置表头文字
            gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        }

        private void dgvKMYE_Click(object sender, EventArgs e)
        {

        }

        private void gridView1_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            // Painted only while the view holds no rows, inside the empty area inset by 5 pixels
            // from its top and left edges.
            if (gridView1.RowCount == 0)
            {
                string str = "未进行科目对应!";
                Font f = new Font("黑体", 15, FontStyle.Bold);
                Rectangle r = new Rectangle(e.Bounds.Left + 5, e.Bounds.Top + 5,
                    e.Bounds.Width - 5, e.Bounds.Height - 5);
                e.Graphics.DrawString(str, f, Brushes.Black, r);
            }
        }

        private void Form_KMYE_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is copied when the focused value is null or its text is empty, because
            // Clipboard.SetText rejects an empty string.
            if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn) != null &&
                gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn).ToString() != string.Empty)
                Clipboard.SetText(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn).ToString());
        }
    }
}
