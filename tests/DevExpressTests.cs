using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ValdaTor.Tests
{
    /// <summary>
    /// The DevExpress stand-in through Form_KMYE, and driven the way the FormFillinUC designer file
    /// sets it up.
    /// </summary>
    public class DevExpressTests
    {
        static DataTable Table(string cols, params object[][] rows)
        {
            var dt = new DataTable();
            foreach (var c in cols.Split(' ')) dt.Columns.Add(c.TrimEnd('#'), c.EndsWith("#") ? typeof(decimal) : typeof(string));
            foreach (var r in rows) dt.Rows.Add(r);
            return dt;
        }

        // Form_KMYE: one column per data column, sorted by the first, n2 on numbers only.
        [Fact]
        public void KmyeGridShowsTheTableSortedAndFormatted()
        {
            var f = new ValdaTor.Forms.Form_KMYE(Table("code name amt#", new object[] { "1002", "bank", 1234.5m }, new object[] { "1001", "cash", 2m }));
            var gc = f.Controls.OfType<GridControl>().First();
            var gv = (GridView)gc.MainView;
            var dgv = (DataGridView)gc.Controls[0];
            f.Show(); Application.DoEvents();
            Assert.Equal(3, gv.Columns.Count);
            Assert.Equal(2, gv.RowCount);
            Assert.Equal("1001", gv.GetRowCellValue(0, gv.Columns[0]));
            Assert.Equal("1002", dgv.Rows[1].Cells[0].FormattedValue);
            Assert.Equal("1,234.50", dgv.Rows[1].Cells[2].FormattedValue);
            Assert.Null(gv.GetRowCellValue(5, gv.Columns[0]));
            f.Close();
        }

        // FormFillinUC: guide column on the right, the tabbed documents in the rest with a 3-px margin,
        // one of them in front; the layout of dpGridForm runs only at that exact width.
        [Fact]
        public void FillinDocksItsPanelsAsItsLayoutExpects()
        {
            using (var db = new TestDb())
            using (var f = new Form { AutoScaleMode = AutoScaleMode.None })
            {
                var host = new Panel { Size = new Size(904, 598) };
                var uc = new ValdaTor.Panels.FormFillinUC { Dock = DockStyle.Fill };
                uc.setDataModel(new etiDataModel(db.Path_, 1));
                f.Controls.Add(host);
                host.Controls.Add(uc);
                f.Show();
                Control C(string name) => uc.Controls.Find(name, true).Single();
                Control grid = C("dpGridForm"), list = C("dpFormList"), guide = C("panelContainer1");

                uc.iniPanelLayout(7); Application.DoEvents();
                Assert.True(list.Visible && !grid.Visible);
                Assert.Equal(host.Width - guide.Width - 6, list.Width);
                Assert.Equal(23, C("dockPanel2_Container").Top);   // below the caption of 填报提示
                var front = All(list).OfType<ValdaTor.Panels.FormFillinFrontPanelUC>().Single();
                Assert.True(front.Visible && front.Width > 0);

                uc.tvFormCatNodeSelected("A107050"); Application.DoEvents();
                Assert.True(grid.Visible && !list.Visible);
                Assert.Equal(host.Width - guide.Width - 6, grid.Width);

                ((DevExpress.XtraBars.Docking.DockPanel)guide).Visibility = DockVisibility.Hidden; Application.DoEvents();
                Assert.Equal(host.Width - 6, grid.Width);
            }
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
